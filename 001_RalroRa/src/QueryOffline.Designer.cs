namespace RalroRa
{
    partial class QueryOffline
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
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dtPickEndTime = new System.Windows.Forms.DateTimePicker();
            this.label31 = new System.Windows.Forms.Label();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.radioDuration = new System.Windows.Forms.RadioButton();
            this.radioTime = new System.Windows.Forms.RadioButton();
            this.numDuration = new System.Windows.Forms.NumericUpDown();
            this.cobUnit = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_curPage = new System.Windows.Forms.Label();
            this.btnNextPage = new DevComponents.DotNetBar.ButtonX();
            this.btnLastPage = new DevComponents.DotNetBar.ButtonX();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colNULL = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colMNO = new System.Windows.Forms.ColumnHeader();
            this.colTeam = new System.Windows.Forms.ColumnHeader();
            this.colLastTime = new System.Windows.Forms.ColumnHeader();
            this.colDuration = new System.Windows.Forms.ColumnHeader();
            this.checkBoxCalSleep = new System.Windows.Forms.CheckBox();
            this.colMachine = new System.Windows.Forms.ColumnHeader();
            this.colSimNO = new System.Windows.Forms.ColumnHeader();
            this.colDriverTel = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.numDuration)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 14);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dtPickEndTime
            // 
            this.dtPickEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtPickEndTime.Enabled = false;
            this.dtPickEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickEndTime.Location = new System.Drawing.Point(346, 21);
            this.dtPickEndTime.Name = "dtPickEndTime";
            this.dtPickEndTime.Size = new System.Drawing.Size(132, 21);
            this.dtPickEndTime.TabIndex = 56;
            this.dtPickEndTime.ValueChanged += new System.EventHandler(this.dtPickEndTime_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(6, 26);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 12);
            this.label31.TabIndex = 57;
            this.label31.Text = "车队:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cobTeam
            // 
            this.cobTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTeam.FormattingEnabled = true;
            this.cobTeam.Location = new System.Drawing.Point(79, 22);
            this.cobTeam.Name = "cobTeam";
            this.cobTeam.Size = new System.Drawing.Size(151, 20);
            this.cobTeam.TabIndex = 59;
            this.cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            this.cobTeam.DropDown += new System.EventHandler(this.cobTeam_DropDown);
            // 
            // radioDuration
            // 
            this.radioDuration.AutoEllipsis = true;
            this.radioDuration.Checked = true;
            this.radioDuration.Location = new System.Drawing.Point(250, 50);
            this.radioDuration.Name = "radioDuration";
            this.radioDuration.Size = new System.Drawing.Size(87, 16);
            this.radioDuration.TabIndex = 62;
            this.radioDuration.TabStop = true;
            this.radioDuration.Text = "离线时长:";
            this.radioDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.radioDuration.UseVisualStyleBackColor = true;
            this.radioDuration.CheckedChanged += new System.EventHandler(this.radioDuration_CheckedChanged);
            // 
            // radioTime
            // 
            this.radioTime.AutoEllipsis = true;
            this.radioTime.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioTime.Location = new System.Drawing.Point(250, 23);
            this.radioTime.Name = "radioTime";
            this.radioTime.Size = new System.Drawing.Size(87, 16);
            this.radioTime.TabIndex = 61;
            this.radioTime.Text = "截止时间:";
            this.radioTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.radioTime.UseVisualStyleBackColor = true;
            this.radioTime.CheckedChanged += new System.EventHandler(this.radioDuration_CheckedChanged);
            // 
            // numDuration
            // 
            this.numDuration.Location = new System.Drawing.Point(347, 49);
            this.numDuration.Name = "numDuration";
            this.numDuration.Size = new System.Drawing.Size(47, 21);
            this.numDuration.TabIndex = 63;
            this.numDuration.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numDuration.ValueChanged += new System.EventHandler(this.numDuration_ValueChanged);
            // 
            // cobUnit
            // 
            this.cobUnit.FormattingEnabled = true;
            this.cobUnit.Items.AddRange(new object[] {
            "天",
            "小时",
            "分钟"});
            this.cobUnit.Location = new System.Drawing.Point(400, 49);
            this.cobUnit.Name = "cobUnit";
            this.cobUnit.Size = new System.Drawing.Size(79, 20);
            this.cobUnit.TabIndex = 67;
            this.cobUnit.TextChanged += new System.EventHandler(this.cobUnit_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxCalSleep);
            this.groupBox4.Controls.Add(this.btnExport);
            this.groupBox4.Controls.Add(this.btnQuery);
            this.groupBox4.Controls.Add(this.cobUnit);
            this.groupBox4.Controls.Add(this.dtPickEndTime);
            this.groupBox4.Controls.Add(this.numDuration);
            this.groupBox4.Controls.Add(this.radioTime);
            this.groupBox4.Controls.Add(this.radioDuration);
            this.groupBox4.Controls.Add(this.cobTeam);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(813, 83);
            this.groupBox4.TabIndex = 69;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "查询";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(583, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 69;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(502, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 68;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_curPage);
            this.groupBox5.Controls.Add(this.btnNextPage);
            this.groupBox5.Controls.Add(this.btnLastPage);
            this.groupBox5.Controls.Add(this.listView1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 86);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(813, 488);
            this.groupBox5.TabIndex = 70;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "查询结果";
            // 
            // label_curPage
            // 
            this.label_curPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_curPage.AutoSize = true;
            this.label_curPage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_curPage.Location = new System.Drawing.Point(444, 451);
            this.label_curPage.Name = "label_curPage";
            this.label_curPage.Size = new System.Drawing.Size(17, 16);
            this.label_curPage.TabIndex = 65;
            this.label_curPage.Text = "0";
            // 
            // btnNextPage
            // 
            this.btnNextPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextPage.Location = new System.Drawing.Point(483, 445);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(76, 27);
            this.btnNextPage.TabIndex = 64;
            this.btnNextPage.Text = "下 一 页";
            this.btnNextPage.Click += new System.EventHandler(this.buttonNextPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLastPage.Location = new System.Drawing.Point(347, 445);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(76, 27);
            this.btnLastPage.TabIndex = 63;
            this.btnLastPage.Text = "上 一 页";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Border.Class = "ListViewBorder";
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNULL,
            this.colID,
            this.colMNO,
            this.colMachine,
            this.colSimNO,
            this.colDriverTel,
            this.colTeam,
            this.colLastTime,
            this.colDuration});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(9, 20);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(807, 419);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 36;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            // 
            // colNULL
            // 
            this.colNULL.DisplayIndex = 8;
            this.colNULL.Text = "空列";
            this.colNULL.Width = 0;
            // 
            // colID
            // 
            this.colID.DisplayIndex = 0;
            this.colID.Text = "序号";
            this.colID.Width = 50;
            // 
            // colMNO
            // 
            this.colMNO.DisplayIndex = 1;
            this.colMNO.Text = "终端编号";
            this.colMNO.Width = 70;
            // 
            // colTeam
            // 
            this.colTeam.DisplayIndex = 5;
            this.colTeam.Text = "所属车队";
            this.colTeam.Width = 120;
            // 
            // colLastTime
            // 
            this.colLastTime.DisplayIndex = 6;
            this.colLastTime.Text = "离线时间";
            this.colLastTime.Width = 185;
            // 
            // colDuration
            // 
            this.colDuration.DisplayIndex = 7;
            this.colDuration.Text = "离线时长";
            this.colDuration.Width = 237;
            // 
            // checkBoxCalSleep
            // 
            this.checkBoxCalSleep.AutoEllipsis = true;
            this.checkBoxCalSleep.Location = new System.Drawing.Point(79, 50);
            this.checkBoxCalSleep.Name = "checkBoxCalSleep";
            this.checkBoxCalSleep.Size = new System.Drawing.Size(151, 20);
            this.checkBoxCalSleep.TabIndex = 70;
            this.checkBoxCalSleep.Text = "统计休眠设备";
            this.checkBoxCalSleep.UseVisualStyleBackColor = true;
            // 
            // colMachine
            // 
            this.colMachine.DisplayIndex = 2;
            this.colMachine.Text = "设备编号";
            this.colMachine.Width = 70;
            // 
            // colSimNO
            // 
            this.colSimNO.DisplayIndex = 3;
            this.colSimNO.Text = "SIM卡号";
            // 
            // colDriverTel
            // 
            this.colDriverTel.DisplayIndex = 4;
            this.colDriverTel.Text = "车主号";
            // 
            // QueryOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "QueryOffline";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(819, 577);
            ((System.ComponentModel.ISupportInitialize)(this.numDuration)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DateTimePicker dtPickEndTime;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cobTeam;
        private System.Windows.Forms.RadioButton radioDuration;
        private System.Windows.Forms.RadioButton radioTime;
        private System.Windows.Forms.NumericUpDown numDuration;
        private System.Windows.Forms.ComboBox cobUnit;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private System.Windows.Forms.ColumnHeader colNULL;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colMNO;
        private System.Windows.Forms.ColumnHeader colTeam;
        private System.Windows.Forms.ColumnHeader colLastTime;
        private System.Windows.Forms.ColumnHeader colDuration;
        private DevComponents.DotNetBar.ButtonX btnNextPage;
        private DevComponents.DotNetBar.ButtonX btnLastPage;
        private System.Windows.Forms.Label label_curPage;
        private System.Windows.Forms.CheckBox checkBoxCalSleep;
        private System.Windows.Forms.ColumnHeader colMachine;
        private System.Windows.Forms.ColumnHeader colSimNO;
        private System.Windows.Forms.ColumnHeader colDriverTel;
    }
}
