namespace RalroRa
{
    partial class FormCar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCar));
            this.label5 = new System.Windows.Forms.Label();
            this.labelTeam = new System.Windows.Forms.Label();
            this.comboBoxRouteway = new System.Windows.Forms.ComboBox();
            this.comboBoxProtocal = new System.Windows.Forms.ComboBox();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.dateTimePicker25 = new System.Windows.Forms.DateTimePicker();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBoxDriver2Mobile = new System.Windows.Forms.TextBox();
            this.textBoxDriver2Tel = new System.Windows.Forms.TextBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.textBoxPWD = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxMachineType = new System.Windows.Forms.TextBox();
            this.textBoxMachineNO = new System.Windows.Forms.TextBox();
            this.textBoxSimNO = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new DevComponents.DotNetBar.ButtonX();
            this.button1 = new DevComponents.DotNetBar.ButtonX();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.checkBox_IsInsure = new System.Windows.Forms.CheckBox();
            this.textBox_motorNO = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_frameNO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_model = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBoxCarBrand = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.textBoxInstallPlace = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBoxInstallPerson = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxBusinessPerson = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxCarRemark = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.textBox_cardId = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.pictureBoxRefresh = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_CtrlCardID = new System.Windows.Forms.TextBox();
            this.button_GetCCID = new DevComponents.DotNetBar.ButtonX();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.dateTimePickerJoinTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerOverServiceTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_SwVersion = new System.Windows.Forms.TextBox();
            this.textBoxCarNO = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Swversion = new DevComponents.DotNetBar.ButtonX();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.userControl_UploadPic3 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.userControl_UploadPic2 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.userControl_UploadPic1 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.userControl_UploadPic6 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.userControl_UploadPic5 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.userControl_UploadPic4 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.userControl_UploadPic9 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.userControl_UploadPic8 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.userControl_UploadPic7 = new RalroRa.BaseControl.UserControl_UploadPic();
            this.textBox_bBreak = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_bAddress = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_bCarPrice = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_bPolicyPrice = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_bCarNo = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.dateTimePicker_bBuyDate = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.dateTimePicker_bOverDate = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.dateTimePicker_bEffectiveDate = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_bMotorNo = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_bCarColour = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_bCarBrand = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_bTel = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_bName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_bFrameNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_bSCard = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_bCarType = new System.Windows.Forms.TextBox();
            this.textBox_bIdNo = new System.Windows.Forms.TextBox();
            this.textBox_bPolicyNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelTeam
            // 
            resources.ApplyResources(this.labelTeam, "labelTeam");
            this.labelTeam.BackColor = System.Drawing.Color.Transparent;
            this.labelTeam.ForeColor = System.Drawing.Color.Blue;
            this.labelTeam.Name = "labelTeam";
            // 
            // comboBoxRouteway
            // 
            this.comboBoxRouteway.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRouteway, "comboBoxRouteway");
            this.comboBoxRouteway.FormattingEnabled = true;
            this.comboBoxRouteway.Name = "comboBoxRouteway";
            this.comboBoxRouteway.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // comboBoxProtocal
            // 
            this.comboBoxProtocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxProtocal, "comboBoxProtocal");
            this.comboBoxProtocal.FormattingEnabled = true;
            this.comboBoxProtocal.Name = "comboBoxProtocal";
            this.comboBoxProtocal.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox27
            // 
            resources.ApplyResources(this.textBox27, "textBox27");
            this.textBox27.Name = "textBox27";
            this.textBox27.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox26
            // 
            resources.ApplyResources(this.textBox26, "textBox26");
            this.textBox26.Name = "textBox26";
            this.textBox26.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // dateTimePicker25
            // 
            resources.ApplyResources(this.dateTimePicker25, "dateTimePicker25");
            this.dateTimePicker25.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker25.Name = "dateTimePicker25";
            this.dateTimePicker25.ValueChanged += new System.EventHandler(this.dateTimePicker12_ValueChanged);
            this.dateTimePicker25.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox24
            // 
            resources.ApplyResources(this.textBox24, "textBox24");
            this.textBox24.Name = "textBox24";
            this.textBox24.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox23
            // 
            resources.ApplyResources(this.textBox23, "textBox23");
            this.textBox23.Name = "textBox23";
            this.textBox23.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox22
            // 
            resources.ApplyResources(this.textBox22, "textBox22");
            this.textBox22.Name = "textBox22";
            this.textBox22.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBoxDriver2Mobile
            // 
            resources.ApplyResources(this.textBoxDriver2Mobile, "textBoxDriver2Mobile");
            this.textBoxDriver2Mobile.Name = "textBoxDriver2Mobile";
            this.textBoxDriver2Mobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress2);
            this.textBoxDriver2Mobile.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBoxDriver2Tel
            // 
            resources.ApplyResources(this.textBoxDriver2Tel, "textBoxDriver2Tel");
            this.textBoxDriver2Tel.Name = "textBoxDriver2Tel";
            this.textBoxDriver2Tel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress2);
            this.textBoxDriver2Tel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox18
            // 
            resources.ApplyResources(this.textBox18, "textBox18");
            this.textBox18.Name = "textBox18";
            this.textBox18.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox17
            // 
            resources.ApplyResources(this.textBox17, "textBox17");
            this.textBox17.Name = "textBox17";
            this.textBox17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress2);
            this.textBox17.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox16
            // 
            resources.ApplyResources(this.textBox16, "textBox16");
            this.textBox16.Name = "textBox16";
            this.textBox16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress2);
            this.textBox16.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBox15
            // 
            resources.ApplyResources(this.textBox15, "textBox15");
            this.textBox15.Name = "textBox15";
            this.textBox15.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // label59
            // 
            this.label59.AutoEllipsis = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label58
            // 
            this.label58.AutoEllipsis = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label56
            // 
            this.label56.AutoEllipsis = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label55
            // 
            this.label55.AutoEllipsis = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label54
            // 
            this.label54.AutoEllipsis = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label53
            // 
            this.label53.AutoEllipsis = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label51
            // 
            this.label51.AutoEllipsis = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label50
            // 
            this.label50.AutoEllipsis = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label49
            // 
            this.label49.AutoEllipsis = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label48
            // 
            this.label48.AutoEllipsis = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label47
            // 
            this.label47.AutoEllipsis = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label46
            // 
            this.label46.AutoEllipsis = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // textBoxPWD
            // 
            resources.ApplyResources(this.textBoxPWD, "textBoxPWD");
            this.textBoxPWD.Name = "textBoxPWD";
            this.textBoxPWD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // label52
            // 
            this.label52.AutoEllipsis = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Name = "label9";
            // 
            // textBoxMachineType
            // 
            resources.ApplyResources(this.textBoxMachineType, "textBoxMachineType");
            this.textBoxMachineType.Name = "textBoxMachineType";
            this.textBoxMachineType.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBoxMachineNO
            // 
            resources.ApplyResources(this.textBoxMachineNO, "textBoxMachineNO");
            this.textBoxMachineNO.Name = "textBoxMachineNO";
            this.textBoxMachineNO.TextChanged += new System.EventHandler(this.textBoxMachineNO_TextChanged);
            this.textBoxMachineNO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // textBoxSimNO
            // 
            resources.ApplyResources(this.textBoxSimNO, "textBoxSimNO");
            this.textBoxSimNO.Name = "textBoxSimNO";
            this.textBoxSimNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress2);
            this.textBoxSimNO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCarNO_PreviewKeyDown);
            // 
            // label36
            // 
            this.label36.AutoEllipsis = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label35
            // 
            this.label35.AutoEllipsis = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label34
            // 
            this.label34.AutoEllipsis = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label60
            // 
            this.label60.AutoEllipsis = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label67
            // 
            this.label67.AutoEllipsis = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // button2
            // 
            this.button2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            // 
            // button1
            // 
            this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.BackColor = System.Drawing.Color.Transparent;
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel4);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem2);
            this.tabControl2.Tabs.Add(this.tabItem3);
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem4);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.CanvasColor = System.Drawing.Color.AliceBlue;
            this.tabControlPanel3.Controls.Add(this.checkBox_IsInsure);
            this.tabControlPanel3.Controls.Add(this.textBox_motorNO);
            this.tabControlPanel3.Controls.Add(this.label8);
            this.tabControlPanel3.Controls.Add(this.textBox_frameNO);
            this.tabControlPanel3.Controls.Add(this.label7);
            this.tabControlPanel3.Controls.Add(this.textBox_model);
            this.tabControlPanel3.Controls.Add(this.label6);
            this.tabControlPanel3.Controls.Add(this.comboBox7);
            this.tabControlPanel3.Controls.Add(this.comboBoxCarBrand);
            this.tabControlPanel3.Controls.Add(this.comboBox8);
            this.tabControlPanel3.Controls.Add(this.textBoxInstallPlace);
            this.tabControlPanel3.Controls.Add(this.label45);
            this.tabControlPanel3.Controls.Add(this.textBoxInstallPerson);
            this.tabControlPanel3.Controls.Add(this.label37);
            this.tabControlPanel3.Controls.Add(this.textBoxBusinessPerson);
            this.tabControlPanel3.Controls.Add(this.label38);
            this.tabControlPanel3.Controls.Add(this.label42);
            this.tabControlPanel3.Controls.Add(this.label39);
            this.tabControlPanel3.Controls.Add(this.textBoxCarRemark);
            this.tabControlPanel3.Controls.Add(this.label41);
            this.tabControlPanel3.Controls.Add(this.label40);
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // checkBox_IsInsure
            // 
            resources.ApplyResources(this.checkBox_IsInsure, "checkBox_IsInsure");
            this.checkBox_IsInsure.BackColor = System.Drawing.Color.White;
            this.checkBox_IsInsure.Name = "checkBox_IsInsure";
            this.checkBox_IsInsure.UseVisualStyleBackColor = false;
            // 
            // textBox_motorNO
            // 
            resources.ApplyResources(this.textBox_motorNO, "textBox_motorNO");
            this.textBox_motorNO.Name = "textBox_motorNO";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBox_frameNO
            // 
            resources.ApplyResources(this.textBox_frameNO, "textBox_frameNO");
            this.textBox_frameNO.Name = "textBox_frameNO";
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBox_model
            // 
            resources.ApplyResources(this.textBox_model, "textBox_model");
            this.textBox_model.Name = "textBox_model";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox7, "comboBox7");
            this.comboBox7.Name = "comboBox7";
            // 
            // comboBoxCarBrand
            // 
            this.comboBoxCarBrand.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCarBrand, "comboBoxCarBrand");
            this.comboBoxCarBrand.Name = "comboBoxCarBrand";
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.Name = "comboBox8";
            // 
            // textBoxInstallPlace
            // 
            resources.ApplyResources(this.textBoxInstallPlace, "textBoxInstallPlace");
            this.textBoxInstallPlace.Name = "textBoxInstallPlace";
            // 
            // label45
            // 
            this.label45.AutoEllipsis = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // textBoxInstallPerson
            // 
            resources.ApplyResources(this.textBoxInstallPerson, "textBoxInstallPerson");
            this.textBoxInstallPerson.Name = "textBoxInstallPerson";
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // textBoxBusinessPerson
            // 
            resources.ApplyResources(this.textBoxBusinessPerson, "textBoxBusinessPerson");
            this.textBoxBusinessPerson.Name = "textBoxBusinessPerson";
            // 
            // label38
            // 
            this.label38.AutoEllipsis = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label42
            // 
            this.label42.AutoEllipsis = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label39
            // 
            this.label39.AutoEllipsis = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // textBoxCarRemark
            // 
            resources.ApplyResources(this.textBoxCarRemark, "textBoxCarRemark");
            this.textBoxCarRemark.Name = "textBoxCarRemark";
            // 
            // label41
            // 
            this.label41.AutoEllipsis = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label40
            // 
            this.label40.AutoEllipsis = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.CanvasColor = System.Drawing.Color.AliceBlue;
            this.tabControlPanel1.Controls.Add(this.textBox_cardId);
            this.tabControlPanel1.Controls.Add(this.label10);
            this.tabControlPanel1.Controls.Add(this.textBox15);
            this.tabControlPanel1.Controls.Add(this.textBox27);
            this.tabControlPanel1.Controls.Add(this.textBox26);
            this.tabControlPanel1.Controls.Add(this.label46);
            this.tabControlPanel1.Controls.Add(this.label59);
            this.tabControlPanel1.Controls.Add(this.label58);
            this.tabControlPanel1.Controls.Add(this.dateTimePicker25);
            this.tabControlPanel1.Controls.Add(this.label56);
            this.tabControlPanel1.Controls.Add(this.textBox24);
            this.tabControlPanel1.Controls.Add(this.label55);
            this.tabControlPanel1.Controls.Add(this.textBox23);
            this.tabControlPanel1.Controls.Add(this.label54);
            this.tabControlPanel1.Controls.Add(this.textBox22);
            this.tabControlPanel1.Controls.Add(this.label53);
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // textBox_cardId
            // 
            resources.ApplyResources(this.textBox_cardId, "textBox_cardId");
            this.textBox_cardId.Name = "textBox_cardId";
            this.textBox_cardId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cardId_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.CanvasColor = System.Drawing.Color.AliceBlue;
            this.tabControlPanel2.Controls.Add(this.pictureBoxRefresh);
            this.tabControlPanel2.Controls.Add(this.label4);
            this.tabControlPanel2.Controls.Add(this.textBox_CtrlCardID);
            this.tabControlPanel2.Controls.Add(this.button_GetCCID);
            this.tabControlPanel2.Controls.Add(this.label44);
            this.tabControlPanel2.Controls.Add(this.label43);
            this.tabControlPanel2.Controls.Add(this.dateTimePickerJoinTime);
            this.tabControlPanel2.Controls.Add(this.dateTimePickerOverServiceTime);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Controls.Add(this.label11);
            this.tabControlPanel2.Controls.Add(this.groupBox1);
            this.tabControlPanel2.Controls.Add(this.label48);
            this.tabControlPanel2.Controls.Add(this.textBox_SwVersion);
            this.tabControlPanel2.Controls.Add(this.textBoxCarNO);
            this.tabControlPanel2.Controls.Add(this.label1);
            this.tabControlPanel2.Controls.Add(this.button_Swversion);
            this.tabControlPanel2.Controls.Add(this.textBox16);
            this.tabControlPanel2.Controls.Add(this.label9);
            this.tabControlPanel2.Controls.Add(this.comboBoxRouteway);
            this.tabControlPanel2.Controls.Add(this.textBoxMachineType);
            this.tabControlPanel2.Controls.Add(this.label67);
            this.tabControlPanel2.Controls.Add(this.textBoxMachineNO);
            this.tabControlPanel2.Controls.Add(this.label60);
            this.tabControlPanel2.Controls.Add(this.label52);
            this.tabControlPanel2.Controls.Add(this.textBoxSimNO);
            this.tabControlPanel2.Controls.Add(this.label34);
            this.tabControlPanel2.Controls.Add(this.comboBoxProtocal);
            this.tabControlPanel2.Controls.Add(this.label35);
            this.tabControlPanel2.Controls.Add(this.label36);
            this.tabControlPanel2.Controls.Add(this.textBoxPWD);
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // pictureBoxRefresh
            // 
            this.pictureBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRefresh.Image = global::RalroRa.Properties.Resources.gif_1;
            resources.ApplyResources(this.pictureBoxRefresh, "pictureBoxRefresh");
            this.pictureBoxRefresh.Name = "pictureBoxRefresh";
            this.pictureBoxRefresh.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox_CtrlCardID
            // 
            resources.ApplyResources(this.textBox_CtrlCardID, "textBox_CtrlCardID");
            this.textBox_CtrlCardID.Name = "textBox_CtrlCardID";
            this.textBox_CtrlCardID.ReadOnly = true;
            // 
            // button_GetCCID
            // 
            this.button_GetCCID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.button_GetCCID, "button_GetCCID");
            this.button_GetCCID.Name = "button_GetCCID";
            this.button_GetCCID.TabStop = false;
            this.button_GetCCID.Click += new System.EventHandler(this.button_GetCCID_Click);
            // 
            // label44
            // 
            this.label44.AutoEllipsis = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label43
            // 
            this.label43.AutoEllipsis = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // dateTimePickerJoinTime
            // 
            resources.ApplyResources(this.dateTimePickerJoinTime, "dateTimePickerJoinTime");
            this.dateTimePickerJoinTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerJoinTime.Name = "dateTimePickerJoinTime";
            // 
            // dateTimePickerOverServiceTime
            // 
            resources.ApplyResources(this.dateTimePickerOverServiceTime, "dateTimePickerOverServiceTime");
            this.dateTimePickerOverServiceTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOverServiceTime.Name = "dateTimePickerOverServiceTime";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.textBox18);
            this.groupBox1.Controls.Add(this.label51);
            this.groupBox1.Controls.Add(this.textBox17);
            this.groupBox1.Controls.Add(this.textBoxDriver2Mobile);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.textBoxDriver2Tel);
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.label50);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBox_SwVersion
            // 
            resources.ApplyResources(this.textBox_SwVersion, "textBox_SwVersion");
            this.textBox_SwVersion.Name = "textBox_SwVersion";
            this.textBox_SwVersion.ReadOnly = true;
            // 
            // textBoxCarNO
            // 
            resources.ApplyResources(this.textBoxCarNO, "textBoxCarNO");
            this.textBoxCarNO.Name = "textBoxCarNO";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_Swversion
            // 
            this.button_Swversion.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.button_Swversion, "button_Swversion");
            this.button_Swversion.Name = "button_Swversion";
            this.button_Swversion.TabStop = false;
            this.button_Swversion.Click += new System.EventHandler(this.button_Swversion_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.CanvasColor = System.Drawing.Color.AliceBlue;
            this.tabControlPanel4.Controls.Add(this.tabControl1);
            this.tabControlPanel4.Controls.Add(this.textBox_bBreak);
            this.tabControlPanel4.Controls.Add(this.label31);
            this.tabControlPanel4.Controls.Add(this.textBox_bAddress);
            this.tabControlPanel4.Controls.Add(this.label30);
            this.tabControlPanel4.Controls.Add(this.textBox_bCarPrice);
            this.tabControlPanel4.Controls.Add(this.label29);
            this.tabControlPanel4.Controls.Add(this.textBox_bPolicyPrice);
            this.tabControlPanel4.Controls.Add(this.label28);
            this.tabControlPanel4.Controls.Add(this.textBox_bCarNo);
            this.tabControlPanel4.Controls.Add(this.label27);
            this.tabControlPanel4.Controls.Add(this.label26);
            this.tabControlPanel4.Controls.Add(this.label25);
            this.tabControlPanel4.Controls.Add(this.dateTimePicker_bBuyDate);
            this.tabControlPanel4.Controls.Add(this.label24);
            this.tabControlPanel4.Controls.Add(this.dateTimePicker_bOverDate);
            this.tabControlPanel4.Controls.Add(this.label23);
            this.tabControlPanel4.Controls.Add(this.dateTimePicker_bEffectiveDate);
            this.tabControlPanel4.Controls.Add(this.label22);
            this.tabControlPanel4.Controls.Add(this.textBox_bMotorNo);
            this.tabControlPanel4.Controls.Add(this.label19);
            this.tabControlPanel4.Controls.Add(this.textBox_bCarColour);
            this.tabControlPanel4.Controls.Add(this.label18);
            this.tabControlPanel4.Controls.Add(this.textBox_bCarBrand);
            this.tabControlPanel4.Controls.Add(this.label16);
            this.tabControlPanel4.Controls.Add(this.textBox_bTel);
            this.tabControlPanel4.Controls.Add(this.label15);
            this.tabControlPanel4.Controls.Add(this.textBox_bName);
            this.tabControlPanel4.Controls.Add(this.label12);
            this.tabControlPanel4.Controls.Add(this.textBox_bFrameNo);
            this.tabControlPanel4.Controls.Add(this.label14);
            this.tabControlPanel4.Controls.Add(this.textBox_bSCard);
            this.tabControlPanel4.Controls.Add(this.label13);
            this.tabControlPanel4.Controls.Add(this.textBox_bCarType);
            this.tabControlPanel4.Controls.Add(this.textBox_bIdNo);
            this.tabControlPanel4.Controls.Add(this.textBox_bPolicyNo);
            this.tabControlPanel4.Controls.Add(this.label17);
            this.tabControlPanel4.Controls.Add(this.label20);
            this.tabControlPanel4.Controls.Add(this.label21);
            resources.ApplyResources(this.tabControlPanel4, "tabControlPanel4");
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.userControl_UploadPic3);
            this.tabPage1.Controls.Add(this.userControl_UploadPic2);
            this.tabPage1.Controls.Add(this.userControl_UploadPic1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // userControl_UploadPic3
            // 
            resources.ApplyResources(this.userControl_UploadPic3, "userControl_UploadPic3");
            this.userControl_UploadPic3.Name = "userControl_UploadPic3";
            // 
            // userControl_UploadPic2
            // 
            resources.ApplyResources(this.userControl_UploadPic2, "userControl_UploadPic2");
            this.userControl_UploadPic2.Name = "userControl_UploadPic2";
            // 
            // userControl_UploadPic1
            // 
            resources.ApplyResources(this.userControl_UploadPic1, "userControl_UploadPic1");
            this.userControl_UploadPic1.Name = "userControl_UploadPic1";
            this.userControl_UploadPic1.Load += new System.EventHandler(this.userControl_UploadPic1_Load);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.userControl_UploadPic6);
            this.tabPage2.Controls.Add(this.userControl_UploadPic5);
            this.tabPage2.Controls.Add(this.userControl_UploadPic4);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // userControl_UploadPic6
            // 
            resources.ApplyResources(this.userControl_UploadPic6, "userControl_UploadPic6");
            this.userControl_UploadPic6.Name = "userControl_UploadPic6";
            // 
            // userControl_UploadPic5
            // 
            resources.ApplyResources(this.userControl_UploadPic5, "userControl_UploadPic5");
            this.userControl_UploadPic5.Name = "userControl_UploadPic5";
            // 
            // userControl_UploadPic4
            // 
            resources.ApplyResources(this.userControl_UploadPic4, "userControl_UploadPic4");
            this.userControl_UploadPic4.Name = "userControl_UploadPic4";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.userControl_UploadPic9);
            this.tabPage3.Controls.Add(this.userControl_UploadPic8);
            this.tabPage3.Controls.Add(this.userControl_UploadPic7);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // userControl_UploadPic9
            // 
            resources.ApplyResources(this.userControl_UploadPic9, "userControl_UploadPic9");
            this.userControl_UploadPic9.Name = "userControl_UploadPic9";
            // 
            // userControl_UploadPic8
            // 
            resources.ApplyResources(this.userControl_UploadPic8, "userControl_UploadPic8");
            this.userControl_UploadPic8.Name = "userControl_UploadPic8";
            // 
            // userControl_UploadPic7
            // 
            resources.ApplyResources(this.userControl_UploadPic7, "userControl_UploadPic7");
            this.userControl_UploadPic7.Name = "userControl_UploadPic7";
            // 
            // textBox_bBreak
            // 
            resources.ApplyResources(this.textBox_bBreak, "textBox_bBreak");
            this.textBox_bBreak.Name = "textBox_bBreak";
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // textBox_bAddress
            // 
            resources.ApplyResources(this.textBox_bAddress, "textBox_bAddress");
            this.textBox_bAddress.Name = "textBox_bAddress";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // textBox_bCarPrice
            // 
            resources.ApplyResources(this.textBox_bCarPrice, "textBox_bCarPrice");
            this.textBox_bCarPrice.Name = "textBox_bCarPrice";
            this.textBox_bCarPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bPolicyPrice_KeyPress);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Name = "label29";
            // 
            // textBox_bPolicyPrice
            // 
            resources.ApplyResources(this.textBox_bPolicyPrice, "textBox_bPolicyPrice");
            this.textBox_bPolicyPrice.Name = "textBox_bPolicyPrice";
            this.textBox_bPolicyPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bPolicyPrice_KeyPress);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Name = "label28";
            // 
            // textBox_bCarNo
            // 
            resources.ApplyResources(this.textBox_bCarNo, "textBox_bCarNo");
            this.textBox_bCarNo.Name = "textBox_bCarNo";
            // 
            // label27
            // 
            this.label27.AutoEllipsis = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            this.label26.AutoEllipsis = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            this.label25.AutoEllipsis = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // dateTimePicker_bBuyDate
            // 
            resources.ApplyResources(this.dateTimePicker_bBuyDate, "dateTimePicker_bBuyDate");
            this.dateTimePicker_bBuyDate.Name = "dateTimePicker_bBuyDate";
            // 
            // label24
            // 
            this.label24.AutoEllipsis = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // dateTimePicker_bOverDate
            // 
            resources.ApplyResources(this.dateTimePicker_bOverDate, "dateTimePicker_bOverDate");
            this.dateTimePicker_bOverDate.Name = "dateTimePicker_bOverDate";
            // 
            // label23
            // 
            this.label23.AutoEllipsis = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // dateTimePicker_bEffectiveDate
            // 
            resources.ApplyResources(this.dateTimePicker_bEffectiveDate, "dateTimePicker_bEffectiveDate");
            this.dateTimePicker_bEffectiveDate.Name = "dateTimePicker_bEffectiveDate";
            // 
            // label22
            // 
            this.label22.AutoEllipsis = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // textBox_bMotorNo
            // 
            resources.ApplyResources(this.textBox_bMotorNo, "textBox_bMotorNo");
            this.textBox_bMotorNo.Name = "textBox_bMotorNo";
            // 
            // label19
            // 
            this.label19.AutoEllipsis = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textBox_bCarColour
            // 
            resources.ApplyResources(this.textBox_bCarColour, "textBox_bCarColour");
            this.textBox_bCarColour.Name = "textBox_bCarColour";
            // 
            // label18
            // 
            this.label18.AutoEllipsis = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // textBox_bCarBrand
            // 
            resources.ApplyResources(this.textBox_bCarBrand, "textBox_bCarBrand");
            this.textBox_bCarBrand.Name = "textBox_bCarBrand";
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // textBox_bTel
            // 
            resources.ApplyResources(this.textBox_bTel, "textBox_bTel");
            this.textBox_bTel.Name = "textBox_bTel";
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // textBox_bName
            // 
            resources.ApplyResources(this.textBox_bName, "textBox_bName");
            this.textBox_bName.Name = "textBox_bName";
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBox_bFrameNo
            // 
            resources.ApplyResources(this.textBox_bFrameNo, "textBox_bFrameNo");
            this.textBox_bFrameNo.Name = "textBox_bFrameNo";
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textBox_bSCard
            // 
            resources.ApplyResources(this.textBox_bSCard, "textBox_bSCard");
            this.textBox_bSCard.Name = "textBox_bSCard";
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBox_bCarType
            // 
            resources.ApplyResources(this.textBox_bCarType, "textBox_bCarType");
            this.textBox_bCarType.Name = "textBox_bCarType";
            // 
            // textBox_bIdNo
            // 
            resources.ApplyResources(this.textBox_bIdNo, "textBox_bIdNo");
            this.textBox_bIdNo.Name = "textBox_bIdNo";
            // 
            // textBox_bPolicyNo
            // 
            resources.ApplyResources(this.textBox_bPolicyNo, "textBox_bPolicyNo");
            this.textBox_bPolicyNo.Name = "textBox_bPolicyNo";
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label20
            // 
            this.label20.AutoEllipsis = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            resources.ApplyResources(this.tabItem4, "tabItem4");
            // 
            // FormCar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::RalroRa.Properties.Resources.combg;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelTeam);
            this.KeyPreview = true;
            this.Name = "FormCar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCar_FormClosing);
            this.Load += new System.EventHandler(this.FormCar_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormCar_KeyPress);
            this.Controls.SetChildIndex(this.labelTeam, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelTeam;
        private System.Windows.Forms.ComboBox comboBoxRouteway;
        private System.Windows.Forms.ComboBox comboBoxProtocal;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBoxSimNO;
        private System.Windows.Forms.TextBox textBoxMachineNO;
        private System.Windows.Forms.TextBox textBoxMachineType;
        private System.Windows.Forms.TextBox textBoxDriver2Mobile;
        private System.Windows.Forms.TextBox textBoxDriver2Tel;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.DateTimePicker dateTimePicker25;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBoxPWD;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX button2;
        private DevComponents.DotNetBar.ButtonX button1;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.ButtonX button_Swversion;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBoxCarBrand;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.TextBox textBoxInstallPlace;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBoxInstallPerson;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxBusinessPerson;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxCarRemark;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxCarNO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.DateTimePicker dateTimePickerJoinTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerOverServiceTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_CtrlCardID;
        private DevComponents.DotNetBar.ButtonX button_GetCCID;
        private System.Windows.Forms.PictureBox pictureBoxRefresh;
        private System.Windows.Forms.TextBox textBox_model;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_IsInsure;
        private System.Windows.Forms.TextBox textBox_motorNO;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_frameNO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_cardId;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private System.Windows.Forms.TextBox textBox_bBreak;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_bAddress;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox_bCarPrice;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_bPolicyPrice;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox_bCarNo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.DateTimePicker dateTimePicker_bBuyDate;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DateTimePicker dateTimePicker_bOverDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dateTimePicker_bEffectiveDate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_bMotorNo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_bCarColour;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_bCarBrand;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_bTel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_bName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_bFrameNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_bSCard;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_bCarType;
        private System.Windows.Forms.TextBox textBox_bIdNo;
        private System.Windows.Forms.TextBox textBox_bPolicyNo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic3;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic2;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic1;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic6;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic5;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic4;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic9;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic8;
        private RalroRa.BaseControl.UserControl_UploadPic userControl_UploadPic7;
    }
}
