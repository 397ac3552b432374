namespace RalroRa
{
    partial class StatisticView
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sideBar1 = new DevComponents.DotNetBar.SideBar();
            this.sideBarPanelItem1 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.btnPreview = new DevComponents.DotNetBar.ButtonItem();
            this.btnMileage = new DevComponents.DotNetBar.ButtonItem();
            this.btnOffline = new DevComponents.DotNetBar.ButtonItem();
            this.btnSpeed = new DevComponents.DotNetBar.ButtonItem();
            this.btnAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem2 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.btnQueryOffline = new DevComponents.DotNetBar.ButtonItem();
            this.btnOnline = new DevComponents.DotNetBar.ButtonItem();
            this.btnOnService = new DevComponents.DotNetBar.ButtonItem();
            this.btnFactory = new DevComponents.DotNetBar.ButtonItem();
            this.sideBarPanelItem3 = new DevComponents.DotNetBar.SideBarPanelItem();
            this.btnOperator = new DevComponents.DotNetBar.ButtonItem();
            this.btnOrder = new DevComponents.DotNetBar.ButtonItem();
            this.btnVersion = new DevComponents.DotNetBar.ButtonItem();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(167, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(454, 405);
            this.panel2.TabIndex = 48;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.sideBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(162, 405);
            this.panel1.TabIndex = 47;
            // 
            // sideBar1
            // 
            this.sideBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.sideBar1.AllowUserCustomize = false;
            this.sideBar1.Appearance = DevComponents.DotNetBar.eSideBarAppearance.Flat;
            this.sideBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.sideBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBar1.ExpandedPanel = null;
            this.sideBar1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.sideBar1.Location = new System.Drawing.Point(0, 0);
            this.sideBar1.Name = "sideBar1";
            this.sideBar1.Panels.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sideBarPanelItem1,
            this.sideBarPanelItem2,
            this.sideBarPanelItem3});
            this.sideBar1.Size = new System.Drawing.Size(160, 403);
            this.sideBar1.TabIndex = 1;
            this.sideBar1.Text = "sideBar1";
            // 
            // sideBarPanelItem1
            // 
            this.sideBarPanelItem1.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(232, 232, 232);
            this.sideBarPanelItem1.BackgroundStyle.BackColor2.Color = System.Drawing.Color.White;
            this.sideBarPanelItem1.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem1.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem1.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem1.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem1.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem1.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem1.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(200, 220, 248);
            this.sideBarPanelItem1.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(94, 137, 207);
            this.sideBarPanelItem1.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem1.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem1.HeaderSideStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.sideBarPanelItem1.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem1.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem1.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem1.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem1.HeaderStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.sideBarPanelItem1.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem1.HeaderStyle.ForeColor.Color = System.Drawing.Color.FromArgb(0, 51, 102);
            this.sideBarPanelItem1.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem1.HotFontBold = true;
            this.sideBarPanelItem1.HotFontUnderline = true;
            this.sideBarPanelItem1.Name = "sideBarPanelItem1";
            this.sideBarPanelItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPreview,
            this.btnMileage,
            this.btnOffline,
            this.btnSpeed,
            this.btnAlarm});
            this.sideBarPanelItem1.Text = "运行统计";
            // 
            // btnPreview
            // 
            this.btnPreview.AutoCheckOnClick = true;
            this.btnPreview.AutoCollapseOnClick = false;
            this.btnPreview.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPreview.ColorTable = (DevComponents.DotNetBar.eButtonColor)1;
            this.btnPreview.ImagePaddingHorizontal = 0;
            this.btnPreview.ImagePaddingVertical = 13;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.OptionGroup = "statGroup1";
            this.btnPreview.PopupAnimation = (DevComponents.DotNetBar.ePopupAnimation)2;
            this.btnPreview.SplitButton = true;
            this.btnPreview.Text = "统计总览";
            this.btnPreview.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnMileage
            // 
            this.btnMileage.AutoCheckOnClick = true;
            this.btnMileage.AutoCollapseOnClick = false;
            this.btnMileage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMileage.ColorTable = (DevComponents.DotNetBar.eButtonColor)1;
            this.btnMileage.ImagePaddingHorizontal = 0;
            this.btnMileage.ImagePaddingVertical = 13;
            this.btnMileage.Name = "btnMileage";
            this.btnMileage.OptionGroup = "statGroup1";
            this.btnMileage.PopupAnimation = (DevComponents.DotNetBar.ePopupAnimation)2;
            this.btnMileage.SplitButton = true;
            this.btnMileage.Text = "里程统计";
            this.btnMileage.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.AutoCheckOnClick = true;
            this.btnOffline.AutoCollapseOnClick = false;
            this.btnOffline.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOffline.ColorTable = (DevComponents.DotNetBar.eButtonColor)1;
            this.btnOffline.ImagePaddingHorizontal = 0;
            this.btnOffline.ImagePaddingVertical = 13;
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.OptionGroup = "statGroup1";
            this.btnOffline.PopupAnimation = (DevComponents.DotNetBar.ePopupAnimation)2;
            this.btnOffline.SplitButton = true;
            this.btnOffline.Text = "离线统计";
            this.btnOffline.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnSpeed
            // 
            this.btnSpeed.AutoCheckOnClick = true;
            this.btnSpeed.AutoCollapseOnClick = false;
            this.btnSpeed.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSpeed.ColorTable = (DevComponents.DotNetBar.eButtonColor)1;
            this.btnSpeed.ImagePaddingHorizontal = 0;
            this.btnSpeed.ImagePaddingVertical = 13;
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.OptionGroup = "statGroup1";
            this.btnSpeed.PopupAnimation = (DevComponents.DotNetBar.ePopupAnimation)2;
            this.btnSpeed.SplitButton = true;
            this.btnSpeed.Text = "超速统计";
            this.btnSpeed.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnAlarm
            // 
            this.btnAlarm.AutoCheckOnClick = true;
            this.btnAlarm.AutoCollapseOnClick = false;
            this.btnAlarm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlarm.ColorTable = (DevComponents.DotNetBar.eButtonColor)1;
            this.btnAlarm.ImagePaddingHorizontal = 0;
            this.btnAlarm.ImagePaddingVertical = 13;
            this.btnAlarm.Name = "btnAlarm";
            this.btnAlarm.OptionGroup = "statGroup1";
            this.btnAlarm.PopupAnimation = (DevComponents.DotNetBar.ePopupAnimation)2;
            this.btnAlarm.SplitButton = true;
            this.btnAlarm.Text = "报警统计";
            this.btnAlarm.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // sideBarPanelItem2
            // 
            this.sideBarPanelItem2.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(232, 232, 232);
            this.sideBarPanelItem2.BackgroundStyle.BackColor2.Color = System.Drawing.Color.White;
            this.sideBarPanelItem2.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem2.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem2.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem2.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem2.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem2.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem2.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem2.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem2.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(200, 220, 248);
            this.sideBarPanelItem2.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(94, 137, 207);
            this.sideBarPanelItem2.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem2.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem2.HeaderSideStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.sideBarPanelItem2.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem2.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem2.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem2.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem2.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem2.HeaderStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.sideBarPanelItem2.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem2.HeaderStyle.ForeColor.Color = System.Drawing.Color.FromArgb(0, 51, 102);
            this.sideBarPanelItem2.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem2.Name = "sideBarPanelItem2";
            this.sideBarPanelItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnQueryOffline,
            this.btnOnline,
            this.btnOnService,
            this.btnFactory});
            this.sideBarPanelItem2.Text = "状态统计";
            // 
            // btnQueryOffline
            // 
            this.btnQueryOffline.AutoCheckOnClick = true;
            this.btnQueryOffline.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnQueryOffline.ImagePaddingHorizontal = 0;
            this.btnQueryOffline.ImagePaddingVertical = 13;
            this.btnQueryOffline.ImagePosition = (DevComponents.DotNetBar.eImagePosition)1;
            this.btnQueryOffline.Name = "btnQueryOffline";
            this.btnQueryOffline.OptionGroup = "statGroup2";
            this.btnQueryOffline.Text = "离线终端查询";
            this.btnQueryOffline.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnOnline
            // 
            this.btnOnline.AutoCheckOnClick = true;
            this.btnOnline.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOnline.ImagePaddingHorizontal = 0;
            this.btnOnline.ImagePaddingVertical = 13;
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.OptionGroup = "statGroup2";
            this.btnOnline.Text = "在线状态统计";
            this.btnOnline.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnOnService
            // 
            this.btnOnService.AutoCheckOnClick = true;
            this.btnOnService.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOnService.ImagePaddingHorizontal = 0;
            this.btnOnService.ImagePaddingVertical = 13;
            this.btnOnService.Name = "btnOnService";
            this.btnOnService.OptionGroup = "statGroup2";
            this.btnOnService.Text = "在网状态统计";
            this.btnOnService.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnFactory
            // 
            this.btnFactory.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFactory.ImagePaddingHorizontal = 0;
            this.btnFactory.ImagePaddingVertical = 11;
            this.btnFactory.Name = "btnFactory";
            this.btnFactory.Text = "厂家在线情况";
            this.btnFactory.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // sideBarPanelItem3
            // 
            this.sideBarPanelItem3.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(232, 232, 232);
            this.sideBarPanelItem3.BackgroundStyle.BackColor2.Color = System.Drawing.Color.White;
            this.sideBarPanelItem3.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem3.BackgroundStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem3.HeaderHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem3.HeaderHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem3.HeaderHotStyle.GradientAngle = 90;
            this.sideBarPanelItem3.HeaderSideHotStyle.BackColor1.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem3.HeaderSideHotStyle.BackColor2.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem3.HeaderSideHotStyle.GradientAngle = 90;
            this.sideBarPanelItem3.HeaderSideStyle.BackColor1.Color = System.Drawing.Color.FromArgb(200, 220, 248);
            this.sideBarPanelItem3.HeaderSideStyle.BackColor2.Color = System.Drawing.Color.FromArgb(94, 137, 207);
            this.sideBarPanelItem3.HeaderSideStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem3.HeaderSideStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem3.HeaderSideStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.sideBarPanelItem3.HeaderSideStyle.GradientAngle = 90;
            this.sideBarPanelItem3.HeaderStyle.BackColor1.Color = System.Drawing.Color.FromArgb(221, 236, 254);
            this.sideBarPanelItem3.HeaderStyle.BackColor2.Color = System.Drawing.Color.FromArgb(133, 171, 228);
            this.sideBarPanelItem3.HeaderStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.sideBarPanelItem3.HeaderStyle.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.sideBarPanelItem3.HeaderStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.sideBarPanelItem3.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.sideBarPanelItem3.HeaderStyle.ForeColor.Color = System.Drawing.Color.FromArgb(0, 51, 102);
            this.sideBarPanelItem3.HeaderStyle.GradientAngle = 90;
            this.sideBarPanelItem3.Name = "sideBarPanelItem3";
            this.sideBarPanelItem3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOperator,
            this.btnOrder,
            this.btnVersion});
            this.sideBarPanelItem3.Text = "管理统计";
            // 
            // btnOperator
            // 
            this.btnOperator.AutoCheckOnClick = true;
            this.btnOperator.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOperator.ImagePaddingHorizontal = 0;
            this.btnOperator.ImagePaddingVertical = 13;
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.OptionGroup = "statGroup3";
            this.btnOperator.Text = "用户操作记录";
            this.btnOperator.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.AutoCheckOnClick = true;
            this.btnOrder.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOrder.ImagePaddingHorizontal = 0;
            this.btnOrder.ImagePaddingVertical = 13;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.OptionGroup = "statGroup3";
            this.btnOrder.Text = "指令下发记录";
            this.btnOrder.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // btnVersion
            // 
            this.btnVersion.AutoCheckOnClick = true;
            this.btnVersion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVersion.ImagePaddingHorizontal = 0;
            this.btnVersion.ImagePaddingVertical = 13;
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.OptionGroup = "statGroup3";
            this.btnVersion.Text = "软件版本查询";
            this.btnVersion.Click += new System.EventHandler(this.buttonItem_Click);
            // 
            // StatisticView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "StatisticView";
            this.Size = new System.Drawing.Size(621, 405);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.SideBar sideBar1;
        private DevComponents.DotNetBar.SideBarPanelItem sideBarPanelItem2;
        private DevComponents.DotNetBar.SideBarPanelItem sideBarPanelItem3;
        private DevComponents.DotNetBar.ButtonItem btnQueryOffline;
        private DevComponents.DotNetBar.ButtonItem btnOnline;
        private DevComponents.DotNetBar.ButtonItem btnOperator;
        private DevComponents.DotNetBar.ButtonItem btnOrder;
        private DevComponents.DotNetBar.ButtonItem btnVersion;
        private DevComponents.DotNetBar.ButtonItem btnOnService;
        private DevComponents.DotNetBar.ButtonItem btnFactory;
        private DevComponents.DotNetBar.SideBarPanelItem sideBarPanelItem1;
        private DevComponents.DotNetBar.ButtonItem btnPreview;
        private DevComponents.DotNetBar.ButtonItem btnMileage;
        private DevComponents.DotNetBar.ButtonItem btnOffline;
        private DevComponents.DotNetBar.ButtonItem btnSpeed;
        private DevComponents.DotNetBar.ButtonItem btnAlarm;
    }
}
