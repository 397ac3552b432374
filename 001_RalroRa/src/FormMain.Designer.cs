namespace RalroRa
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSysSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOnline = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusWatch = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusAlarm = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.carListView = new RalroRa.TeamsMgr.CarsMgrView();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageMonitor = new System.Windows.Forms.TabPage();
            this.splitContainerMonitor = new System.Windows.Forms.SplitContainer();
            this.mapControl = new RalroRa.MapBrowser();
            this.tabControlList = new System.Windows.Forms.TabControl();
            this.tabPageWatch = new System.Windows.Forms.TabPage();
            this.listViewWatch = new System.Windows.Forms.ListView();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.listViewAlarm = new System.Windows.Forms.ListView();
            this.contextMenuAlarm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuFreeAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageStolen = new System.Windows.Forms.TabPage();
            this.listViewStolen = new System.Windows.Forms.ListView();
            this.tabPageOverSvr = new System.Windows.Forms.TabPage();
            this.overSvrListView = new RalroRa.OverServerListView();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.m_historyView = new RalroRa.HistoryView(this);
            this.tabPageStat = new System.Windows.Forms.TabPage();
            this.m_statisticView = new RalroRa.StatisticView();
            this.tabPageOrder = new System.Windows.Forms.TabPage();
            this.m_carOrderView = new RalroRa.CarOrderView();
            this.menuStripMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageMonitor.SuspendLayout();
            this.splitContainerMonitor.Panel1.SuspendLayout();
            this.splitContainerMonitor.Panel2.SuspendLayout();
            this.splitContainerMonitor.SuspendLayout();
            this.tabControlList.SuspendLayout();
            this.tabPageWatch.SuspendLayout();
            this.tabPageAlarm.SuspendLayout();
            this.contextMenuAlarm.SuspendLayout();
            this.tabPageStolen.SuspendLayout();
            this.tabPageOverSvr.SuspendLayout();
            this.tabPageHistory.SuspendLayout();
            this.tabPageStat.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSystem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1024, 24);
            this.menuStripMain.TabIndex = 0;
            // 
            // menuSystem
            // 
            this.menuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSysSet,
            this.menuLog,
            this.menuLogout,
            this.menuExit});
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Size = new System.Drawing.Size(44, 20);
            this.menuSystem.Text = "系统";
            // 
            // menuSysSet
            // 
            this.menuSysSet.Name = "menuSysSet";
            this.menuSysSet.Size = new System.Drawing.Size(124, 22);
            this.menuSysSet.Text = "系统设置";
            this.menuSysSet.Click += new System.EventHandler(this.menuSysSet_Click);
            // 
            // menuLog
            // 
            this.menuLog.Name = "menuLog";
            this.menuLog.Size = new System.Drawing.Size(124, 22);
            this.menuLog.Text = "系统信息";
            this.menuLog.Click += new System.EventHandler(this.menuLog_Click);
            // 
            // menuLogout
            // 
            this.menuLogout.Name = "menuLogout";
            this.menuLogout.Size = new System.Drawing.Size(124, 22);
            this.menuLogout.Text = "注销";
            this.menuLogout.Click += new System.EventHandler(this.menuLogout_Click);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(124, 22);
            this.menuExit.Text = "退出";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusUser,
            this.statusConn,
            this.statusOnline,
            this.statusWatch,
            this.statusAlarm,
            this.statusPos,
            this.statusInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 706);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // status labels
            // 
            this.statusUser.Name = "statusUser";
            this.statusUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusConn.Name = "statusConn";
            this.statusConn.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusOnline.Name = "statusOnline";
            this.statusOnline.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusWatch.Name = "statusWatch";
            this.statusWatch.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusAlarm.Name = "statusAlarm";
            this.statusAlarm.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusPos.Name = "statusPos";
            this.statusPos.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Spring = true;
            this.statusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.carListView);
            this.splitContainerMain.Panel2.Controls.Add(this.tabControlMain);
            this.splitContainerMain.Size = new System.Drawing.Size(1024, 682);
            this.splitContainerMain.SplitterDistance = 280;
            this.splitContainerMain.TabIndex = 1;
            // 
            // carListView
            // 
            this.carListView.AutoSize = false;
            this.carListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.carListView.Location = new System.Drawing.Point(0, 0);
            this.carListView.Name = "carListView";
            this.carListView.Size = new System.Drawing.Size(280, 682);
            this.carListView.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageMonitor);
            this.tabControlMain.Controls.Add(this.tabPageHistory);
            this.tabControlMain.Controls.Add(this.tabPageStat);
            this.tabControlMain.Controls.Add(this.tabPageOrder);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(740, 682);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageMonitor
            // 
            this.tabPageMonitor.Controls.Add(this.splitContainerMonitor);
            this.tabPageMonitor.Name = "tabPageMonitor";
            this.tabPageMonitor.Text = "地图监控";
            this.tabPageMonitor.UseVisualStyleBackColor = true;
            // 
            // splitContainerMonitor
            // 
            this.splitContainerMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMonitor.Name = "splitContainerMonitor";
            this.splitContainerMonitor.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMonitor.Panel1.Controls.Add(this.mapControl);
            this.splitContainerMonitor.Panel2.Controls.Add(this.tabControlList);
            this.splitContainerMonitor.Size = new System.Drawing.Size(732, 656);
            this.splitContainerMonitor.SplitterDistance = 440;
            this.splitContainerMonitor.TabIndex = 0;
            // 
            // mapControl
            // 
            this.mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapControl.Name = "mapControl";
            this.mapControl.TabIndex = 0;
            // 
            // tabControlList
            // 
            this.tabControlList.Controls.Add(this.tabPageWatch);
            this.tabControlList.Controls.Add(this.tabPageAlarm);
            this.tabControlList.Controls.Add(this.tabPageStolen);
            this.tabControlList.Controls.Add(this.tabPageOverSvr);
            this.tabControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlList.Name = "tabControlList";
            this.tabControlList.SelectedIndex = 0;
            this.tabControlList.TabIndex = 0;
            // 
            // tabPageWatch
            // 
            this.tabPageWatch.Controls.Add(this.listViewWatch);
            this.tabPageWatch.Name = "tabPageWatch";
            this.tabPageWatch.Text = "监控列表";
            this.tabPageWatch.UseVisualStyleBackColor = true;
            // 
            // listViewWatch
            // 
            this.listViewWatch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "车牌号", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "车队", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "时间", Width = 140 },
            new System.Windows.Forms.ColumnHeader() { Text = "速度", Width = 50 },
            new System.Windows.Forms.ColumnHeader() { Text = "经纬度", Width = 160 },
            new System.Windows.Forms.ColumnHeader() { Text = "状态", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "报警", Width = 100 }});
            this.listViewWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewWatch.FullRowSelect = true;
            this.listViewWatch.GridLines = true;
            this.listViewWatch.HideSelection = false;
            this.listViewWatch.Name = "listViewWatch";
            this.listViewWatch.View = System.Windows.Forms.View.Details;
            this.listViewWatch.DoubleClick += new System.EventHandler(this.listViewWatch_DoubleClick);
            // 
            // tabPageAlarm
            // 
            this.tabPageAlarm.Controls.Add(this.listViewAlarm);
            this.tabPageAlarm.Name = "tabPageAlarm";
            this.tabPageAlarm.Text = "报警信息";
            this.tabPageAlarm.UseVisualStyleBackColor = true;
            // 
            // listViewAlarm
            // 
            this.listViewAlarm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "车牌号", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "车队", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "时间", Width = 140 },
            new System.Windows.Forms.ColumnHeader() { Text = "报警", Width = 160 },
            new System.Windows.Forms.ColumnHeader() { Text = "经纬度", Width = 160 }});
            this.listViewAlarm.ContextMenuStrip = this.contextMenuAlarm;
            this.listViewAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAlarm.FullRowSelect = true;
            this.listViewAlarm.GridLines = true;
            this.listViewAlarm.HideSelection = false;
            this.listViewAlarm.Name = "listViewAlarm";
            this.listViewAlarm.View = System.Windows.Forms.View.Details;
            // 
            // contextMenuAlarm
            // 
            this.contextMenuAlarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFreeAlarm});
            this.contextMenuAlarm.Name = "contextMenuAlarm";
            // 
            // menuFreeAlarm
            // 
            this.menuFreeAlarm.Name = "menuFreeAlarm";
            this.menuFreeAlarm.Text = "解除报警";
            this.menuFreeAlarm.Click += new System.EventHandler(this.menuFreeAlarm_Click);
            // 
            // tabPageStolen
            // 
            this.tabPageStolen.Controls.Add(this.listViewStolen);
            this.tabPageStolen.Name = "tabPageStolen";
            this.tabPageStolen.Text = "失窃车辆";
            this.tabPageStolen.UseVisualStyleBackColor = true;
            // 
            // listViewStolen
            // 
            this.listViewStolen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "车牌号", Width = 100 },
            new System.Windows.Forms.ColumnHeader() { Text = "失窃时间", Width = 140 },
            new System.Windows.Forms.ColumnHeader() { Text = "接警人", Width = 80 },
            new System.Windows.Forms.ColumnHeader() { Text = "处理人", Width = 80 },
            new System.Windows.Forms.ColumnHeader() { Text = "描述", Width = 200 }});
            this.listViewStolen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStolen.FullRowSelect = true;
            this.listViewStolen.GridLines = true;
            this.listViewStolen.Name = "listViewStolen";
            this.listViewStolen.View = System.Windows.Forms.View.Details;
            // 
            // tabPageOverSvr
            // 
            this.tabPageOverSvr.Controls.Add(this.overSvrListView);
            this.tabPageOverSvr.Name = "tabPageOverSvr";
            this.tabPageOverSvr.Text = "服务到期";
            this.tabPageOverSvr.UseVisualStyleBackColor = true;
            // 
            // overSvrListView
            // 
            this.overSvrListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overSvrListView.Name = "overSvrListView";
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.Controls.Add(this.m_historyView);
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.Text = "历史轨迹";
            this.tabPageHistory.UseVisualStyleBackColor = true;
            // 
            // m_historyView
            // 
            this.m_historyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_historyView.Name = "m_historyView";
            // 
            // tabPageStat
            // 
            this.tabPageStat.Controls.Add(this.m_statisticView);
            this.tabPageStat.Name = "tabPageStat";
            this.tabPageStat.Text = "数据统计";
            this.tabPageStat.UseVisualStyleBackColor = true;
            // 
            // m_statisticView
            // 
            this.m_statisticView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_statisticView.Name = "m_statisticView";
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.Controls.Add(this.m_carOrderView);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Text = "指令下发";
            this.tabPageOrder.UseVisualStyleBackColor = true;
            // 
            // m_carOrderView
            // 
            this.m_carOrderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_carOrderView.Name = "m_carOrderView";
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(1280, 768);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定位监控";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageMonitor.ResumeLayout(false);
            this.splitContainerMonitor.Panel1.ResumeLayout(false);
            this.splitContainerMonitor.Panel2.ResumeLayout(false);
            this.splitContainerMonitor.ResumeLayout(false);
            this.tabControlList.ResumeLayout(false);
            this.tabPageWatch.ResumeLayout(false);
            this.tabPageAlarm.ResumeLayout(false);
            this.contextMenuAlarm.ResumeLayout(false);
            this.tabPageStolen.ResumeLayout(false);
            this.tabPageOverSvr.ResumeLayout(false);
            this.tabPageHistory.ResumeLayout(false);
            this.tabPageStat.ResumeLayout(false);
            this.tabPageOrder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.ToolStripMenuItem menuSysSet;
        private System.Windows.Forms.ToolStripMenuItem menuLog;
        private System.Windows.Forms.ToolStripMenuItem menuLogout;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusUser;
        private System.Windows.Forms.ToolStripStatusLabel statusConn;
        private System.Windows.Forms.ToolStripStatusLabel statusOnline;
        private System.Windows.Forms.ToolStripStatusLabel statusWatch;
        private System.Windows.Forms.ToolStripStatusLabel statusAlarm;
        private System.Windows.Forms.ToolStripStatusLabel statusPos;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        public RalroRa.TeamsMgr.CarsMgrView carListView;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageMonitor;
        private System.Windows.Forms.SplitContainer splitContainerMonitor;
        public RalroRa.MapBrowser mapControl;
        private System.Windows.Forms.TabControl tabControlList;
        private System.Windows.Forms.TabPage tabPageWatch;
        private System.Windows.Forms.ListView listViewWatch;
        private System.Windows.Forms.TabPage tabPageAlarm;
        private System.Windows.Forms.ListView listViewAlarm;
        private System.Windows.Forms.ContextMenuStrip contextMenuAlarm;
        private System.Windows.Forms.ToolStripMenuItem menuFreeAlarm;
        private System.Windows.Forms.TabPage tabPageStolen;
        private System.Windows.Forms.ListView listViewStolen;
        private System.Windows.Forms.TabPage tabPageOverSvr;
        public RalroRa.OverServerListView overSvrListView;
        private System.Windows.Forms.TabPage tabPageHistory;
        public RalroRa.HistoryView m_historyView;
        private System.Windows.Forms.TabPage tabPageStat;
        public RalroRa.StatisticView m_statisticView;
        private System.Windows.Forms.TabPage tabPageOrder;
        public RalroRa.CarOrderView m_carOrderView;
    }
}
