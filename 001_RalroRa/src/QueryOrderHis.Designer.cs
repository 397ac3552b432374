namespace RalroRa
{
    partial class QueryOrderHis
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
            this.labelStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.labelEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.labelOpUser = new System.Windows.Forms.Label();
            this.txtOpUser = new System.Windows.Forms.TextBox();
            this.labelCarNO = new System.Windows.Forms.Label();
            this.txtCarNO = new System.Windows.Forms.TextBox();
            this.labelRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colNULL = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colSendTime = new System.Windows.Forms.ColumnHeader();
            this.colCarNO = new System.Windows.Forms.ColumnHeader();
            this.colOpUser = new System.Windows.Forms.ColumnHeader();
            this.colMsg = new System.Windows.Forms.ColumnHeader();
            this.colRemark = new System.Windows.Forms.ColumnHeader();
            this.colOrderID = new System.Windows.Forms.ColumnHeader();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnExport);
            this.groupBox4.Controls.Add(this.btnQuery);
            this.groupBox4.Controls.Add(this.txtRemark);
            this.groupBox4.Controls.Add(this.labelRemark);
            this.groupBox4.Controls.Add(this.txtCarNO);
            this.groupBox4.Controls.Add(this.labelCarNO);
            this.groupBox4.Controls.Add(this.txtOpUser);
            this.groupBox4.Controls.Add(this.labelOpUser);
            this.groupBox4.Controls.Add(this.dtpEnd);
            this.groupBox4.Controls.Add(this.labelEnd);
            this.groupBox4.Controls.Add(this.dtpStart);
            this.groupBox4.Controls.Add(this.labelStart);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(813, 83);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "指令下发记录";
            // 
            // labelStart
            // 
            this.labelStart.AutoEllipsis = true;
            this.labelStart.Location = new System.Drawing.Point(6, 25);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(67, 16);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "开始时间:";
            this.labelStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(79, 22);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(140, 21);
            this.dtpStart.TabIndex = 1;
            // 
            // labelEnd
            // 
            this.labelEnd.AutoEllipsis = true;
            this.labelEnd.Location = new System.Drawing.Point(226, 25);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(67, 16);
            this.labelEnd.TabIndex = 2;
            this.labelEnd.Text = "结束时间:";
            this.labelEnd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(299, 22);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(140, 21);
            this.dtpEnd.TabIndex = 3;
            // 
            // labelCarNO
            // 
            this.labelCarNO.AutoEllipsis = true;
            this.labelCarNO.Location = new System.Drawing.Point(6, 52);
            this.labelCarNO.Name = "labelCarNO";
            this.labelCarNO.Size = new System.Drawing.Size(67, 16);
            this.labelCarNO.TabIndex = 4;
            this.labelCarNO.Text = "终端编号:";
            this.labelCarNO.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCarNO
            // 
            this.txtCarNO.Location = new System.Drawing.Point(79, 49);
            this.txtCarNO.Name = "txtCarNO";
            this.txtCarNO.Size = new System.Drawing.Size(140, 21);
            this.txtCarNO.TabIndex = 5;
            // 
            // labelOpUser
            // 
            this.labelOpUser.AutoEllipsis = true;
            this.labelOpUser.Location = new System.Drawing.Point(226, 52);
            this.labelOpUser.Name = "labelOpUser";
            this.labelOpUser.Size = new System.Drawing.Size(67, 16);
            this.labelOpUser.TabIndex = 6;
            this.labelOpUser.Text = "操作员:";
            this.labelOpUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtOpUser
            // 
            this.txtOpUser.Location = new System.Drawing.Point(299, 49);
            this.txtOpUser.Name = "txtOpUser";
            this.txtOpUser.Size = new System.Drawing.Size(140, 21);
            this.txtOpUser.TabIndex = 7;
            // 
            // labelRemark
            // 
            this.labelRemark.AutoEllipsis = true;
            this.labelRemark.Location = new System.Drawing.Point(446, 52);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(67, 16);
            this.labelRemark.TabIndex = 8;
            this.labelRemark.Text = "备注:";
            this.labelRemark.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(519, 49);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(140, 21);
            this.txtRemark.TabIndex = 9;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(462, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(543, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 11;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listView1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 86);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(813, 488);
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
            this.colSendTime,
            this.colCarNO,
            this.colOpUser,
            this.colMsg,
            this.colRemark,
            this.colOrderID});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 17);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(807, 468);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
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
            // colSendTime
            // 
            this.colSendTime.Text = "发送时间";
            this.colSendTime.Width = 140;
            // 
            // colCarNO
            // 
            this.colCarNO.Text = "终端编号";
            this.colCarNO.Width = 100;
            // 
            // colOpUser
            // 
            this.colOpUser.Text = "操作员";
            this.colOpUser.Width = 90;
            // 
            // colMsg
            // 
            this.colMsg.Text = "指令内容";
            this.colMsg.Width = 200;
            // 
            // colRemark
            // 
            this.colRemark.Text = "备注";
            this.colRemark.Width = 150;
            // 
            // colOrderID
            // 
            this.colOrderID.Text = "指令编号";
            this.colOrderID.Width = 70;
            // 
            // QueryOrderHis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "QueryOrderHis";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(819, 577);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label labelOpUser;
        private System.Windows.Forms.TextBox txtOpUser;
        private System.Windows.Forms.Label labelCarNO;
        private System.Windows.Forms.TextBox txtCarNO;
        private System.Windows.Forms.Label labelRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private System.Windows.Forms.ColumnHeader colNULL;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colSendTime;
        private System.Windows.Forms.ColumnHeader colCarNO;
        private System.Windows.Forms.ColumnHeader colOpUser;
        private System.Windows.Forms.ColumnHeader colMsg;
        private System.Windows.Forms.ColumnHeader colRemark;
        private System.Windows.Forms.ColumnHeader colOrderID;
    }
}
