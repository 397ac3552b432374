namespace RalroRa
{
    partial class CarOrderView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarOrderView));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnConfig = new DevComponents.DotNetBar.ButtonX();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxConfigName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.textBoxConfigValue = new System.Windows.Forms.TextBox();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxQueryName = new System.Windows.Forms.ComboBox();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.radioButtonQueryMon = new System.Windows.Forms.RadioButton();
            this.btnControl = new DevComponents.DotNetBar.ButtonX();
            this.radioButtonInitCCID = new System.Windows.Forms.RadioButton();
            this.radioButtonYCSF = new System.Windows.Forms.RadioButton();
            this.radioButtonCQZD = new System.Windows.Forms.RadioButton();
            this.radioButtonYCCF = new System.Windows.Forms.RadioButton();
            this.radioButtonDY = new System.Windows.Forms.RadioButton();
            this.radioButtonKY = new System.Windows.Forms.RadioButton();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.cobSendWay = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnBatSend = new DevComponents.DotNetBar.ButtonX();
            this.btnBatClear = new DevComponents.DotNetBar.ButtonX();
            this.btnBatLoad = new DevComponents.DotNetBar.ButtonX();
            this.btnBatSave = new DevComponents.DotNetBar.ButtonX();
            this.listBatOrder = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colMNO = new System.Windows.Forms.ColumnHeader();
            this.colCmdType = new System.Windows.Forms.ColumnHeader();
            this.colParamName = new System.Windows.Forms.ColumnHeader();
            this.colParamValue = new System.Windows.Forms.ColumnHeader();
            this.colSend = new System.Windows.Forms.ColumnHeader();
            this.colReceive = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSms = new DevComponents.DotNetBar.ButtonX();
            this.textBoxDestNo = new System.Windows.Forms.TextBox();
            this.textBoxCont = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonDestOther = new System.Windows.Forms.RadioButton();
            this.radioButtonDestOwner = new System.Windows.Forms.RadioButton();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listLog = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDesp = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listCar = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colCarMNO = new System.Windows.Forms.ColumnHeader();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.btnReserve = new DevComponents.DotNetBar.ButtonX();
            this.btnAll = new DevComponents.DotNetBar.ButtonX();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Location = new System.Drawing.Point(149, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(748, 597);
            this.panel2.TabIndex = 47;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Location = new System.Drawing.Point(3, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(745, 356);
            this.panel3.TabIndex = 38;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.White;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(233, 231, 227);
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Black;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.White;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(745, 356);
            this.tabControl1.TabIndex = 24;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.Tabs.Add(this.tabItem5);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.btnConfig);
            this.tabControlPanel2.Controls.Add(this.textBox2);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Controls.Add(this.comboBoxConfigName);
            this.tabControlPanel2.Controls.Add(this.label2);
            this.tabControlPanel2.Controls.Add(this.label59);
            this.tabControlPanel2.Controls.Add(this.textBoxConfigValue);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(745, 330);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // btnConfig
            // 
            this.btnConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConfig.Location = new System.Drawing.Point(264, 301);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(75, 23);
            this.btnConfig.TabIndex = 21;
            this.btnConfig.Text = "发送";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox2.Location = new System.Drawing.Point(71, 4);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(268, 268);
            this.textBox2.TabIndex = 20;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(0, 308);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "参数值:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxConfigName
            // 
            this.comboBoxConfigName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxConfigName.FormattingEnabled = true;
            this.comboBoxConfigName.Items.AddRange(new object[] {
            "PSW",
            "DOMAIN",
            "PHONE",
            "USER",
            "SPEED",
            "FREQ",
            "TRACE",
            "RADIUS",
            "VIB",
            "VIBL",
            "VIBCALL",
            "VIBGPS",
            "SLEEP",
            "POF",
            "DEFENSE",
            "SENALM",
            "POWERALM",
            "BATALM"});
            this.comboBoxConfigName.Location = new System.Drawing.Point(71, 278);
            this.comboBoxConfigName.MaxDropDownItems = 10;
            this.comboBoxConfigName.MaxLength = 64;
            this.comboBoxConfigName.Name = "comboBoxConfigName";
            this.comboBoxConfigName.Size = new System.Drawing.Size(137, 20);
            this.comboBoxConfigName.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(0, 282);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "参数名称:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label59
            // 
            this.label59.AutoEllipsis = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(0, 7);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(69, 12);
            this.label59.TabIndex = 14;
            this.label59.Text = "参数说明:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxConfigValue
            // 
            this.textBoxConfigValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxConfigValue.Location = new System.Drawing.Point(71, 304);
            this.textBoxConfigValue.MaxLength = 128;
            this.textBoxConfigValue.Name = "textBoxConfigValue";
            this.textBoxConfigValue.Size = new System.Drawing.Size(137, 21);
            this.textBoxConfigValue.TabIndex = 13;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "设置参数";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.btnQuery);
            this.tabControlPanel1.Controls.Add(this.textBox1);
            this.tabControlPanel1.Controls.Add(this.label62);
            this.tabControlPanel1.Controls.Add(this.label5);
            this.tabControlPanel1.Controls.Add(this.comboBoxQueryName);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(745, 330);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuery.Location = new System.Drawing.Point(261, 299);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "发送";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.Location = new System.Drawing.Point(71, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(265, 292);
            this.textBox1.TabIndex = 19;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label62
            // 
            this.label62.AutoEllipsis = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Location = new System.Drawing.Point(2, 7);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(69, 12);
            this.label62.TabIndex = 9;
            this.label62.Text = "参数说明:";
            this.label62.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(2, 306);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "参数名称:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxQueryName
            // 
            this.comboBoxQueryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxQueryName.FormattingEnabled = true;
            this.comboBoxQueryName.Items.AddRange(new object[] {
            "PSW",
            "PHONE",
            "USER",
            "SPEED",
            "FREQ",
            "TRACE",
            "RADIUS",
            "VIB",
            "VIBL",
            "VIBCALL",
            "VIBGPS",
            "SLEEP",
            "POF",
            "SOFTVERSION",
            "GSM",
            "GPS",
            "VBAT",
            "VERSION",
            "STATUS",
            "TIMER"});
            this.comboBoxQueryName.Location = new System.Drawing.Point(71, 302);
            this.comboBoxQueryName.MaxDropDownItems = 10;
            this.comboBoxQueryName.MaxLength = 64;
            this.comboBoxQueryName.Name = "comboBoxQueryName";
            this.comboBoxQueryName.Size = new System.Drawing.Size(136, 20);
            this.comboBoxQueryName.TabIndex = 7;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "查询参数";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.radioButtonQueryMon);
            this.tabControlPanel3.Controls.Add(this.btnControl);
            this.tabControlPanel3.Controls.Add(this.radioButtonInitCCID);
            this.tabControlPanel3.Controls.Add(this.radioButtonYCSF);
            this.tabControlPanel3.Controls.Add(this.radioButtonCQZD);
            this.tabControlPanel3.Controls.Add(this.radioButtonYCCF);
            this.tabControlPanel3.Controls.Add(this.radioButtonDY);
            this.tabControlPanel3.Controls.Add(this.radioButtonKY);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(745, 330);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // radioButtonQueryMon
            // 
            this.radioButtonQueryMon.AutoSize = true;
            this.radioButtonQueryMon.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonQueryMon.Location = new System.Drawing.Point(46, 166);
            this.radioButtonQueryMon.Name = "radioButtonQueryMon";
            this.radioButtonQueryMon.Size = new System.Drawing.Size(71, 16);
            this.radioButtonQueryMon.TabIndex = 23;
            this.radioButtonQueryMon.Text = "话费查询";
            this.radioButtonQueryMon.UseVisualStyleBackColor = false;
            // 
            // btnControl
            // 
            this.btnControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnControl.Location = new System.Drawing.Point(46, 195);
            this.btnControl.Name = "btnControl";
            this.btnControl.Size = new System.Drawing.Size(75, 23);
            this.btnControl.TabIndex = 22;
            this.btnControl.Text = "发送";
            this.btnControl.Click += new System.EventHandler(this.btnControl_Click);
            // 
            // radioButtonInitCCID
            // 
            this.radioButtonInitCCID.AutoSize = true;
            this.radioButtonInitCCID.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonInitCCID.Location = new System.Drawing.Point(46, 144);
            this.radioButtonInitCCID.Name = "radioButtonInitCCID";
            this.radioButtonInitCCID.Size = new System.Drawing.Size(107, 16);
            this.radioButtonInitCCID.TabIndex = 17;
            this.radioButtonInitCCID.Text = "初始化控制器ID";
            this.radioButtonInitCCID.UseVisualStyleBackColor = false;
            // 
            // radioButtonYCSF
            // 
            this.radioButtonYCSF.AutoSize = true;
            this.radioButtonYCSF.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonYCSF.Checked = true;
            this.radioButtonYCSF.Location = new System.Drawing.Point(46, 34);
            this.radioButtonYCSF.Name = "radioButtonYCSF";
            this.radioButtonYCSF.Size = new System.Drawing.Size(71, 16);
            this.radioButtonYCSF.TabIndex = 12;
            this.radioButtonYCSF.TabStop = true;
            this.radioButtonYCSF.Text = "远程设防";
            this.radioButtonYCSF.UseVisualStyleBackColor = false;
            // 
            // radioButtonCQZD
            // 
            this.radioButtonCQZD.AutoSize = true;
            this.radioButtonCQZD.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCQZD.Location = new System.Drawing.Point(46, 122);
            this.radioButtonCQZD.Name = "radioButtonCQZD";
            this.radioButtonCQZD.Size = new System.Drawing.Size(71, 16);
            this.radioButtonCQZD.TabIndex = 16;
            this.radioButtonCQZD.Text = "重启终端";
            this.radioButtonCQZD.UseVisualStyleBackColor = false;
            // 
            // radioButtonYCCF
            // 
            this.radioButtonYCCF.AutoSize = true;
            this.radioButtonYCCF.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonYCCF.Location = new System.Drawing.Point(46, 56);
            this.radioButtonYCCF.Name = "radioButtonYCCF";
            this.radioButtonYCCF.Size = new System.Drawing.Size(71, 16);
            this.radioButtonYCCF.TabIndex = 13;
            this.radioButtonYCCF.Text = "远程撤防";
            this.radioButtonYCCF.UseVisualStyleBackColor = false;
            // 
            // radioButtonDY
            // 
            this.radioButtonDY.AutoSize = true;
            this.radioButtonDY.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDY.Location = new System.Drawing.Point(46, 100);
            this.radioButtonDY.Name = "radioButtonDY";
            this.radioButtonDY.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDY.TabIndex = 15;
            this.radioButtonDY.Text = "断油";
            this.radioButtonDY.UseVisualStyleBackColor = false;
            // 
            // radioButtonKY
            // 
            this.radioButtonKY.AutoSize = true;
            this.radioButtonKY.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonKY.Location = new System.Drawing.Point(46, 78);
            this.radioButtonKY.Name = "radioButtonKY";
            this.radioButtonKY.Size = new System.Drawing.Size(47, 16);
            this.radioButtonKY.TabIndex = 14;
            this.radioButtonKY.Text = "开油";
            this.radioButtonKY.UseVisualStyleBackColor = false;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "远程控制";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.cobSendWay);
            this.tabControlPanel5.Controls.Add(this.label6);
            this.tabControlPanel5.Controls.Add(this.btnBatSend);
            this.tabControlPanel5.Controls.Add(this.btnBatClear);
            this.tabControlPanel5.Controls.Add(this.btnBatLoad);
            this.tabControlPanel5.Controls.Add(this.btnBatSave);
            this.tabControlPanel5.Controls.Add(this.listBatOrder);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(745, 330);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabItem5;
            this.tabControlPanel5.Text = "批量指令";
            // 
            // cobSendWay
            // 
            this.cobSendWay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cobSendWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSendWay.FormattingEnabled = true;
            this.cobSendWay.Items.AddRange(new object[] {
            "全部",
            "仅失败"});
            this.cobSendWay.Location = new System.Drawing.Point(360, 304);
            this.cobSendWay.Name = "cobSendWay";
            this.cobSendWay.Size = new System.Drawing.Size(94, 20);
            this.cobSendWay.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(270, 307);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "发送方式:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnBatSend
            // 
            this.btnBatSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBatSend.Location = new System.Drawing.Point(458, 301);
            this.btnBatSend.Name = "btnBatSend";
            this.btnBatSend.Size = new System.Drawing.Size(84, 24);
            this.btnBatSend.TabIndex = 20;
            this.btnBatSend.Text = "执行发送";
            this.btnBatSend.Click += new System.EventHandler(this.btnBatSend_Click);
            // 
            // btnBatClear
            // 
            this.btnBatClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBatClear.Location = new System.Drawing.Point(185, 301);
            this.btnBatClear.Name = "btnBatClear";
            this.btnBatClear.Size = new System.Drawing.Size(84, 24);
            this.btnBatClear.TabIndex = 20;
            this.btnBatClear.Text = "清空";
            this.btnBatClear.Click += new System.EventHandler(this.btnBatClear_Click);
            // 
            // btnBatLoad
            // 
            this.btnBatLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBatLoad.Location = new System.Drawing.Point(5, 301);
            this.btnBatLoad.Name = "btnBatLoad";
            this.btnBatLoad.Size = new System.Drawing.Size(84, 24);
            this.btnBatLoad.TabIndex = 20;
            this.btnBatLoad.Text = "批量导入";
            this.btnBatLoad.Click += new System.EventHandler(this.btnBatLoad_Click);
            // 
            // btnBatSave
            // 
            this.btnBatSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBatSave.Location = new System.Drawing.Point(95, 301);
            this.btnBatSave.Name = "btnBatSave";
            this.btnBatSave.Size = new System.Drawing.Size(84, 24);
            this.btnBatSave.TabIndex = 20;
            this.btnBatSave.Text = "结果导出";
            this.btnBatSave.Click += new System.EventHandler(this.btnBatSave_Click);
            // 
            // listBatOrder
            // 
            this.listBatOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBatOrder.Border.Class = "ListViewBorder";
            this.listBatOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colMNO,
            this.colCmdType,
            this.colParamName,
            this.colParamValue,
            this.colSend,
            this.colReceive,
            this.colResult});
            this.listBatOrder.FullRowSelect = true;
            this.listBatOrder.GridLines = true;
            this.listBatOrder.Location = new System.Drawing.Point(0, -1);
            this.listBatOrder.MultiSelect = false;
            this.listBatOrder.Name = "listBatOrder";
            this.listBatOrder.Size = new System.Drawing.Size(745, 299);
            this.listBatOrder.TabIndex = 47;
            this.listBatOrder.UseCompatibleStateImageBehavior = false;
            this.listBatOrder.View = System.Windows.Forms.View.Details;
            this.listBatOrder.VirtualMode = true;
            this.listBatOrder.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listBatOrder_RetrieveVirtualItem);
            // 
            // colID
            // 
            this.colID.Width = 0;
            // 
            // colMNO
            // 
            this.colMNO.Text = "设备编号";
            this.colMNO.Width = 80;
            // 
            // colCmdType
            // 
            this.colCmdType.Text = "指令类型";
            this.colCmdType.Width = 80;
            // 
            // colParamName
            // 
            this.colParamName.Text = "参数名称";
            this.colParamName.Width = 80;
            // 
            // colParamValue
            // 
            this.colParamValue.Text = "参数值";
            this.colParamValue.Width = 80;
            // 
            // colSend
            // 
            this.colSend.Text = "发送时间";
            this.colSend.Width = 120;
            // 
            // colReceive
            // 
            this.colReceive.Text = "应答时间";
            this.colReceive.Width = 120;
            // 
            // colResult
            // 
            this.colResult.Text = "执行结果";
            this.colResult.Width = 80;
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "批量指令";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.btnSms);
            this.tabControlPanel4.Controls.Add(this.textBoxDestNo);
            this.tabControlPanel4.Controls.Add(this.textBoxCont);
            this.tabControlPanel4.Controls.Add(this.label4);
            this.tabControlPanel4.Controls.Add(this.label1);
            this.tabControlPanel4.Controls.Add(this.radioButtonDestOther);
            this.tabControlPanel4.Controls.Add(this.radioButtonDestOwner);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(745, 330);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // btnSms
            // 
            this.btnSms.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSms.Location = new System.Drawing.Point(81, 294);
            this.btnSms.Name = "btnSms";
            this.btnSms.Size = new System.Drawing.Size(75, 23);
            this.btnSms.TabIndex = 79;
            this.btnSms.Text = "发送";
            this.btnSms.Click += new System.EventHandler(this.btnSms_Click);
            // 
            // textBoxDestNo
            // 
            this.textBoxDestNo.Enabled = false;
            this.textBoxDestNo.Location = new System.Drawing.Point(158, 58);
            this.textBoxDestNo.Name = "textBoxDestNo";
            this.textBoxDestNo.Size = new System.Drawing.Size(103, 21);
            this.textBoxDestNo.TabIndex = 78;
            // 
            // textBoxCont
            // 
            this.textBoxCont.Location = new System.Drawing.Point(81, 95);
            this.textBoxCont.MaxLength = 128;
            this.textBoxCont.Multiline = true;
            this.textBoxCont.Name = "textBoxCont";
            this.textBoxCont.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCont.Size = new System.Drawing.Size(258, 192);
            this.textBoxCont.TabIndex = 73;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(2, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 12);
            this.label4.TabIndex = 77;
            this.label4.Text = "收件人：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(2, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 12);
            this.label1.TabIndex = 74;
            this.label1.Text = "内容：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioButtonDestOther
            // 
            this.radioButtonDestOther.AutoSize = true;
            this.radioButtonDestOther.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDestOther.Location = new System.Drawing.Point(81, 60);
            this.radioButtonDestOther.Name = "radioButtonDestOther";
            this.radioButtonDestOther.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDestOther.TabIndex = 76;
            this.radioButtonDestOther.Text = "其它";
            this.radioButtonDestOther.UseVisualStyleBackColor = false;
            this.radioButtonDestOther.CheckedChanged += new System.EventHandler(this.radioButtonDestOther_CheckedChanged);
            // 
            // radioButtonDestOwner
            // 
            this.radioButtonDestOwner.AutoSize = true;
            this.radioButtonDestOwner.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDestOwner.Checked = true;
            this.radioButtonDestOwner.Location = new System.Drawing.Point(81, 34);
            this.radioButtonDestOwner.Name = "radioButtonDestOwner";
            this.radioButtonDestOwner.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDestOwner.TabIndex = 75;
            this.radioButtonDestOwner.TabStop = true;
            this.radioButtonDestOwner.Text = "车主";
            this.radioButtonDestOwner.UseVisualStyleBackColor = false;
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "远程短信";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Location = new System.Drawing.Point(3, 363);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(745, 234);
            this.panel5.TabIndex = 37;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listLog);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(745, 234);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "指令日志";
            // 
            // listLog
            // 
            this.listLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listLog.Border.Class = "ListViewBorder";
            this.listLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderTime,
            this.columnHeaderDesp});
            this.listLog.FullRowSelect = true;
            this.listLog.GridLines = true;
            this.listLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listLog.Location = new System.Drawing.Point(2, 14);
            this.listLog.MultiSelect = false;
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(740, 217);
            this.listLog.TabIndex = 47;
            this.listLog.UseCompatibleStateImageBehavior = false;
            this.listLog.View = System.Windows.Forms.View.Details;
            this.listLog.VirtualMode = true;
            this.listLog.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewLog_RetrieveVirtualItem);
            this.listLog.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listLog_MouseDoubleClick);
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "";
            this.columnHeaderID.Width = 0;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "时间";
            this.columnHeaderTime.Width = 155;
            // 
            // columnHeaderDesp
            // 
            this.columnHeaderDesp.Text = "描述";
            this.columnHeaderDesp.Width = 463;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listCar);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnReserve);
            this.panel1.Controls.Add(this.btnAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(149, 600);
            this.panel1.TabIndex = 48;
            // 
            // listCar
            // 
            this.listCar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listCar.Border.Class = "ListViewBorder";
            this.listCar.CheckBoxes = true;
            this.listCar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCarMNO});
            this.listCar.FullRowSelect = true;
            this.listCar.Location = new System.Drawing.Point(1, 1);
            this.listCar.MultiSelect = false;
            this.listCar.Name = "listCar";
            this.listCar.Size = new System.Drawing.Size(147, 565);
            this.listCar.TabIndex = 7;
            this.listCar.UseCompatibleStateImageBehavior = false;
            this.listCar.View = System.Windows.Forms.View.Details;
            // 
            // colCarMNO
            // 
            this.colCarMNO.Text = "目标车辆";
            this.colCarMNO.Width = 126;
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(102, 571);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(44, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "清除";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnReserve
            // 
            this.btnReserve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReserve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReserve.Location = new System.Drawing.Point(52, 571);
            this.btnReserve.Name = "btnReserve";
            this.btnReserve.Size = new System.Drawing.Size(44, 23);
            this.btnReserve.TabIndex = 6;
            this.btnReserve.Text = "反选";
            this.btnReserve.Click += new System.EventHandler(this.btnReserve_Click);
            // 
            // btnAll
            // 
            this.btnAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAll.Location = new System.Drawing.Point(3, 571);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(44, 23);
            this.btnAll.TabIndex = 5;
            this.btnAll.Text = "全选";
            this.btnAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // CarOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CarOrderView";
            this.Size = new System.Drawing.Size(900, 600);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private System.Windows.Forms.ComboBox cobSendWay;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.ButtonX btnBatSend;
        private DevComponents.DotNetBar.ButtonX btnBatClear;
        private DevComponents.DotNetBar.ButtonX btnBatSave;
        private DevComponents.DotNetBar.Controls.ListViewEx listBatOrder;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxQueryName;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxConfigName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBoxConfigValue;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private System.Windows.Forms.RadioButton radioButtonInitCCID;
        private System.Windows.Forms.RadioButton radioButtonYCSF;
        private System.Windows.Forms.RadioButton radioButtonCQZD;
        private System.Windows.Forms.RadioButton radioButtonYCCF;
        private System.Windows.Forms.RadioButton radioButtonDY;
        private System.Windows.Forms.RadioButton radioButtonKY;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private System.Windows.Forms.TextBox textBoxDestNo;
        private System.Windows.Forms.TextBox textBoxCont;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonDestOther;
        private System.Windows.Forms.RadioButton radioButtonDestOwner;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private System.Windows.Forms.ColumnHeader colMNO;
        private System.Windows.Forms.ColumnHeader colCmdType;
        private System.Windows.Forms.ColumnHeader colParamName;
        private System.Windows.Forms.ColumnHeader colParamValue;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.ColumnHeader colSend;
        private System.Windows.Forms.ColumnHeader colReceive;
        private DevComponents.DotNetBar.ButtonX btnBatLoad;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.ButtonX btnConfig;
        private DevComponents.DotNetBar.ButtonX btnSms;
        private DevComponents.DotNetBar.ButtonX btnControl;
        private DevComponents.DotNetBar.Controls.ListViewEx listLog;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderDesp;
        private System.Windows.Forms.ColumnHeader colID;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.ButtonX btnReserve;
        private DevComponents.DotNetBar.ButtonX btnAll;
        private DevComponents.DotNetBar.Controls.ListViewEx listCar;
        private System.Windows.Forms.ColumnHeader colCarMNO;
        private System.Windows.Forms.RadioButton radioButtonQueryMon;
    }
}
