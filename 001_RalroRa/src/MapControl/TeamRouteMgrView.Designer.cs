namespace RalroRa.MapControl
{
    partial class TeamRouteMgrView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCarHisReport = new DevComponents.DotNetBar.ButtonX();
            this.dateTimePickerHisTime1 = new System.Windows.Forms.DateTimePicker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCarHisAllKeyReport = new DevComponents.DotNetBar.ButtonX();
            this.buttonTeamHisReport = new DevComponents.DotNetBar.ButtonX();
            this.buttonPoiHisReport = new DevComponents.DotNetBar.ButtonX();
            this.listBoxRouteStatic = new System.Windows.Forms.ListBox();
            this.buttonDrawLineStart = new DevComponents.DotNetBar.ButtonX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.mapControl = new MapBrowser();
            this.panel8 = new System.Windows.Forms.Panel();
            this.buttonSaveLocal = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewKeyPoints = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripKeyPoints = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDeleteKeyPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemModifyKeyPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.panel7 = new System.Windows.Forms.Panel();
            this.buttonDrawMarkerStart = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewKeyLines = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripKeyLines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDeleteKeyLine = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemModifyKeyLine = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonDrawLineComplete = new DevComponents.DotNetBar.ButtonX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownOverSpeed = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonSpeedClose = new System.Windows.Forms.RadioButton();
            this.radioButtonSpeedOpen = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownStopDelay = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonStopDelayClose = new System.Windows.Forms.RadioButton();
            this.radioButtonStopDelayOpen = new System.Windows.Forms.RadioButton();
            this.buttonDrawMarkerComplete = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStripKeyPoints.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStripKeyLines.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverSpeed)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStopDelay)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCarHisReport
            // 
            this.buttonCarHisReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCarHisReport.Location = new System.Drawing.Point(466, 13);
            this.buttonCarHisReport.Name = "buttonCarHisReport";
            this.buttonCarHisReport.Size = new System.Drawing.Size(104, 20);
            this.buttonCarHisReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonCarHisReport.TabIndex = 61;
            this.buttonCarHisReport.Text = "签到明细(关键点)";
            this.buttonCarHisReport.Click += new System.EventHandler(this.buttonCarHisReport_Click);
            // 
            // dateTimePickerHisTime1
            // 
            this.dateTimePickerHisTime1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerHisTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime1.Location = new System.Drawing.Point(92, 12);
            this.dateTimePickerHisTime1.Name = "dateTimePickerHisTime1";
            this.dateTimePickerHisTime1.Size = new System.Drawing.Size(132, 21);
            this.dateTimePickerHisTime1.TabIndex = 55;
            this.dateTimePickerHisTime1.Value = new System.DateTime(2013, 5, 9, 16, 8, 9, 0);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(27, 39);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(653, 23);
            this.progressBar.TabIndex = 72;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(27, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 79;
            this.label4.Text = "日期:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCarHisAllKeyReport);
            this.panel1.Controls.Add(this.buttonTeamHisReport);
            this.panel1.Controls.Add(this.buttonPoiHisReport);
            this.panel1.Controls.Add(this.listBoxRouteStatic);
            this.panel1.Controls.Add(this.dateTimePickerHisTime1);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.buttonCarHisReport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 538);
            this.panel1.MaximumSize = new System.Drawing.Size(0, 146);
            this.panel1.MinimumSize = new System.Drawing.Size(0, 146);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 146);
            this.panel1.TabIndex = 82;
            // 
            // buttonCarHisAllKeyReport
            // 
            this.buttonCarHisAllKeyReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCarHisAllKeyReport.Location = new System.Drawing.Point(576, 13);
            this.buttonCarHisAllKeyReport.Name = "buttonCarHisAllKeyReport";
            this.buttonCarHisAllKeyReport.Size = new System.Drawing.Size(107, 20);
            this.buttonCarHisAllKeyReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonCarHisAllKeyReport.TabIndex = 95;
            this.buttonCarHisAllKeyReport.Text = "签到明细(所有点)";
            this.buttonCarHisAllKeyReport.Click += new System.EventHandler(this.buttonCarHisAllKeyReport_Click);
            // 
            // buttonTeamHisReport
            // 
            this.buttonTeamHisReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonTeamHisReport.Location = new System.Drawing.Point(356, 13);
            this.buttonTeamHisReport.Name = "buttonTeamHisReport";
            this.buttonTeamHisReport.Size = new System.Drawing.Size(104, 20);
            this.buttonTeamHisReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonTeamHisReport.TabIndex = 94;
            this.buttonTeamHisReport.Text = "车队签到报表";
            this.buttonTeamHisReport.Click += new System.EventHandler(this.buttonTeamHisReport_Click);
            // 
            // buttonPoiHisReport
            // 
            this.buttonPoiHisReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPoiHisReport.Location = new System.Drawing.Point(689, 13);
            this.buttonPoiHisReport.Name = "buttonPoiHisReport";
            this.buttonPoiHisReport.Size = new System.Drawing.Size(79, 20);
            this.buttonPoiHisReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonPoiHisReport.TabIndex = 93;
            this.buttonPoiHisReport.Text = "地点签到报表";
            this.buttonPoiHisReport.Click += new System.EventHandler(this.buttonPoiHisReport_Click);
            // 
            // listBoxRouteStatic
            // 
            this.listBoxRouteStatic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBoxRouteStatic.FormattingEnabled = true;
            this.listBoxRouteStatic.HorizontalScrollbar = true;
            this.listBoxRouteStatic.ItemHeight = 12;
            this.listBoxRouteStatic.Location = new System.Drawing.Point(0, 70);
            this.listBoxRouteStatic.Name = "listBoxRouteStatic";
            this.listBoxRouteStatic.Size = new System.Drawing.Size(811, 76);
            this.listBoxRouteStatic.TabIndex = 92;
            // 
            // buttonDrawLineStart
            // 
            this.buttonDrawLineStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDrawLineStart.Location = new System.Drawing.Point(3, 4);
            this.buttonDrawLineStart.Name = "buttonDrawLineStart";
            this.buttonDrawLineStart.Size = new System.Drawing.Size(71, 20);
            this.buttonDrawLineStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonDrawLineStart.TabIndex = 89;
            this.buttonDrawLineStart.Text = "开始绘制";
            this.buttonDrawLineStart.Click += new System.EventHandler(this.buttonDrawLineStart_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(811, 538);
            this.panel2.TabIndex = 83;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(811, 538);
            this.tableLayoutPanel1.TabIndex = 93;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.mapControl);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(313, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(581, 532);
            this.panel6.TabIndex = 91;
            // 
            // mapControl
            // 
            this.mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapControl.Location = new System.Drawing.Point(0, 0);
            this.mapControl.Name = "mapControl";
            this.mapControl.Size = new System.Drawing.Size(581, 532);
            this.mapControl.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.buttonSaveLocal);
            this.panel8.Controls.Add(this.groupBox1);
            this.panel8.Controls.Add(this.groupBox2);
            this.panel8.Controls.Add(this.groupBox3);
            this.panel8.Controls.Add(this.groupBox4);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(304, 532);
            this.panel8.TabIndex = 92;
            // 
            // buttonSaveLocal
            // 
            this.buttonSaveLocal.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSaveLocal.Location = new System.Drawing.Point(190, 391);
            this.buttonSaveLocal.Name = "buttonSaveLocal";
            this.buttonSaveLocal.Size = new System.Drawing.Size(108, 38);
            this.buttonSaveLocal.TabIndex = 90;
            this.buttonSaveLocal.Text = "保存";
            this.buttonSaveLocal.UseVisualStyleBackColor = true;
            this.buttonSaveLocal.Click += new System.EventHandler(this.buttonSaveLocal_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewKeyPoints);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Location = new System.Drawing.Point(14, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(287, 149);
            this.groupBox1.TabIndex = 79;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "途径地点:";
            // 
            // listViewKeyPoints
            // 
            this.listViewKeyPoints.Border.Class = "ListViewBorder";
            this.listViewKeyPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewKeyPoints.ContextMenuStrip = this.contextMenuStripKeyPoints;
            this.listViewKeyPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewKeyPoints.FullRowSelect = true;
            this.listViewKeyPoints.GridLines = true;
            this.listViewKeyPoints.Location = new System.Drawing.Point(3, 45);
            this.listViewKeyPoints.Name = "listViewKeyPoints";
            this.listViewKeyPoints.Size = new System.Drawing.Size(281, 101);
            this.listViewKeyPoints.TabIndex = 81;
            this.listViewKeyPoints.UseCompatibleStateImageBehavior = false;
            this.listViewKeyPoints.View = System.Windows.Forms.View.Details;
            this.listViewKeyPoints.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewKeyPoints_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 151;
            // 
            // contextMenuStripKeyPoints
            // 
            this.contextMenuStripKeyPoints.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDeleteKeyPoint,
            this.ToolStripMenuItemModifyKeyPoint});
            this.contextMenuStripKeyPoints.Name = "contextMenuStripPostBox";
            this.contextMenuStripKeyPoints.Size = new System.Drawing.Size(137, 48);
            // 
            // ToolStripMenuItemDeleteKeyPoint
            // 
            this.ToolStripMenuItemDeleteKeyPoint.Name = "ToolStripMenuItemDeleteKeyPoint";
            this.ToolStripMenuItemDeleteKeyPoint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemDeleteKeyPoint.Text = "删除关键点";
            this.ToolStripMenuItemDeleteKeyPoint.Click += new System.EventHandler(this.ToolStripMenuItemDeleteKeyPoint_Click);
            // 
            // ToolStripMenuItemModifyKeyPoint
            // 
            this.ToolStripMenuItemModifyKeyPoint.Name = "ToolStripMenuItemModifyKeyPoint";
            this.ToolStripMenuItemModifyKeyPoint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemModifyKeyPoint.Text = "修改关键点";
            this.ToolStripMenuItemModifyKeyPoint.Click += new System.EventHandler(this.ToolStripMenuItemModifyKeyPoint_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.buttonDrawMarkerStart);
            this.panel7.Controls.Add(this.buttonDrawMarkerComplete);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 17);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(281, 28);
            this.panel7.TabIndex = 80;
            // 
            // buttonDrawMarkerStart
            // 
            this.buttonDrawMarkerStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDrawMarkerStart.Location = new System.Drawing.Point(3, 4);
            this.buttonDrawMarkerStart.Name = "buttonAddPostBox";
            this.buttonDrawMarkerStart.Size = new System.Drawing.Size(71, 20);
            this.buttonDrawMarkerStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonDrawMarkerStart.TabIndex = 88;
            this.buttonDrawMarkerStart.Text = "开始描点";
            this.buttonDrawMarkerStart.Click += new System.EventHandler(this.buttonDrawMarkerStart_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewKeyLines);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Location = new System.Drawing.Point(14, 158);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(287, 144);
            this.groupBox2.TabIndex = 80;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "规划路径:";
            // 
            // listViewKeyLines
            // 
            this.listViewKeyLines.Border.Class = "ListViewBorder";
            this.listViewKeyLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewKeyLines.ContextMenuStrip = this.contextMenuStripKeyLines;
            this.listViewKeyLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewKeyLines.FullRowSelect = true;
            this.listViewKeyLines.GridLines = true;
            this.listViewKeyLines.Location = new System.Drawing.Point(3, 45);
            this.listViewKeyLines.Name = "listViewKeyLines";
            this.listViewKeyLines.Size = new System.Drawing.Size(281, 96);
            this.listViewKeyLines.TabIndex = 82;
            this.listViewKeyLines.UseCompatibleStateImageBehavior = false;
            this.listViewKeyLines.View = System.Windows.Forms.View.Details;
            this.listViewKeyLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewKeyLines_MouseDown);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "起点";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "终点";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "范围";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "距离";
            // 
            // contextMenuStripKeyLines
            // 
            this.contextMenuStripKeyLines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDeleteKeyLine,
            this.ToolStripMenuItemModifyKeyLine});
            this.contextMenuStripKeyLines.Name = "contextMenuStripPostBox";
            this.contextMenuStripKeyLines.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItemDeleteKeyLine
            // 
            this.ToolStripMenuItemDeleteKeyLine.Name = "ToolStripMenuItemDeleteKeyLine";
            this.ToolStripMenuItemDeleteKeyLine.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemDeleteKeyLine.Text = "删除关键路径";
            this.ToolStripMenuItemDeleteKeyLine.Click += new System.EventHandler(this.ToolStripMenuItemDeleteKeyLine_Click);
            // 
            // ToolStripMenuItemModifyKeyLine
            // 
            this.ToolStripMenuItemModifyKeyLine.Name = "ToolStripMenuItemModifyKeyLine";
            this.ToolStripMenuItemModifyKeyLine.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemModifyKeyLine.Text = "修改关键路径";
            this.ToolStripMenuItemModifyKeyLine.Click += new System.EventHandler(this.ToolStripMenuItemModifyKeyLine_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.buttonDrawLineStart);
            this.panel5.Controls.Add(this.buttonDrawLineComplete);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(281, 28);
            this.panel5.TabIndex = 81;
            // 
            // buttonDrawLineComplete
            // 
            this.buttonDrawLineComplete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDrawLineComplete.Location = new System.Drawing.Point(3, 4);
            this.buttonDrawLineComplete.Name = "buttonDrawLineComplete";
            this.buttonDrawLineComplete.Size = new System.Drawing.Size(71, 20);
            this.buttonDrawLineComplete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonDrawLineComplete.TabIndex = 90;
            this.buttonDrawLineComplete.Text = "结束绘制";
            this.buttonDrawLineComplete.Visible = false;
            this.buttonDrawLineComplete.Click += new System.EventHandler(this.buttonDrawLineComplete_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.numericUpDownOverSpeed);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Location = new System.Drawing.Point(14, 308);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(149, 74);
            this.groupBox3.TabIndex = 81;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "速度限制:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(99, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 85;
            this.label5.Text = "公里/时";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "速度:";
            // 
            // numericUpDownOverSpeed
            // 
            this.numericUpDownOverSpeed.Location = new System.Drawing.Point(47, 47);
            this.numericUpDownOverSpeed.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownOverSpeed.Name = "numericUpDownOverSpeed";
            this.numericUpDownOverSpeed.Size = new System.Drawing.Size(49, 21);
            this.numericUpDownOverSpeed.TabIndex = 82;
            this.numericUpDownOverSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownOverSpeed.ValueChanged += new System.EventHandler(this.numericUpDownOverSpeed_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonSpeedClose);
            this.panel3.Controls.Add(this.radioButtonSpeedOpen);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(143, 28);
            this.panel3.TabIndex = 81;
            // 
            // radioButtonSpeedClose
            // 
            this.radioButtonSpeedClose.AutoSize = true;
            this.radioButtonSpeedClose.Checked = true;
            this.radioButtonSpeedClose.Location = new System.Drawing.Point(58, 9);
            this.radioButtonSpeedClose.Name = "radioButtonSpeedClose";
            this.radioButtonSpeedClose.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSpeedClose.TabIndex = 1;
            this.radioButtonSpeedClose.TabStop = true;
            this.radioButtonSpeedClose.Text = "关闭";
            this.radioButtonSpeedClose.UseVisualStyleBackColor = true;
            // 
            // radioButtonSpeedOpen
            // 
            this.radioButtonSpeedOpen.AutoSize = true;
            this.radioButtonSpeedOpen.Location = new System.Drawing.Point(5, 9);
            this.radioButtonSpeedOpen.Name = "radioButtonSpeedOpen";
            this.radioButtonSpeedOpen.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSpeedOpen.TabIndex = 0;
            this.radioButtonSpeedOpen.Text = "打开";
            this.radioButtonSpeedOpen.UseVisualStyleBackColor = true;
            this.radioButtonSpeedOpen.CheckedChanged += new System.EventHandler(this.radioButtonSpeedOpen_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.numericUpDownStopDelay);
            this.groupBox4.Controls.Add(this.panel4);
            this.groupBox4.Location = new System.Drawing.Point(166, 305);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(129, 80);
            this.groupBox4.TabIndex = 82;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "停车时长限制:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(99, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 86;
            this.label7.Text = "分钟";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 85;
            this.label6.Text = "时长:";
            // 
            // numericUpDownStopDelay
            // 
            this.numericUpDownStopDelay.Location = new System.Drawing.Point(47, 51);
            this.numericUpDownStopDelay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownStopDelay.Name = "numericUpDownStopDelay";
            this.numericUpDownStopDelay.Size = new System.Drawing.Size(49, 21);
            this.numericUpDownStopDelay.TabIndex = 83;
            this.numericUpDownStopDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStopDelay.ValueChanged += new System.EventHandler(this.numericUpDownStopDelay_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButtonStopDelayClose);
            this.panel4.Controls.Add(this.radioButtonStopDelayOpen);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(123, 28);
            this.panel4.TabIndex = 81;
            // 
            // radioButtonStopDelayClose
            // 
            this.radioButtonStopDelayClose.AutoSize = true;
            this.radioButtonStopDelayClose.Checked = true;
            this.radioButtonStopDelayClose.Location = new System.Drawing.Point(58, 9);
            this.radioButtonStopDelayClose.Name = "radioButtonStopDelayClose";
            this.radioButtonStopDelayClose.Size = new System.Drawing.Size(47, 16);
            this.radioButtonStopDelayClose.TabIndex = 3;
            this.radioButtonStopDelayClose.TabStop = true;
            this.radioButtonStopDelayClose.Text = "关闭";
            this.radioButtonStopDelayClose.UseVisualStyleBackColor = true;
            // 
            // radioButtonStopDelayOpen
            // 
            this.radioButtonStopDelayOpen.AutoSize = true;
            this.radioButtonStopDelayOpen.Location = new System.Drawing.Point(5, 9);
            this.radioButtonStopDelayOpen.Name = "radioButtonStopDelayOpen";
            this.radioButtonStopDelayOpen.Size = new System.Drawing.Size(47, 16);
            this.radioButtonStopDelayOpen.TabIndex = 2;
            this.radioButtonStopDelayOpen.Text = "打开";
            this.radioButtonStopDelayOpen.UseVisualStyleBackColor = true;
            this.radioButtonStopDelayOpen.CheckedChanged += new System.EventHandler(this.radioButtonStopDelayOpen_CheckedChanged);
            // 
            // buttonDrawMarkerComplete
            // 
            this.buttonDrawMarkerComplete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDrawMarkerComplete.Location = new System.Drawing.Point(3, 4);
            this.buttonDrawMarkerComplete.Name = "buttonDrawMarkerComplete";
            this.buttonDrawMarkerComplete.Size = new System.Drawing.Size(71, 20);
            this.buttonDrawMarkerComplete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonDrawMarkerComplete.TabIndex = 89;
            this.buttonDrawMarkerComplete.Text = "结束描点";
            this.buttonDrawMarkerComplete.Visible = false;
            this.buttonDrawMarkerComplete.Click += new System.EventHandler(this.buttonDrawMarkerComplete_Click);
            // 
            // TeamRouteMgrView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "TeamRouteMgrView";
            this.Size = new System.Drawing.Size(811, 684);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStripKeyPoints.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStripKeyLines.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverSpeed)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStopDelay)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonCarHisReport;
        private System.Windows.Forms.DateTimePicker dateTimePickerHisTime1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private MapBrowser mapControl;
        private DevComponents.DotNetBar.ButtonX buttonDrawLineStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox listBoxRouteStatic;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripKeyPoints;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteKeyPoint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemModifyKeyPoint;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.NumericUpDown numericUpDownOverSpeed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel7;
        private DevComponents.DotNetBar.ButtonX buttonDrawMarkerStart;
        private System.Windows.Forms.NumericUpDown numericUpDownStopDelay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButtonStopDelayClose;
        private System.Windows.Forms.RadioButton radioButtonStopDelayOpen;
        private System.Windows.Forms.RadioButton radioButtonSpeedClose;
        private System.Windows.Forms.RadioButton radioButtonSpeedOpen;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewKeyPoints;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX buttonDrawLineComplete;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewKeyLines;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripKeyLines;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteKeyLine;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemModifyKeyLine;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button buttonSaveLocal;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private DevComponents.DotNetBar.ButtonX buttonPoiHisReport;
        private DevComponents.DotNetBar.ButtonX buttonTeamHisReport;
        private DevComponents.DotNetBar.ButtonX buttonCarHisAllKeyReport;
        private DevComponents.DotNetBar.ButtonX buttonDrawMarkerComplete;
    }
}
