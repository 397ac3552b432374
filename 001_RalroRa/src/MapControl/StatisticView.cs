/*
 * Shows a statistics screen. A DotNetBar side bar on the left groups buttons into four panels, and
 * each wired button shows one query view in the right-hand panel. Each handler creates its view on
 * the first click, keeps it in a field and passes it to selectStatic, which makes it the only
 * child of panel2. The constructor enables buttons from a config flag and the user's Type, and the
 * Load event opens the overview view first.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace RalroRa.MapControl
{
    /// <summary>
    /// FormMain.user must already be set when this control is constructed, because the constructor
    /// reads its Type.
    /// </summary>
    public class StatisticView : UserControl
    {
        #region 窗体声明 
        /// <summary>
        /// 操作记录查询窗体
        /// </summary>
        UserControl m_searchOfOpHis = null;

        /// <summary>
        /// 指令下发查询
        /// </summary>
        UserControl m_searchOfOrderHis = null;
        /// <summary>
        /// 登录记录查询窗体
        /// </summary>
        UserControl m_searchOfLoginHis = null;

        /// <summary>
        /// 查询历史T1
        /// </summary>
        UserControl m_searchWithT1 = null;


        /// <summary>
        /// 查询历史SW
        /// </summary>
        UserControl m_searchWithSW = null;

        /// <summary>
        /// 查询离线机器窗体
        /// </summary>
        UserControl m_searchWithOffline;


        /// <summary>
        ///  统计查询离线机器窗体
        /// </summary>
        UserControl m_statisticWithOffline;

        //运营总览
        UserControl m_StatYxzl;
        #endregion
        #region 面板显示
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Right-hand host; selectStatic keeps at most one view in it at a time.
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// Left-docked host for sideBar1, 157 pixels wide in the designer layout.
        /// </summary>
        private Panel panel1;
        private SideBar sideBar1;
        private SideBarPanelItem sideBarPanelItem1;
        private ButtonItem buttonItemYX_ZL;
        private SideBarPanelItem sideBarPanelItem2;
        private ButtonItem buttonItemStatisticOffline;
        private ButtonItem buttonItemOffline;
        private SideBarPanelItem sideBarPanelItem3;
        private ButtonItem buttonItemOpHis;
        private ButtonItem buttonItemOrderHis;
        private ButtonItem buttonItemSW;
        private SideBarPanelItem sideBarPanelItem4;
        private ButtonItem buttonItemT1;
        private ButtonItem buttonItemYX_LC;
        private ButtonItem buttonItemYX_LX;
        private ButtonItem buttonItemYX_CS;
        private ButtonItem buttonItemYX_BJ;
        private ButtonItem buttonItemYX_TC;
        private ButtonItem buttonItemYX_ACC;
        private ButtonItem buttonItemLoginHis;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StatisticView()
        {
            // Must run first, because it creates the buttons that the next lines enable.
            InitializeComponent();
            //设置权限
            buttonItemStatisticOffline.Enabled = Config.fOfflineMachineSearch;

            // These five query buttons are enabled only when the user's Type is 0. The offline
            // query and overview buttons are not touched here and keep their designer state.
            buttonItemOpHis.Enabled = FormMain.user.Type == 0;
            buttonItemOrderHis.Enabled = FormMain.user.Type == 0;
            buttonItemLoginHis.Enabled = FormMain.user.Type == 0;
            buttonItemT1.Enabled = FormMain.user.Type == 0;
            buttonItemSW.Enabled = FormMain.user.Type == 0;
        }

        /// <summary>
        /// 操作记录
        /// </summary>
        private void buttonItemOpHis_Click(object sender, EventArgs e)
        {
            // The view is created once, on the first click, and cached. Later clicks show the same
            // instance with whatever query state it held.
            if (m_searchOfOpHis == null)
            {
                m_searchOfOpHis = new SearchOfOpHis(FormMain.m_mainform);
            }
            selectStatic(m_searchOfOpHis);
        }

        /// <summary>
        /// 指令下发
        /// </summary>
        private void buttonItemOrderHis_Click(object sender, EventArgs e)
        {
            if (m_searchOfOrderHis == null)
            {
                m_searchOfOrderHis = new SearchOfOrderHis(FormMain.m_mainform);
            }
            selectStatic(m_searchOfOrderHis);
        }

        /// <summary>
        /// 登录记录
        /// </summary>
        private void buttonItemLoginHis_Click(object sender, EventArgs e)
        {
            if (m_searchOfLoginHis == null)
            {
                m_searchOfLoginHis = new SearchOfLoginHis(FormMain.m_mainform);
            }
            selectStatic(m_searchOfLoginHis);
        }


        /// <summary>
        /// 查询历史T1情况
        /// </summary>
        private void buttonItemT1_Click(object sender, EventArgs e)
        {
            if (m_searchWithT1 == null)
            {
                m_searchWithT1 = new SearchWithT1();
            }
            selectStatic(m_searchWithT1);
        }

        //关闭或离线查询
        private void buttonItemOffline_Click(object sender, EventArgs e)
        {
            if (m_searchWithOffline == null)
            {
                // This view and the two below are built from FormMain.user rather than the main
                // form; the T1 and SW views take no argument.
                m_searchWithOffline = new SearchWithOffline(FormMain.user);
            }
            selectStatic(m_searchWithOffline);
        }

        //统计关闭或离线
        private void buttonItemStatisticOffline_Click(object sender, EventArgs e)
        {
            if (m_statisticWithOffline == null)
            {
                m_statisticWithOffline = new StatisticWithOffline(FormMain.user);
            }
            selectStatic(m_statisticWithOffline);
        }

        //查询历史SW
        private void buttonItemSW_Click(object sender, EventArgs e)
        {
            if (m_searchWithSW == null)
            {
                m_searchWithSW = new SearchWithSW();
            }
            selectStatic(m_searchWithSW);
        }

        //运行统计总览
        private void buttonItemYX_ZL_Click(object sender, EventArgs e)
        {
            if (m_StatYxzl == null)
            {
                m_StatYxzl = new StatYxzl(FormMain.user);
            }
            selectStatic(m_StatYxzl);
        }

        //运行统计里程
        private void buttonItemYX_LC_Click(object sender, EventArgs e)
        {

        }

        //运行统计离线
        private void buttonItemYX_LX_Click(object sender, EventArgs e)
        {

        }

        //运行统计超速
        private void buttonItemYX_CS_Click(object sender, EventArgs e)
        {

        }

        //运行统计报警
        private void buttonItemYX_BJ_Click(object sender, EventArgs e)
        {

        }

        //运行统计停车
        private void buttonItemYX_TC_Click(object sender, EventArgs e)
        {

        }

        //运行统计ACC
        private void buttonItemYX_ACC_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 加载统计查询的面板
        /// </summary>
        /// <param name="uc">面板</param>
        private void selectStatic(UserControl uc)
        {
            // Dock Fill lets panel2 size the view during layout, so the fixed Size is only a
            // starting value.
            uc.Dock = DockStyle.Fill;
            uc.Size = new Size(426, 120);
            uc.TabIndex = 1;
            //加载面板
            this.panel2.Controls.Clear();
            // Clear detaches the previous view without disposing it, and its field still holds it
            // for reuse.
            this.panel2.Controls.Add(uc);
            // Resumes layout without forcing an immediate layout pass.
            uc.ResumeLayout(false);
        }

        private void StatisticView_Load(object sender, EventArgs e)
        {
            // Opens the overview view on load, although sideBar1 starts with the 操作统计 panel
            // expanded.
            buttonItemYX_ZL_Click(sender, e);
        }

        #region 代码 

        /// <summary>
        /// The base call disposes only the child controls still in Controls, so any cached view
        /// that is not in panel2 at that moment is not among them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 is added before panel1, which puts panel1 lower in z-order so it docks Left
        /// first. panel2's Fill then takes the remaining 621 − 157 = 464 pixels. The six 运行统计
        /// buttons after the overview are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            sideBar1 = new SideBar();
            sideBarPanelItem1 = new SideBarPanelItem();
            buttonItemYX_ZL = new ButtonItem();
            buttonItemYX_LC = new ButtonItem();
            buttonItemYX_LX = new ButtonItem();
            buttonItemYX_CS = new ButtonItem();
            buttonItemYX_BJ = new ButtonItem();
            buttonItemYX_TC = new ButtonItem();
            buttonItemYX_ACC = new ButtonItem();
            sideBarPanelItem2 = new SideBarPanelItem();
            buttonItemOffline = new ButtonItem();
            buttonItemStatisticOffline = new ButtonItem();
            buttonItemSW = new ButtonItem();
            sideBarPanelItem3 = new SideBarPanelItem();
            buttonItemOpHis = new ButtonItem();
            buttonItemOrderHis = new ButtonItem();
            sideBarPanelItem4 = new SideBarPanelItem();
            buttonItemT1 = new ButtonItem();
            panel2 = new Panel();
            panel1 = new Panel();
            buttonItemLoginHis = new ButtonItem();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // sideBar1
            // 
            sideBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            sideBar1.BorderStyle = DevComponents.DotNetBar.eBorderType.None;
            sideBar1.Dock = DockStyle.Fill;
            sideBar1.ExpandedPanel = sideBarPanelItem3;
            sideBar1.Font = new Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.World);
            sideBar1.Location = new Point(0, 0);
            sideBar1.Name = "sideBar1";
            sideBar1.Panels.AddRange(new BaseItem[] { sideBarPanelItem1, sideBarPanelItem2, sideBarPanelItem3, sideBarPanelItem4 });
            sideBar1.Size = new Size(157, 405);
            sideBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            sideBar1.TabIndex = 0;
            sideBar1.Text = "设备查询";
            sideBar1.ThemeAware = true;
            // 
            // sideBarPanelItem1
            // 
            sideBarPanelItem1.FontBold = true;
            sideBarPanelItem1.Name = "sideBarPanelItem1";
            sideBarPanelItem1.SubItems.AddRange(new BaseItem[] {
            buttonItemYX_ZL,
            buttonItemYX_LC,
            buttonItemYX_LX,
            buttonItemYX_CS,
            buttonItemYX_BJ,
            buttonItemYX_TC,
            buttonItemYX_ACC});
            sideBarPanelItem1.Text = "运行统计";
            sideBarPanelItem1.ThemeAware = true;
            // 
            // buttonItemYX_ZL
            // 
            buttonItemYX_ZL.AutoCheckOnClick = true;
            buttonItemYX_ZL.ImagePaddingHorizontal = 8;
            buttonItemYX_ZL.ImagePosition = eImagePosition.Top;
            buttonItemYX_ZL.Name = "buttonItemYX_ZL";
            buttonItemYX_ZL.Text = "统计总览";
            buttonItemYX_ZL.ThemeAware = true;
            buttonItemYX_ZL.Click += new EventHandler(buttonItemYX_ZL_Click);
            // 
            // buttonItemYX_LC
            // 
            buttonItemYX_LC.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemYX_LC.ImagePaddingHorizontal = 8;
            buttonItemYX_LC.ImagePosition = eImagePosition.Top;
            buttonItemYX_LC.Name = "buttonItemYX_LC";
            buttonItemYX_LC.Text = "里程统计";
            buttonItemYX_LC.ThemeAware = true;
            buttonItemYX_LC.Visible = false;
            buttonItemYX_LC.Click += new EventHandler(buttonItemYX_LC_Click);
            // 
            // buttonItemYX_LX
            // 
            buttonItemYX_LX.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemYX_LX.ImagePaddingHorizontal = 8;
            buttonItemYX_LX.ImagePosition = eImagePosition.Top;
            buttonItemYX_LX.Name = "buttonItemYX_LX";
            buttonItemYX_LX.Text = "离线统计";
            buttonItemYX_LX.ThemeAware = true;
            buttonItemYX_LX.Visible = false;
            buttonItemYX_LX.Click += new EventHandler(buttonItemYX_LX_Click);
            // 
            // buttonItemYX_CS
            // 
            buttonItemYX_CS.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemYX_CS.ImagePaddingHorizontal = 8;
            buttonItemYX_CS.ImagePosition = eImagePosition.Top;
            buttonItemYX_CS.Name = "buttonItemYX_CS";
            buttonItemYX_CS.Text = "超速统计";
            buttonItemYX_CS.ThemeAware = true;
            buttonItemYX_CS.Visible = false;
            buttonItemYX_CS.Click += new EventHandler(buttonItemYX_CS_Click);
            // 
            // buttonItemYX_BJ
            // 
            buttonItemYX_BJ.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemYX_BJ.ImagePaddingHorizontal = 8;
            buttonItemYX_BJ.ImagePosition = eImagePosition.Top;
            buttonItemYX_BJ.Name = "buttonItemYX_BJ";
            buttonItemYX_BJ.Text = "报警统计";
            buttonItemYX_BJ.ThemeAware = true;
            buttonItemYX_BJ.Visible = false;
            buttonItemYX_BJ.Click += new EventHandler(buttonItemYX_BJ_Click);
            // 
            // buttonItemYX_TC
            // 
            buttonItemYX_TC.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemYX_TC.ImagePaddingHorizontal = 8;
            buttonItemYX_TC.ImagePosition = eImagePosition.Top;
            buttonItemYX_TC.Name = "buttonItemYX_TC";
            buttonItemYX_TC.Text = "停车统计";
            buttonItemYX_TC.ThemeAware = true;
            buttonItemYX_TC.Visible = false;
            buttonItemYX_TC.Click += new EventHandler(buttonItemYX_TC_Click);
            // 
            // buttonItemYX_ACC
            // 
            buttonItemYX_ACC.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemYX_ACC.ImagePaddingHorizontal = 8;
            buttonItemYX_ACC.ImagePosition = eImagePosition.Top;
            buttonItemYX_ACC.Name = "buttonItemYX_ACC";
            buttonItemYX_ACC.Text = "ACC统计";
            buttonItemYX_ACC.ThemeAware = true;
            buttonItemYX_ACC.Visible = false;
            buttonItemYX_ACC.Click += new EventHandler(buttonItemYX_ACC_Click);
            // 
            // sideBarPanelItem2
            // 
            sideBarPanelItem2.FontBold = true;
            sideBarPanelItem2.Name = "sideBarPanelItem2";
            sideBarPanelItem2.SubItems.AddRange(new BaseItem[] {
            buttonItemOffline,
            buttonItemStatisticOffline,
            buttonItemSW});
            sideBarPanelItem2.Text = "状态统计";
            sideBarPanelItem2.ThemeAware = true;
            // 
            // buttonItemOffline
            // 
            buttonItemOffline.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemOffline.ImagePaddingHorizontal = 8;
            buttonItemOffline.ImagePosition = eImagePosition.Top;
            buttonItemOffline.Name = "buttonItemOffline";
            buttonItemOffline.Text = "离线终端查询";
            buttonItemOffline.ThemeAware = true;
            buttonItemOffline.Click += new EventHandler(buttonItemOffline_Click);
            // 
            // buttonItemStatisticOffline
            // 
            buttonItemStatisticOffline.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemStatisticOffline.ImagePaddingHorizontal = 8;
            buttonItemStatisticOffline.ImagePosition = eImagePosition.Top;
            buttonItemStatisticOffline.Name = "buttonItemStatisticOffline";
            buttonItemStatisticOffline.Text = "在线状态统计";
            buttonItemStatisticOffline.ThemeAware = true;
            buttonItemStatisticOffline.Click += new EventHandler(buttonItemStatisticOffline_Click);
            // 
            // buttonItemSW
            // 
            buttonItemSW.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemSW.ImagePaddingHorizontal = 8;
            buttonItemSW.ImagePosition = eImagePosition.Top;
            buttonItemSW.Name = "buttonItemSW";
            buttonItemSW.Text = "GPS软件版本查询";
            buttonItemSW.ThemeAware = true;
            buttonItemSW.Click += new EventHandler(buttonItemSW_Click);
            // 
            // sideBarPanelItem3
            // 
            sideBarPanelItem3.FontBold = true;
            sideBarPanelItem3.Name = "sideBarPanelItem3";
            sideBarPanelItem3.SubItems.AddRange(new BaseItem[] {
            buttonItemOpHis,
            buttonItemOrderHis,
            buttonItemLoginHis});
            sideBarPanelItem3.Text = "操作统计";
            sideBarPanelItem3.ThemeAware = true;
            // 
            // buttonItemOpHis
            // 
            buttonItemOpHis.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemOpHis.ImagePaddingHorizontal = 8;
            buttonItemOpHis.ImagePosition = eImagePosition.Top;
            buttonItemOpHis.Name = "buttonItemOpHis";
            buttonItemOpHis.Text = "用户操作记录";
            buttonItemOpHis.ThemeAware = true;
            buttonItemOpHis.Click += new EventHandler(buttonItemOpHis_Click);
            // 
            // buttonItemOrderHis
            // 
            buttonItemOrderHis.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemOrderHis.ImagePaddingHorizontal = 8;
            buttonItemOrderHis.ImagePosition = eImagePosition.Top;
            buttonItemOrderHis.Name = "buttonItemOrderHis";
            buttonItemOrderHis.Text = "指令下发记录";
            buttonItemOrderHis.ThemeAware = true;
            buttonItemOrderHis.Click += new EventHandler(buttonItemOrderHis_Click);
            // 
            // sideBarPanelItem4
            // 
            sideBarPanelItem4.FontBold = true;
            sideBarPanelItem4.Name = "sideBarPanelItem4";
            sideBarPanelItem4.SubItems.AddRange(new BaseItem[] {
            buttonItemT1});
            sideBarPanelItem4.Text = "设备查询";
            sideBarPanelItem4.ThemeAware = true;
            // 
            // buttonItemT1
            // 
            buttonItemT1.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemT1.ImagePaddingHorizontal = 8;
            buttonItemT1.ImagePosition = eImagePosition.Top;
            buttonItemT1.Name = "buttonItemT1";
            buttonItemT1.Text = "历史重启列表";
            buttonItemT1.ThemeAware = true;
            buttonItemT1.Click += new EventHandler(buttonItemT1_Click);
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(157, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(464, 405);
            panel2.TabIndex = 48;
            // 
            // panel1
            // 
            panel1.Controls.Add(sideBar1);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(157, 405);
            panel1.TabIndex = 47;
            // 
            // buttonItemLoginHis
            // 
            buttonItemLoginHis.ButtonStyle = eButtonStyle.ImageAndText;
            buttonItemLoginHis.ImagePaddingHorizontal = 8;
            buttonItemLoginHis.ImagePosition = eImagePosition.Top;
            buttonItemLoginHis.Name = "buttonItemLoginHis";
            buttonItemLoginHis.Text = "用户登录记录";
            buttonItemLoginHis.ThemeAware = true;
            buttonItemLoginHis.Click += new EventHandler(buttonItemLoginHis_Click);
            // 
            // StatisticView
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "StatisticView";
            Size = new Size(621, 405);
            Load += new EventHandler(StatisticView_Load);
            panel1.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion


        #endregion

    }
}
