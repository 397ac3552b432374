namespace RalroRa
{
    partial class FormHisPos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonExport = new DevComponents.DotNetBar.ButtonX();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colIndex = new System.Windows.Forms.ColumnHeader();
            this.colGpsTime = new System.Windows.Forms.ColumnHeader();
            this.colSpeed = new System.Windows.Forms.ColumnHeader();
            this.colDirection = new System.Windows.Forms.ColumnHeader();
            this.colLo = new System.Windows.Forms.ColumnHeader();
            this.colLa = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colAlarm = new System.Windows.Forms.ColumnHeader();
            this.colStopTime = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Location = new System.Drawing.Point(8, 11);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(660, 18);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonExport
            // 
            this.buttonExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Location = new System.Drawing.Point(677, 8);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonExport.TabIndex = 1;
            this.buttonExport.Text = "导出";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Border.Class = "ListViewBorder";
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIndex,
            this.colGpsTime,
            this.colSpeed,
            this.colDirection,
            this.colLo,
            this.colLa,
            this.colStatus,
            this.colAlarm,
            this.colStopTime});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 37);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(744, 375);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            // 
            // colIndex
            // 
            this.colIndex.Text = "序号";
            this.colIndex.Width = 50;
            // 
            // colGpsTime
            // 
            this.colGpsTime.Text = "定位时间";
            this.colGpsTime.Width = 130;
            // 
            // colSpeed
            // 
            this.colSpeed.Text = "速度";
            this.colSpeed.Width = 50;
            // 
            // colDirection
            // 
            this.colDirection.Text = "方向";
            this.colDirection.Width = 50;
            // 
            // colLo
            // 
            this.colLo.Text = "经度";
            this.colLo.Width = 90;
            // 
            // colLa
            // 
            this.colLa.Text = "纬度";
            this.colLa.Width = 90;
            // 
            // colStatus
            // 
            this.colStatus.Text = "状态";
            this.colStatus.Width = 160;
            // 
            // colAlarm
            // 
            this.colAlarm.Text = "报警";
            this.colAlarm.Width = 160;
            // 
            // colStopTime
            // 
            this.colStopTime.Text = "停车时间";
            this.colStopTime.Width = 80;
            // 
            // FormHisPos
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.listView1);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FormHisPos";
            this.Text = "历史位置列表";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private DevComponents.DotNetBar.ButtonX buttonExport;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.ColumnHeader colGpsTime;
        private System.Windows.Forms.ColumnHeader colSpeed;
        private System.Windows.Forms.ColumnHeader colDirection;
        private System.Windows.Forms.ColumnHeader colLo;
        private System.Windows.Forms.ColumnHeader colLa;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colAlarm;
        private System.Windows.Forms.ColumnHeader colStopTime;
    }
}
