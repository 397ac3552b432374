namespace RalroRa
{
    partial class QuerySW
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxSoftVersion = new System.Windows.Forms.TextBox();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colNULL = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colCarNO = new System.Windows.Forms.ColumnHeader();
            this.colJoinTime = new System.Windows.Forms.ColumnHeader();
            this.colServiceStatus = new System.Windows.Forms.ColumnHeader();
            this.colServiceTime = new System.Windows.Forms.ColumnHeader();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnQuery);
            this.groupBox4.Controls.Add(this.textBoxSoftVersion);
            this.groupBox4.Controls.Add(this.labelVersion);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(813, 56);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "软件版本查询";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoEllipsis = true;
            this.labelVersion.Location = new System.Drawing.Point(6, 25);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(67, 16);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "软件版本:";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSoftVersion
            // 
            this.textBoxSoftVersion.Location = new System.Drawing.Point(79, 22);
            this.textBoxSoftVersion.Name = "textBoxSoftVersion";
            this.textBoxSoftVersion.Size = new System.Drawing.Size(200, 21);
            this.textBoxSoftVersion.TabIndex = 1;
            this.textBoxSoftVersion.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxSoftVersion_PreviewKeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(299, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listView1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 59);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(813, 515);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "查询结果";
            // 
            // listView1
            // 
            this.listView1.Border.Class = "ListViewBorder";
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNULL,
            this.colID,
            this.colCarNO,
            this.colJoinTime,
            this.colServiceStatus,
            this.colServiceTime});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 17);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(807, 495);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // colNULL
            // 
            this.colNULL.Text = "空列";
            this.colNULL.Width = 0;
            // 
            // colID
            // 
            this.colID.Text = "序号";
            this.colID.Width = 50;
            // 
            // colCarNO
            // 
            this.colCarNO.Text = "终端编号";
            this.colCarNO.Width = 120;
            // 
            // colJoinTime
            // 
            this.colJoinTime.Text = "入网时间";
            this.colJoinTime.Width = 140;
            // 
            // colServiceStatus
            // 
            this.colServiceStatus.Text = "服务状态";
            this.colServiceStatus.Width = 80;
            // 
            // colServiceTime
            // 
            this.colServiceTime.Text = "服务到期时间";
            this.colServiceTime.Width = 140;
            // 
            // QuerySW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "QuerySW";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(819, 577);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxSoftVersion;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private System.Windows.Forms.ColumnHeader colNULL;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colCarNO;
        private System.Windows.Forms.ColumnHeader colJoinTime;
        private System.Windows.Forms.ColumnHeader colServiceStatus;
        private System.Windows.Forms.ColumnHeader colServiceTime;
    }
}
