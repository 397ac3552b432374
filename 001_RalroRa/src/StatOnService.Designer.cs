namespace RalroRa
{
    partial class StatOnService
    {
        private System.Drawing.PieChart.PieChartControl pieChart;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_curPage = new System.Windows.Forms.Label();
            this.btnNextPage = new DevComponents.DotNetBar.ButtonX();
            this.btnLastPage = new DevComponents.DotNetBar.ButtonX();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colNull = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colMNO = new System.Windows.Forms.ColumnHeader();
            this.colTeam = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cnt4 = new System.Windows.Forms.Label();
            this.rate4 = new System.Windows.Forms.Label();
            this.cnt3 = new System.Windows.Forms.Label();
            this.rate3 = new System.Windows.Forms.Label();
            this.cnt2 = new System.Windows.Forms.Label();
            this.rate2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cnt1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rate1 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.colMachine = new System.Windows.Forms.ColumnHeader();
            this.colSimNO = new System.Windows.Forms.ColumnHeader();
            this.colDriverTel = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 14);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 530);
            this.panel1.TabIndex = 72;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.label_curPage);
            this.groupBox2.Controls.Add(this.btnNextPage);
            this.groupBox2.Controls.Add(this.btnLastPage);
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(800, 472);
            this.groupBox2.TabIndex = 86;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询结果";
            // 
            // label_curPage
            // 
            this.label_curPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_curPage.AutoSize = true;
            this.label_curPage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_curPage.Location = new System.Drawing.Point(382, 445);
            this.label_curPage.Name = "label_curPage";
            this.label_curPage.Size = new System.Drawing.Size(17, 16);
            this.label_curPage.TabIndex = 93;
            this.label_curPage.Text = "0";
            // 
            // btnNextPage
            // 
            this.btnNextPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextPage.Location = new System.Drawing.Point(442, 439);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(76, 27);
            this.btnNextPage.TabIndex = 92;
            this.btnNextPage.Text = "下 一 页";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLastPage.Location = new System.Drawing.Point(271, 439);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(76, 27);
            this.btnLastPage.TabIndex = 91;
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
            this.colNull,
            this.colID,
            this.colMNO,
            this.colMachine,
            this.colSimNO,
            this.colDriverTel,
            this.colTeam,
            this.colStatus});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 283);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(794, 150);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 87;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            // 
            // colNull
            // 
            this.colNull.Text = "空列";
            this.colNull.Width = 0;
            // 
            // colID
            // 
            this.colID.Text = "序号";
            this.colID.Width = 50;
            // 
            // colMNO
            // 
            this.colMNO.Text = "终端编号";
            this.colMNO.Width = 70;
            // 
            // colTeam
            // 
            this.colTeam.DisplayIndex = 6;
            this.colTeam.Text = "所属车队";
            this.colTeam.Width = 154;
            // 
            // colStatus
            // 
            this.colStatus.DisplayIndex = 7;
            this.colStatus.Text = "当前状态";
            this.colStatus.Width = 263;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(794, 261);
            this.panel2.TabIndex = 78;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(303, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(10);
            this.panel4.Size = new System.Drawing.Size(489, 259);
            this.panel4.TabIndex = 76;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.cnt4);
            this.panel3.Controls.Add(this.rate4);
            this.panel3.Controls.Add(this.cnt3);
            this.panel3.Controls.Add(this.rate3);
            this.panel3.Controls.Add(this.cnt2);
            this.panel3.Controls.Add(this.rate2);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.cnt1);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.rate1);
            this.panel3.Controls.Add(this.radioButton4);
            this.panel3.Controls.Add(this.radioButton3);
            this.panel3.Controls.Add(this.radioButton2);
            this.panel3.Controls.Add(this.radioButton1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(303, 259);
            this.panel3.TabIndex = 75;
            // 
            // cnt4
            // 
            this.cnt4.Location = new System.Drawing.Point(108, 139);
            this.cnt4.Name = "cnt4";
            this.cnt4.Size = new System.Drawing.Size(118, 12);
            this.cnt4.TabIndex = 84;
            this.cnt4.Text = "0";
            this.cnt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate4
            // 
            this.rate4.AutoSize = true;
            this.rate4.Location = new System.Drawing.Point(230, 138);
            this.rate4.Name = "rate4";
            this.rate4.Size = new System.Drawing.Size(41, 12);
            this.rate4.TabIndex = 84;
            this.rate4.Text = "00.00%";
            // 
            // cnt3
            // 
            this.cnt3.Location = new System.Drawing.Point(108, 111);
            this.cnt3.Name = "cnt3";
            this.cnt3.Size = new System.Drawing.Size(118, 12);
            this.cnt3.TabIndex = 81;
            this.cnt3.Text = "0";
            this.cnt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate3
            // 
            this.rate3.AutoSize = true;
            this.rate3.Location = new System.Drawing.Point(230, 112);
            this.rate3.Name = "rate3";
            this.rate3.Size = new System.Drawing.Size(41, 12);
            this.rate3.TabIndex = 81;
            this.rate3.Text = "00.00%";
            // 
            // cnt2
            // 
            this.cnt2.Location = new System.Drawing.Point(108, 85);
            this.cnt2.Name = "cnt2";
            this.cnt2.Size = new System.Drawing.Size(118, 12);
            this.cnt2.TabIndex = 80;
            this.cnt2.Text = "0";
            this.cnt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate2
            // 
            this.rate2.AutoSize = true;
            this.rate2.Location = new System.Drawing.Point(230, 86);
            this.rate2.Name = "rate2";
            this.rate2.Size = new System.Drawing.Size(41, 12);
            this.rate2.TabIndex = 80;
            this.rate2.Text = "00.00%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(230, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 79;
            this.label8.Text = "百分比";
            // 
            // cnt1
            // 
            this.cnt1.Location = new System.Drawing.Point(108, 61);
            this.cnt1.Name = "cnt1";
            this.cnt1.Size = new System.Drawing.Size(118, 12);
            this.cnt1.TabIndex = 79;
            this.cnt1.Text = "0";
            this.cnt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(153, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 79;
            this.label7.Text = "数量";
            // 
            // rate1
            // 
            this.rate1.AutoSize = true;
            this.rate1.Location = new System.Drawing.Point(230, 60);
            this.rate1.Name = "rate1";
            this.rate1.Size = new System.Drawing.Size(41, 12);
            this.rate1.TabIndex = 79;
            this.rate1.Text = "00.00%";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(29, 137);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(71, 16);
            this.radioButton4.TabIndex = 78;
            this.radioButton4.Text = "已经停机";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(29, 111);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(71, 16);
            this.radioButton3.TabIndex = 75;
            this.radioButton3.Text = "已经到期";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(29, 85);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 74;
            this.radioButton2.Text = "即将到期";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(29, 59);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 73;
            this.radioButton1.Text = "在网运行";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.cobTeam);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 58);
            this.groupBox1.TabIndex = 76;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(348, 20);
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
            this.btnQuery.Location = new System.Drawing.Point(267, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 68;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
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
            // colMachine
            // 
            this.colMachine.DisplayIndex = 3;
            this.colMachine.Text = "设备编号";
            this.colMachine.Width = 70;
            // 
            // colSimNO
            // 
            this.colSimNO.DisplayIndex = 4;
            this.colSimNO.Text = "SIM卡号";
            // 
            // colDriverTel
            // 
            this.colDriverTel.DisplayIndex = 5;
            this.colDriverTel.Text = "车主号";
            // 
            // StatOnService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "StatOnService";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(806, 536);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label cnt4;
        private System.Windows.Forms.Label rate4;
        private System.Windows.Forms.Label cnt3;
        private System.Windows.Forms.Label rate3;
        private System.Windows.Forms.Label cnt2;
        private System.Windows.Forms.Label rate2;
        private System.Windows.Forms.Label cnt1;
        private System.Windows.Forms.Label rate1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private System.Windows.Forms.ComboBox cobTeam;
        private System.Windows.Forms.Label label31;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private System.Windows.Forms.ColumnHeader colNull;
        private System.Windows.Forms.ColumnHeader colMNO;
        private System.Windows.Forms.ColumnHeader colTeam;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.Label label_curPage;
        private DevComponents.DotNetBar.ButtonX btnNextPage;
        private DevComponents.DotNetBar.ButtonX btnLastPage;
        private System.Windows.Forms.ColumnHeader colMachine;
        private System.Windows.Forms.ColumnHeader colSimNO;
        private System.Windows.Forms.ColumnHeader colDriverTel;
    }
}
