namespace RalroRa.TeamsMgr
{
    partial class CarsMgrView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarsMgrView));
            this.treeViewTeams = new System.Windows.Forms.TreeView();
            this.contextMenuStripTeam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTeamModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeamServiceMgr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTeamMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeamDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSearchHisRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTeamAddTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeamAddCar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSync = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCarsBat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatAddCars = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatMoveCars = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatOutputSubTeams = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemButtonChange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPosMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLockKeyPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLocalRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTeam = new System.Windows.Forms.ImageList(this.components);
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSearchObj = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxExKey = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonQueryCar = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCloudQuery = new DevComponents.DotNetBar.ButtonX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainerResultAndList = new System.Windows.Forms.SplitContainer();
            this.listViewResult = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelTreeStatus = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.labelTeamTreeStatus = new System.Windows.Forms.Label();
            this.contextMenuStripCar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLocate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHisTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMileage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAround = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCarHisRangeSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemYXTJ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_T11AccOn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSmsCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCarMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRenewals = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeadline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemJoinTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStolened = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLockRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnlockRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHisRouteAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCarRefress = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCarLocalRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCellidSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.timerKeySearch = new System.Windows.Forms.Timer(this.components);
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStripTeam.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainerResultAndList.Panel1.SuspendLayout();
            this.splitContainerResultAndList.Panel2.SuspendLayout();
            this.splitContainerResultAndList.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelTreeStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStripCar.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewTeams
            // 
            this.treeViewTeams.AllowDrop = true;
            this.treeViewTeams.BackColor = System.Drawing.Color.White;
            this.treeViewTeams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewTeams.CheckBoxes = true;
            this.treeViewTeams.ContextMenuStrip = this.contextMenuStripTeam;
            this.treeViewTeams.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeViewTeams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTeams.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewTeams.ForeColor = System.Drawing.Color.Black;
            this.treeViewTeams.FullRowSelect = true;
            this.treeViewTeams.HideSelection = false;
            this.treeViewTeams.ImageIndex = 0;
            this.treeViewTeams.ImageList = this.imageListTeam;
            this.treeViewTeams.ItemHeight = 18;
            this.treeViewTeams.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.treeViewTeams.Location = new System.Drawing.Point(0, 0);
            this.treeViewTeams.Name = "treeViewTeams";
            this.treeViewTeams.SelectedImageIndex = 0;
            this.treeViewTeams.ShowNodeToolTips = true;
            this.treeViewTeams.Size = new System.Drawing.Size(516, 371);
            this.treeViewTeams.TabIndex = 23;
            this.treeViewTeams.Visible = false;
            this.treeViewTeams.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTeams_AfterCheck);
            this.treeViewTeams.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTeams_AfterExpand);
            this.treeViewTeams.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTeams_NodeMouseDoubleClick);
            this.treeViewTeams.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewTeams_MouseDown);
            this.treeViewTeams.MouseLeave += new System.EventHandler(this.treeViewTeams_MouseLeave);
            // 
            // contextMenuStripTeam
            // 
            this.contextMenuStripTeam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTeamModify,
            this.toolStripMenuItemTeamServiceMgr,
            this.toolStripSeparator7,
            this.toolStripMenuItemTeamMove,
            this.toolStripMenuItemTeamDel,
            this.toolStripSeparator5,
            this.toolStripMenuItem1,
            this.toolStripMenuItemSearchHisRegion,
            this.toolStripSeparator3,
            this.toolStripMenuItemTeamAddTeam,
            this.toolStripMenuItemTeamAddCar,
            this.toolStripMenuItemSync,
            this.toolStripMenuItemCarsBat,
            this.toolStripMenuItemRegion,
            this.ToolStripMenuItemPosMap,
            this.toolStripSeparator9,
            this.toolStripMenuItem3,
            this.toolStripSeparator6,
            this.toolStripMenuRefresh,
            this.toolStripMenuItemLocalRefresh});
            this.contextMenuStripTeam.Name = "contextMenuStripTeam";
            this.contextMenuStripTeam.Size = new System.Drawing.Size(173, 364);
            // 
            // toolStripMenuItemTeamModify
            // 
            this.toolStripMenuItemTeamModify.Name = "toolStripMenuItemTeamModify";
            this.toolStripMenuItemTeamModify.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTeamModify.Text = "修改信息";
            this.toolStripMenuItemTeamModify.Click += new System.EventHandler(this.toolStripMenuItemTeamModify_Click);
            // 
            // toolStripMenuItemTeamServiceMgr
            // 
            this.toolStripMenuItemTeamServiceMgr.Name = "toolStripMenuItemTeamServiceMgr";
            this.toolStripMenuItemTeamServiceMgr.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTeamServiceMgr.Text = "余额管理";
            this.toolStripMenuItemTeamServiceMgr.Click += new System.EventHandler(this.toolStripMenuItemTeamServiceMgr_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItemTeamMove
            // 
            this.toolStripMenuItemTeamMove.Name = "toolStripMenuItemTeamMove";
            this.toolStripMenuItemTeamMove.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTeamMove.Text = "划拨";
            this.toolStripMenuItemTeamMove.Click += new System.EventHandler(this.toolStripMenuItemTeamMove_Click);
            // 
            // toolStripMenuItemTeamDel
            // 
            this.toolStripMenuItemTeamDel.Name = "toolStripMenuItemTeamDel";
            this.toolStripMenuItemTeamDel.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTeamDel.Text = "删除";
            this.toolStripMenuItemTeamDel.Click += new System.EventHandler(this.toolStripMenuItemTeamDel_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOrderSelected,
            this.toolStripMenuItemOrderAll});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem1.Text = "群发指令";
            // 
            // toolStripMenuItemOrderSelected
            // 
            this.toolStripMenuItemOrderSelected.Name = "toolStripMenuItemOrderSelected";
            this.toolStripMenuItemOrderSelected.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemOrderSelected.Text = "已选车辆";
            this.toolStripMenuItemOrderSelected.Click += new System.EventHandler(this.ToolStripMenuItemOrderSelected_Click);
            // 
            // toolStripMenuItemOrderAll
            // 
            this.toolStripMenuItemOrderAll.Name = "toolStripMenuItemOrderAll";
            this.toolStripMenuItemOrderAll.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemOrderAll.Text = "所有车辆";
            this.toolStripMenuItemOrderAll.Click += new System.EventHandler(this.ToolStripMenuItemOrderAll_Click);
            // 
            // toolStripMenuItemSearchHisRegion
            // 
            this.toolStripMenuItemSearchHisRegion.Name = "toolStripMenuItemSearchHisRegion";
            this.toolStripMenuItemSearchHisRegion.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemSearchHisRegion.Text = "搜索历史区域";
            this.toolStripMenuItemSearchHisRegion.Click += new System.EventHandler(this.toolStripMenuItemSearchHisRegion_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItemTeamAddTeam
            // 
            this.toolStripMenuItemTeamAddTeam.Name = "toolStripMenuItemTeamAddTeam";
            this.toolStripMenuItemTeamAddTeam.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTeamAddTeam.Text = "添加分组";
            this.toolStripMenuItemTeamAddTeam.Click += new System.EventHandler(this.toolStripMenuItemTeamAddTeam_Click);
            // 
            // toolStripMenuItemTeamAddCar
            // 
            this.toolStripMenuItemTeamAddCar.Name = "toolStripMenuItemTeamAddCar";
            this.toolStripMenuItemTeamAddCar.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTeamAddCar.Text = "添加GPS";
            this.toolStripMenuItemTeamAddCar.Click += new System.EventHandler(this.toolStripMenuItemTeamAddCar_Click);
            // 
            // toolStripMenuItemSync
            // 
            this.toolStripMenuItemSync.Name = "toolStripMenuItemSync";
            this.toolStripMenuItemSync.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemSync.Text = "同步参数";
            this.toolStripMenuItemSync.Click += new System.EventHandler(this.toolStripMenuItemSync_Click);
            // 
            // toolStripMenuItemCarsBat
            // 
            this.toolStripMenuItemCarsBat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBatAddCars,
            this.toolStripMenuItemBatMoveCars,
            this.toolStripMenuItemBatOutput,
            this.toolStripMenuItemBatOutputSubTeams,
            this.ToolStripMenuItemButtonChange});
            this.toolStripMenuItemCarsBat.Name = "toolStripMenuItemCarsBat";
            this.toolStripMenuItemCarsBat.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemCarsBat.Text = "批量操作";
            // 
            // toolStripMenuItemBatAddCars
            // 
            this.toolStripMenuItemBatAddCars.Name = "toolStripMenuItemBatAddCars";
            this.toolStripMenuItemBatAddCars.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemBatAddCars.Text = "批量添加";
            this.toolStripMenuItemBatAddCars.Click += new System.EventHandler(this.ToolStripMenuItemBatAddCars_Click);
            // 
            // toolStripMenuItemBatMoveCars
            // 
            this.toolStripMenuItemBatMoveCars.Name = "toolStripMenuItemBatMoveCars";
            this.toolStripMenuItemBatMoveCars.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemBatMoveCars.Text = "批量划拨";
            this.toolStripMenuItemBatMoveCars.Click += new System.EventHandler(this.ToolStripMenuItemBatMoveCars_Click);
            // 
            // toolStripMenuItemBatOutput
            // 
            this.toolStripMenuItemBatOutput.Name = "toolStripMenuItemBatOutput";
            this.toolStripMenuItemBatOutput.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemBatOutput.Text = "批量导出";
            this.toolStripMenuItemBatOutput.Click += new System.EventHandler(this.ToolStripMenuItemBatOutput_Click);
            // 
            // toolStripMenuItemBatOutputSubTeams
            // 
            this.toolStripMenuItemBatOutputSubTeams.Name = "toolStripMenuItemBatOutputSubTeams";
            this.toolStripMenuItemBatOutputSubTeams.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemBatOutputSubTeams.Text = "导出下级分组";
            this.toolStripMenuItemBatOutputSubTeams.Click += new System.EventHandler(this.toolStripMenuItemBatOutputSubTeams_Click);
            // 
            // ToolStripMenuItemButtonChange
            // 
            this.ToolStripMenuItemButtonChange.Name = "ToolStripMenuItemButtonChange";
            this.ToolStripMenuItemButtonChange.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemButtonChange.Text = "批量修改";
            this.ToolStripMenuItemButtonChange.Click += new System.EventHandler(this.ToolStripMenuItemButtonChange_Click);
            // 
            // toolStripMenuItemRegion
            // 
            this.toolStripMenuItemRegion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddRegion,
            this.toolStripMenuItemDeleteRegion,
            this.toolStripMenuItemShowRegion});
            this.toolStripMenuItemRegion.Name = "toolStripMenuItemRegion";
            this.toolStripMenuItemRegion.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemRegion.Text = "所属区域";
            // 
            // toolStripMenuItemAddRegion
            // 
            this.toolStripMenuItemAddRegion.Name = "toolStripMenuItemAddRegion";
            this.toolStripMenuItemAddRegion.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemAddRegion.Text = "添加";
            this.toolStripMenuItemAddRegion.Click += new System.EventHandler(this.toolStripMenuItemAddRegion_Click);
            // 
            // toolStripMenuItemDeleteRegion
            // 
            this.toolStripMenuItemDeleteRegion.Name = "toolStripMenuItemDeleteRegion";
            this.toolStripMenuItemDeleteRegion.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemDeleteRegion.Text = "删除";
            this.toolStripMenuItemDeleteRegion.Click += new System.EventHandler(this.toolStripMenuItemDeleteRegion_Click);
            // 
            // toolStripMenuItemShowRegion
            // 
            this.toolStripMenuItemShowRegion.Name = "toolStripMenuItemShowRegion";
            this.toolStripMenuItemShowRegion.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemShowRegion.Text = "显示";
            this.toolStripMenuItemShowRegion.Click += new System.EventHandler(this.toolStripMenuItemShowRegion_Click);
            // 
            // ToolStripMenuItemPosMap
            // 
            this.ToolStripMenuItemPosMap.Name = "ToolStripMenuItemPosMap";
            this.ToolStripMenuItemPosMap.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemPosMap.Text = "地图位置";
            this.ToolStripMenuItemPosMap.Click += new System.EventHandler(this.ToolStripMenuItemPosMap_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLockKeyPoints});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem3.Text = "行程监控";
            // 
            // toolStripMenuItemLockKeyPoints
            // 
            this.toolStripMenuItemLockKeyPoints.Name = "toolStripMenuItemLockKeyPoints";
            this.toolStripMenuItemLockKeyPoints.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemLockKeyPoints.Text = "关联关键点";
            this.toolStripMenuItemLockKeyPoints.Click += new System.EventHandler(this.toolStripMenuItemLockKeyPoints_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuRefresh
            // 
            this.toolStripMenuRefresh.Name = "toolStripMenuRefresh";
            this.toolStripMenuRefresh.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuRefresh.Text = "重新下载车辆列表";
            this.toolStripMenuRefresh.Click += new System.EventHandler(this.ToolStripMenuRefresh_Click);
            // 
            // toolStripMenuItemLocalRefresh
            // 
            this.toolStripMenuItemLocalRefresh.Name = "toolStripMenuItemLocalRefresh";
            this.toolStripMenuItemLocalRefresh.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemLocalRefresh.Text = "刷新车辆列表";
            this.toolStripMenuItemLocalRefresh.Click += new System.EventHandler(this.ToolStripMenuItemLocalRefresh_Click);
            // 
            // imageListTeam
            // 
            this.imageListTeam.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTeam.ImageStream")));
            this.imageListTeam.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTeam.Images.SetKeyName(0, "user.bmp");
            this.imageListTeam.Images.SetKeyName(1, "team.bmp");
            this.imageListTeam.Images.SetKeyName(2, "monitor_0.gif");
            this.imageListTeam.Images.SetKeyName(3, "monitor_1.gif");
            this.imageListTeam.Images.SetKeyName(4, "teamTmp.bmp");
            this.imageListTeam.Images.SetKeyName(5, "uninstall.png");
            this.imageListTeam.Images.SetKeyName(6, "teamS.bmp");
            this.imageListTeam.Images.SetKeyName(7, "teamA.bmp");
            this.imageListTeam.Images.SetKeyName(8, "teamAS.bmp");
            this.imageListTeam.Images.SetKeyName(9, "monitor_2.gif");
            this.imageListTeam.Images.SetKeyName(10, "man_0.gif");
            this.imageListTeam.Images.SetKeyName(11, "man_1.gif");
            this.imageListTeam.Images.SetKeyName(12, "man_2.gif");
            this.imageListTeam.Images.SetKeyName(13, "moto_0.png");
            this.imageListTeam.Images.SetKeyName(14, "moto_1.png");
            this.imageListTeam.Images.SetKeyName(15, "moto_2.png");
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Black;
            this.radioButton2.Location = new System.Drawing.Point(121, 7);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 29;
            this.radioButton2.Text = "分组";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButtonSearchObj
            // 
            this.radioButtonSearchObj.AutoSize = true;
            this.radioButtonSearchObj.Checked = true;
            this.radioButtonSearchObj.ForeColor = System.Drawing.Color.Black;
            this.radioButtonSearchObj.Location = new System.Drawing.Point(68, 7);
            this.radioButtonSearchObj.Name = "radioButtonSearchObj";
            this.radioButtonSearchObj.Size = new System.Drawing.Size(41, 16);
            this.radioButtonSearchObj.TabIndex = 28;
            this.radioButtonSearchObj.TabStop = true;
            this.radioButtonSearchObj.Text = "GPS";
            this.radioButtonSearchObj.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "搜索目标:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "关键字:";
            // 
            // comboBoxExKey
            // 
            this.comboBoxExKey.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxExKey.DisplayMember = "Text";
            this.comboBoxExKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExKey.FormattingEnabled = true;
            this.comboBoxExKey.ItemHeight = 14;
            this.comboBoxExKey.Location = new System.Drawing.Point(56, 30);
            this.comboBoxExKey.MaxDropDownItems = 10;
            this.comboBoxExKey.Name = "comboBoxExKey";
            this.comboBoxExKey.Size = new System.Drawing.Size(140, 20);
            this.comboBoxExKey.TabIndex = 24;
            this.comboBoxExKey.TextChanged += new System.EventHandler(this.comboBoxExKey_TextChanged);
            this.comboBoxExKey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxExKey_PreviewKeyDown);
            // 
            // buttonQueryCar
            // 
            this.buttonQueryCar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonQueryCar.BackColor = System.Drawing.Color.White;
            this.buttonQueryCar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonQueryCar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonQueryCar.ForeColor = System.Drawing.Color.Black;
            this.buttonQueryCar.Location = new System.Drawing.Point(197, 7);
            this.buttonQueryCar.Name = "buttonQueryCar";
            this.buttonQueryCar.Size = new System.Drawing.Size(56, 20);
            this.buttonQueryCar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonQueryCar.TabIndex = 25;
            this.buttonQueryCar.Text = "高级搜索";
            this.buttonQueryCar.Click += new System.EventHandler(this.buttonQueryCar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCloudQuery);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.buttonQueryCar);
            this.panel1.Controls.Add(this.comboBoxExKey);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.radioButtonSearchObj);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 52);
            this.panel1.TabIndex = 34;
            // 
            // buttonCloudQuery
            // 
            this.buttonCloudQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCloudQuery.BackColor = System.Drawing.Color.White;
            this.buttonCloudQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCloudQuery.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCloudQuery.ForeColor = System.Drawing.Color.Black;
            this.buttonCloudQuery.Location = new System.Drawing.Point(197, 30);
            this.buttonCloudQuery.Name = "buttonCloudQuery";
            this.buttonCloudQuery.Size = new System.Drawing.Size(56, 20);
            this.buttonCloudQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCloudQuery.TabIndex = 30;
            this.buttonCloudQuery.Text = "云端搜索";
            this.buttonCloudQuery.Click += new System.EventHandler(this.buttonCloudQuery_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainerResultAndList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 61);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(516, 507);
            this.panel2.TabIndex = 35;
            // 
            // splitContainerResultAndList
            // 
            this.splitContainerResultAndList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerResultAndList.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerResultAndList.Location = new System.Drawing.Point(0, 0);
            this.splitContainerResultAndList.Name = "splitContainerResultAndList";
            this.splitContainerResultAndList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerResultAndList.Panel1
            // 
            this.splitContainerResultAndList.Panel1.Controls.Add(this.listViewResult);
            // 
            // splitContainerResultAndList.Panel2
            // 
            this.splitContainerResultAndList.Panel2.Controls.Add(this.panel4);
            this.splitContainerResultAndList.Panel2.Controls.Add(this.panelTreeStatus);
            this.splitContainerResultAndList.Size = new System.Drawing.Size(516, 507);
            this.splitContainerResultAndList.SplitterDistance = 105;
            this.splitContainerResultAndList.TabIndex = 24;
            // 
            // listViewResult
            // 
            this.listViewResult.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listViewResult.BackColor = System.Drawing.Color.White;
            this.listViewResult.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.listViewResult.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.listViewResult.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.listViewResult.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listViewResult.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.listViewResult.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.listViewResult.Border.Class = "ListViewBorder";
            this.listViewResult.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader1});
            this.listViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.GridLines = true;
            this.listViewResult.Location = new System.Drawing.Point(0, 0);
            this.listViewResult.Margin = new System.Windows.Forms.Padding(0);
            this.listViewResult.MultiSelect = false;
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.Size = new System.Drawing.Size(516, 105);
            this.listViewResult.SmallImageList = this.imageListTeam;
            this.listViewResult.TabIndex = 20;
            this.listViewResult.UseCompatibleStateImageBehavior = false;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            this.listViewResult.SelectedIndexChanged += new System.EventHandler(this.listViewResult_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 30;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "GPS编号";
            this.columnHeader4.Width = 72;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "所属分组";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "绑定电话";
            this.columnHeader1.Width = 80;
            // 
            // panel4
            // 
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel4.Controls.Add(this.treeViewTeams);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 27);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(516, 371);
            this.panel4.TabIndex = 25;
            // 
            // panelTreeStatus
            // 
            this.panelTreeStatus.Controls.Add(this.label6);
            this.panelTreeStatus.Controls.Add(this.label5);
            this.panelTreeStatus.Controls.Add(this.label4);
            this.panelTreeStatus.Controls.Add(this.label3);
            this.panelTreeStatus.Controls.Add(this.pictureBox3);
            this.panelTreeStatus.Controls.Add(this.pictureBox2);
            this.panelTreeStatus.Controls.Add(this.pictureBox1);
            this.panelTreeStatus.Controls.Add(this.buttonCancel);
            this.panelTreeStatus.Controls.Add(this.labelTeamTreeStatus);
            this.panelTreeStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTreeStatus.Location = new System.Drawing.Point(0, 0);
            this.panelTreeStatus.Name = "panelTreeStatus";
            this.panelTreeStatus.Size = new System.Drawing.Size(516, 27);
            this.panelTreeStatus.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(220, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "停止";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(166, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "运动";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(74, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 36;
            this.label4.Text = "离线或休眠";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(9, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "说明：";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::RalroRa.Properties.Resources.monitor_2;
            this.pictureBox3.Location = new System.Drawing.Point(201, 5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 19);
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::RalroRa.Properties.Resources.monitor_1;
            this.pictureBox2.Location = new System.Drawing.Point(145, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 19);
            this.pictureBox2.TabIndex = 33;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RalroRa.Properties.Resources.monitor_0;
            this.pictureBox1.Location = new System.Drawing.Point(52, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 19);
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(457, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(56, 20);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 31;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelTeamTreeStatus
            // 
            this.labelTeamTreeStatus.AutoSize = true;
            this.labelTeamTreeStatus.ForeColor = System.Drawing.Color.Red;
            this.labelTeamTreeStatus.Location = new System.Drawing.Point(3, 5);
            this.labelTeamTreeStatus.Name = "labelTeamTreeStatus";
            this.labelTeamTreeStatus.Size = new System.Drawing.Size(0, 12);
            this.labelTeamTreeStatus.TabIndex = 0;
            // 
            // contextMenuStripCar
            // 
            this.contextMenuStripCar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLocate,
            this.toolStripMenuItemHisTrace,
            this.toolStripMenuItemMileage,
            this.toolStripMenuItemAround,
            this.toolStripMenuItemCarHisRangeSearch,
            this.ToolStripMenuItemYXTJ,
            this.toolStripSeparator2,
            this.toolStripMenuItemCmd,
            this.toolStripMenuItem4,
            this.toolStripMenuItemSmsCmd,
            this.toolStripSeparator4,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemUsage,
            this.toolStripMenuItemCarMove,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator8,
            this.toolStripMenuItemRenewals,
            this.toolStripMenuItemDeadline,
            this.toolStripMenuItemJoinTime,
            this.toolStripMenuItemSimMessage,
            this.toolStripMenuItemStolened,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.toolStripMenuItemCarRefress,
            this.ToolStripMenuItemCarLocalRefresh,
            this.ToolStripMenuItemCellidSwitch});
            this.contextMenuStripCar.Name = "contextMenuStripCar";
            this.contextMenuStripCar.Size = new System.Drawing.Size(161, 512);
            // 
            // toolStripMenuItemLocate
            // 
            this.toolStripMenuItemLocate.Name = "toolStripMenuItemLocate";
            this.toolStripMenuItemLocate.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemLocate.Text = "定位";
            this.toolStripMenuItemLocate.Click += new System.EventHandler(this.toolStripMenuItemLocate_Click);
            // 
            // toolStripMenuItemHisTrace
            // 
            this.toolStripMenuItemHisTrace.Name = "toolStripMenuItemHisTrace";
            this.toolStripMenuItemHisTrace.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemHisTrace.Text = "历史轨迹及报警";
            this.toolStripMenuItemHisTrace.Click += new System.EventHandler(this.toolStripMenuItemHisTrace_Click);
            // 
            // toolStripMenuItemMileage
            // 
            this.toolStripMenuItemMileage.Name = "toolStripMenuItemMileage";
            this.toolStripMenuItemMileage.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemMileage.Text = "里程统计";
            this.toolStripMenuItemMileage.Click += new System.EventHandler(this.toolStripMenuItemMileage_Click);
            // 
            // toolStripMenuItemAround
            // 
            this.toolStripMenuItemAround.Name = "toolStripMenuItemAround";
            this.toolStripMenuItemAround.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemAround.Text = "搜索周边GPS";
            this.toolStripMenuItemAround.Click += new System.EventHandler(this.toolStripMenuItemAround_Click);
            // 
            // toolStripMenuItemCarHisRangeSearch
            // 
            this.toolStripMenuItemCarHisRangeSearch.Name = "toolStripMenuItemCarHisRangeSearch";
            this.toolStripMenuItemCarHisRangeSearch.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemCarHisRangeSearch.Text = "搜索历史区域";
            this.toolStripMenuItemCarHisRangeSearch.Click += new System.EventHandler(this.toolStripMenuItemCarHisRangeSearch_Click);
            // 
            // ToolStripMenuItemYXTJ
            // 
            this.ToolStripMenuItemYXTJ.Name = "ToolStripMenuItemYXTJ";
            this.ToolStripMenuItemYXTJ.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemYXTJ.Text = "运行统计";
            this.ToolStripMenuItemYXTJ.Visible = false;
            this.ToolStripMenuItemYXTJ.Click += new System.EventHandler(this.ToolStripMenuItemYXTJ_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItemCmd
            // 
            this.toolStripMenuItemCmd.Name = "toolStripMenuItemCmd";
            this.toolStripMenuItemCmd.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemCmd.Text = "下发指令";
            this.toolStripMenuItemCmd.Click += new System.EventHandler(this.toolStripMenuItemCmd_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_T11AccOn});
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem4.Text = "其他指令";
            // 
            // ToolStripMenuItem_T11AccOn
            // 
            this.ToolStripMenuItem_T11AccOn.Name = "ToolStripMenuItem_T11AccOn";
            this.ToolStripMenuItem_T11AccOn.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_T11AccOn.Text = "T11定时唤醒";
            this.ToolStripMenuItem_T11AccOn.Click += new System.EventHandler(this.ToolStripMenuItem_T11AccOn_Click);
            // 
            // toolStripMenuItemSmsCmd
            // 
            this.toolStripMenuItemSmsCmd.Name = "toolStripMenuItemSmsCmd";
            this.toolStripMenuItemSmsCmd.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemSmsCmd.Text = "短信指令";
            this.toolStripMenuItemSmsCmd.Click += new System.EventHandler(this.toolStripMenuItemSmsCmd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemEdit.Text = "修改信息";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripMenuItemUsage
            // 
            this.toolStripMenuItemUsage.Name = "toolStripMenuItemUsage";
            this.toolStripMenuItemUsage.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemUsage.Text = "修改车辆用途";
            this.toolStripMenuItemUsage.Click += new System.EventHandler(this.toolStripMenuItemUsage_Click);
            // 
            // toolStripMenuItemCarMove
            // 
            this.toolStripMenuItemCarMove.Name = "toolStripMenuItemCarMove";
            this.toolStripMenuItemCarMove.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemCarMove.Text = "划拨";
            this.toolStripMenuItemCarMove.Click += new System.EventHandler(this.toolStripMenuItemCarMove_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemDelete.Text = "删除";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItemRenewals
            // 
            this.toolStripMenuItemRenewals.Name = "toolStripMenuItemRenewals";
            this.toolStripMenuItemRenewals.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemRenewals.Text = "服务续费";
            this.toolStripMenuItemRenewals.Click += new System.EventHandler(this.toolStripMenuItemRenewals_Click);
            // 
            // toolStripMenuItemDeadline
            // 
            this.toolStripMenuItemDeadline.Name = "toolStripMenuItemDeadline";
            this.toolStripMenuItemDeadline.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemDeadline.Text = "修改服务日期";
            this.toolStripMenuItemDeadline.Click += new System.EventHandler(this.toolStripMenuItemDeadline_Click);
            // 
            // toolStripMenuItemJoinTime
            // 
            this.toolStripMenuItemJoinTime.Name = "toolStripMenuItemJoinTime";
            this.toolStripMenuItemJoinTime.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemJoinTime.Text = "修改入网日期";
            this.toolStripMenuItemJoinTime.Click += new System.EventHandler(this.toolStripMenuItemJoinTime_Click);
            // 
            // toolStripMenuItemSimMessage
            // 
            this.toolStripMenuItemSimMessage.Name = "toolStripMenuItemSimMessage";
            this.toolStripMenuItemSimMessage.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemSimMessage.Text = "SIM卡余额";
            this.toolStripMenuItemSimMessage.Click += new System.EventHandler(this.toolStripMenuItemSimMessage_Click);
            // 
            // toolStripMenuItemStolened
            // 
            this.toolStripMenuItemStolened.Name = "toolStripMenuItemStolened";
            this.toolStripMenuItemStolened.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemStolened.Text = "失窃";
            this.toolStripMenuItemStolened.Click += new System.EventHandler(this.toolStripMenuItemStolened_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLockRoute,
            this.toolStripMenuItemUnlockRoute,
            this.ToolStripMenuItemHisRouteAlarm});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem2.Text = "行驶监控";
            // 
            // toolStripMenuItemLockRoute
            // 
            this.toolStripMenuItemLockRoute.Name = "toolStripMenuItemLockRoute";
            this.toolStripMenuItemLockRoute.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemLockRoute.Text = "锁定行程";
            this.toolStripMenuItemLockRoute.Click += new System.EventHandler(this.toolStripMenuItemLockRoute_Click);
            // 
            // toolStripMenuItemUnlockRoute
            // 
            this.toolStripMenuItemUnlockRoute.Name = "toolStripMenuItemUnlockRoute";
            this.toolStripMenuItemUnlockRoute.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemUnlockRoute.Text = "取消锁定行程";
            this.toolStripMenuItemUnlockRoute.Click += new System.EventHandler(this.toolStripMenuItemUnlockRoute_Click);
            // 
            // ToolStripMenuItemHisRouteAlarm
            // 
            this.ToolStripMenuItemHisRouteAlarm.Name = "ToolStripMenuItemHisRouteAlarm";
            this.ToolStripMenuItemHisRouteAlarm.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemHisRouteAlarm.Text = "历史行驶信息";
            this.ToolStripMenuItemHisRouteAlarm.Click += new System.EventHandler(this.ToolStripMenuItemHisRouteAlarm_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItemCarRefress
            // 
            this.toolStripMenuItemCarRefress.Name = "toolStripMenuItemCarRefress";
            this.toolStripMenuItemCarRefress.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemCarRefress.Text = "重新下载列表";
            this.toolStripMenuItemCarRefress.Click += new System.EventHandler(this.ToolStripMenuRefresh_Click);
            // 
            // ToolStripMenuItemCarLocalRefresh
            // 
            this.ToolStripMenuItemCarLocalRefresh.Name = "ToolStripMenuItemCarLocalRefresh";
            this.ToolStripMenuItemCarLocalRefresh.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemCarLocalRefresh.Text = "刷新列表";
            this.ToolStripMenuItemCarLocalRefresh.Click += new System.EventHandler(this.ToolStripMenuItemLocalRefresh_Click);
            // 
            // ToolStripMenuItemCellidSwitch
            // 
            this.ToolStripMenuItemCellidSwitch.CheckOnClick = true;
            this.ToolStripMenuItemCellidSwitch.Name = "ToolStripMenuItemCellidSwitch";
            this.ToolStripMenuItemCellidSwitch.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemCellidSwitch.Text = "小区定位";
            this.ToolStripMenuItemCellidSwitch.Click += new System.EventHandler(this.ToolStripMenuItemCellidSwitch_Click);
            // 
            // timerKeySearch
            // 
            this.timerKeySearch.Interval = 2000;
            this.timerKeySearch.Tick += new System.EventHandler(this.timerKeySearch_Tick);
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Controls.Add(this.panel1, 0, 0);
            this.mainPanel.Controls.Add(this.panel2, 0, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 2;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Size = new System.Drawing.Size(522, 571);
            this.mainPanel.TabIndex = 36;
            // 
            // CarsMgrView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mainPanel);
            this.MinimumSize = new System.Drawing.Size(249, 0);
            this.Name = "CarsMgrView";
            this.Size = new System.Drawing.Size(522, 571);
            this.contextMenuStripTeam.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainerResultAndList.Panel1.ResumeLayout(false);
            this.splitContainerResultAndList.Panel2.ResumeLayout(false);
            this.splitContainerResultAndList.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelTreeStatus.ResumeLayout(false);
            this.panelTreeStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStripCar.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewTeams;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButtonSearchObj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExKey;
        private DevComponents.DotNetBar.ButtonX buttonQueryCar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer timerKeySearch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTeam;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearchHisRegion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamModify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamAddTeam;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamAddCar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarsBat;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatAddCars;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatMoveCars;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatOutput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLocalRefresh;
        private System.Windows.Forms.SplitContainer splitContainerResultAndList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLocate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHisTrace;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMileage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAround;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarHisRangeSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUsage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeadline;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStolened;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewResult;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ImageList imageListTeam;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarRefress;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCarLocalRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamMove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarMove;
        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRegion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddRegion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteRegion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowRegion;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemButtonChange;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSync;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLockRoute;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHisRouteAlarm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnlockRoute;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamServiceMgr;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemYXTJ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLockKeyPoints;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatOutputSubTeams;
        private DevComponents.DotNetBar.ButtonX buttonCloudQuery;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCellidSwitch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimMessage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRenewals;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemJoinTime;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelTreeStatus;
        private System.Windows.Forms.Label labelTeamTreeStatus;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPosMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSmsCmd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_T11AccOn;
    }
}
