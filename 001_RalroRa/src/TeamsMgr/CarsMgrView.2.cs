using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using RalroRa;
using RalroRa.BaseControl;

namespace RalroRa.TeamsMgr
{
    public class CarsMgrView : UserControl
    {

        /// <summary>
        /// The static user starts as FormMain.user and is replaced by SetLoginStatus; it is shared
        /// by every instance of this view, and most permission and type checks below read it,
        /// though some read FormMain.user directly.
        /// </summary>
        public static User user = FormMain.user;

        /// <summary>
        /// Raised while SetNodeText, showNode and updateMissing reshape the tree.
        /// treeViewTeams_BeforeExpand returns early while it is set, so node removals, inserts and
        /// selections made by code do not send child requests to the server.
        /// </summary>
        public bool isLoading = false;// set node checked when selecting a node,donot trigger handle
        /// <summary>
        /// True from EnterTeamSelectingState until ExitTeamSelectingState. While it is set, clicks
        /// on the tree choose a destination team instead of selecting nodes or opening menus, and
        /// updateTeamNode tints children that are mounted during the pick.
        /// </summary>
        public bool enterTeamSelection = false; //team or car forbid check or expand operation
        /// <summary>
        /// Records the kind of move that started pick mode: true for moving a team, false for
        /// moving cars. It decides which nodes are tinted, which clicked nodes are ignored and
        /// which colours ExitTeamSelectingState resets.
        /// </summary>
        private bool moveTeam = false;

        private delegate void TeamSelect(Team team);
        /// <summary>
        /// Holds TeamSelectForTeamMove or TeamSelectForCarMove for the current pick;
        /// DestTeamSelected calls it with the chosen team after the user confirms.
        /// </summary>
        private TeamSelect callback_TeamSelect = null;
        /// <summary>
        /// Signature used by SubThread_MoveCarNode to queue MoveCarNode on the control's thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void MessageMoveCarNode(Car car, Team dTeam);

        /// <summary>
        /// One wait form is reused by every map load; each loadXxxResult callback hides it before
        /// looking at the reply.
        /// </summary>
        private FormWait formWait = new FormWait();

        /// <summary>
        /// The node the team menu was last opened on, recorded by contextMenuStripTeam_Setting. The
        /// order and export handlers test it with isUnsignedTeamNode to tell a team's car node from
        /// its team node, since both carry the same Team.
        /// </summary>
        private TreeNode m_curNode = null; 
        /// <summary>
        /// Source team of a pending move. It is set before pick mode starts, read by
        /// setTeamSelectingState for car moves, and cleared by the TeamSelectFor callbacks once
        /// their dialog closes.
        /// </summary>
        private Team oTeam = null;
        /// <summary>
        /// Cars to be moved, filled by the single-car move, fillCarInfo or batMoveCars, handed to
        /// FormBatMoveCars and then set back to null.
        /// </summary>
        private List<Car> ocarList = null;

        /// <summary>
        /// The node SelectNewNode last painted as selected. With selectColor it lets the next
        /// selection return this node to its normal colours.
        /// </summary>
        private TreeNode selectNode = null;
        public FormComplexSearch fcs = new FormComplexSearch();
        /// <summary>
        /// The fore colour the selected node had before SelectNewNode painted it white; it is
        /// restored when another node is selected.
        /// </summary>
        private Color selectColor = Color.Black;
        /// <summary>
        /// Teams that are not valid targets during pick mode; clicks on them are ignored and they
        /// are left untinted. EnterTeamSelectingState rebuilds it and setTeamSelectingState adds to
        /// it as new children appear.
        /// </summary>
        private List<Team> filterTeams = new List<Team>();

        private System.ComponentModel.IContainer components = null;
        public RalroRa.BaseControl.UserTreeView treeViewTeams;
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
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamAddTeam;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamAddCar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarsBat;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatAddCars;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatMoveCars;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBatOutput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.SplitContainer splitContainerResultAndList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLocate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHisTrace;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAround;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarHisRangeSearch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCmd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUsage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeadline;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemServiceState;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStolened;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewResult;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ImageList imageListTeam;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeamMove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCarMove;
        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderAll;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemButtonChange;
        private System.Windows.Forms.ToolStripMenuItem PostDayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem DaySerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MonthSerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemServiceControl;
        private System.Windows.Forms.ToolStripMenuItem BatModSerDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuStatCar;
        private System.Windows.Forms.ToolStripMenuItem menuStatPreviewCar;
        private System.Windows.Forms.ToolStripMenuItem menuStatMileageCar;
        private System.Windows.Forms.ToolStripMenuItem menuStatSpeedCar;
        private System.Windows.Forms.ToolStripMenuItem menuStatAlarmCar;
        private System.Windows.Forms.ToolStripMenuItem menuStatTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatPreviewTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatMileageTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatSpeedTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatAlarmTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatOfflineTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatOfflineCar;
        private System.Windows.Forms.ToolStripMenuItem menuQueryOfflineByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuStatOnlineByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuGeoManagerByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuAddPtByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuAddLineByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuAddRegionByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuManagerGeoByTeam;
        private System.Windows.Forms.ToolStripMenuItem menuGeoManagerByCar;
        private System.Windows.Forms.ToolStripMenuItem menuAddPtByCar;
        private System.Windows.Forms.ToolStripMenuItem menuAddLineByCar;
        private System.Windows.Forms.ToolStripMenuItem menuAddRegionByCar;
        private System.Windows.Forms.ToolStripMenuItem menuManagerGeoByCar;
        private System.Windows.Forms.ToolStripMenuItem MileMainAddToolStripMenuItemCar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRefresh;
        private System.Windows.Forms.PictureBox pictureBoxRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBatMoveServer;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemProTeamPsw;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenPro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClosePro;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBatAddCarsInfo;

        public CarsMgrView()
        {
            InitializeComponent();
            
            // The search-result pane starts hidden; fillSerchCarResult and fillSearchTeamResult
            // open it only when there are results.
            splitContainerResultAndList.Panel1Collapsed = true;
        }

        public ContextMenuStrip ContextMenuStripCar
        {
            // Exposed so other views can show the same car menu; its Tag must hold the Car that
            // the click handlers below act on.
            get { return contextMenuStripCar; }
        }

        public ContextMenuStrip ContextMenuStripTeam
        {
            get { return contextMenuStripTeam; }
        }

        /// <summary>
        /// Builds a label of the form name[online/total]. A car node uses Team.CarNodeName with the
        /// team's own OnlineCount and carNum; a team node uses TeamName with OnlineAllCount and
        /// carAllNum, the counters refreshTeamsTree fills for the root from getAllOnlineCount and
        /// getAllCarCount. Example: 3 of 10 direct cars online gives CarNodeName + "[3/10]".
        /// </summary>
        public string getTeamText(Team team, bool isCarNode)
        {
            string teamText = string.Empty;
            if (isCarNode)
            {
                teamText = Team.CarNodeName + "[" + team.OnlineCount + "/" + team.carNum + "]";
            }
            else
            {
                teamText = team.TeamName + "[" + team.OnlineAllCount + "/" + team.carAllNum + "]";
            }
            return teamText;
        }

        /// <summary>
        /// Creates a node whose Tag is the team; a team node and its car node carry the same Team,
        /// so code tells them apart by comparing with team.TeamNode and team.CarNode or by image
        /// index 8. Depth chooses the icon: deepth 3 gives index 3, while deepth 6 gives 10
        /// (team6.bmp), skipping indices 6 to 9, which hold the car images and the car-node image.
        /// Returns null and logs the team ID on failure.
        /// </summary>
        private TreeNode createTeamNode(Team team, bool bCarNode)
        {
            try
            {
                string teamText = "";// setting text for each node
                int imageIndex = 0;//setting the node image
                if (bCarNode)
                {
                    teamText = Team.CarNodeName + "[" + team.OnlineCount + "/" + team.carNum + "]";
                    imageIndex = 8;
                }
                else
                {
                    teamText = team.TeamName + "[" + team.OnlineAllCount + "/" + team.carAllNum + "]";
                    imageIndex = team.deepth <= 5 ? team.deepth : team.deepth + 4;
                }
                TreeNode tn = new TreeNode(teamText);
                tn.StateImageIndex = tn.SelectedImageIndex = tn.ImageIndex = imageIndex;
                tn.Tag = team;
                return tn;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, FormStartup.lc.GetStringRes("str_fleet") + "ID:" + team.TeamID);
                return null;
            }
        }

        /// <summary>
        /// Refreshes the existing team node (bCarNode false) or car node (true) in place and
        /// returns without change when that node does not exist yet. When the label is out of date
        /// it is rewritten through SetNodeText and the node is then selected by SelectNewNode, so a
        /// changed count also moves the highlight onto that node.
        /// </summary>
        public void updateTeamNode(Team team, bool bCarNode)
        {
            try
            {
                int imageIndex = 0;
                TreeNode tn;
                if (bCarNode)
                {
                    if (team == null || team.CarNode == null)
                    {
                        return;
                    }
                    imageIndex = 8;
                    tn = team.CarNode;
                    if (!getTeamText(team, true).Equals(team.CarNode.Text))
                    {
                        SetNodeText(team.CarNode, getTeamText(team, true), false);
                        SelectNewNode(team.CarNode, false);
                    }
                }
                else
                {
                    if (team == null || team.TeamNode == null)
                    {
                        return;
                    }
                    imageIndex = team.deepth <= 5 ? team.deepth : team.deepth + 4;
                    tn = team.TeamNode;
                    if (!getTeamText(team, false).Equals(team.TeamNode.Text))
                    {
                        SetNodeText(team.TeamNode, getTeamText(team, false), false);
                        SelectNewNode(team.TeamNode, false);
                    }
                }
                // The icon is reset even when the text matched, so a changed deepth still changes
                // the image.
                tn.StateImageIndex = tn.SelectedImageIndex = tn.ImageIndex = imageIndex;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, FormStartup.lc.GetStringRes("str_fleet") + "ID:" + team.TeamID);
            }
        }

        /// <summary>
        /// Confirms the chosen destination. ExitTeamSelectingState runs before the callback so the
        /// tints are gone and pick mode has ended before the move dialog appears; cancelling leaves
        /// pick mode on for another click.
        /// </summary>
        private void DestTeamSelected(Team team)
        {
            DialogResult dr = MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_list_4") + ":" + team.TeamName, FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                ExitTeamSelectingState();
                callback_TeamSelect(team);
            }
        }

        /// <summary>
        /// Starts pick mode. ts is the callback, mt selects a team move (true) or a car move
        /// (false) and ot is the source. Non-targets are collected in filterTeams and every other
        /// node gets the light green background that marks a valid target. Removing the context
        /// menu lets a right click reach treeViewTeams_MouseDown, which then offers to cancel the
        /// pick.
        /// </summary>
        private void EnterTeamSelectingState(TeamSelect ts, bool mt, Team ot)
        {
            MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_5"));

            filterTeams.Clear();
            //各级车队节点文本变色,去掉分组车队
            if (mt)
            {
                // For a team move the source's present parent, or the root when ParentTeamID is
                // -1, is excluded together with the teams Team.EmunGetSubTeam collects from ot, so
                // neither the current parent nor the source's own branch can be picked.
                filterTeams.Clear();
                if (ot.ParentTeamID != -1)
                {
                    filterTeams.Add(user.GetTeamByID(ot.ParentTeamID));
                    // When the source is not directly under the root, the root node is tinted here
                    // as a target unless user.Type is 1; when it is directly under the root, the
                    // root is filtered out instead.
                    if (user.TeamRoot != null && user.Type != 1)
                    {
                        user.TeamRoot.TeamNode.BackColor = Color.FromArgb(199, 237, 204);
                    }
                }
                else
                {
                    filterTeams.Add(user.TeamRoot);
                }

                Team.EmunGetSubTeam(ot, ref filterTeams);
                foreach (Team t in FormMain.user.TeamList)
                {
                    if (!filterTeams.Contains(t))
                    {
                        t.TeamNode.BackColor = Color.FromArgb(199, 237, 204);
                    }
                }
            }
            else//车队下面分组车队节点文本变绿色，去掉所属车队分组
            {
                // For a car move only the source team and, for user types 0 and 1, the root are
                // excluded. A team with a separate car node gets the tint on that node, because
                // treeViewTeams_MouseDown accepts only the car node as a car destination for such
                // teams.
                filterTeams.Add(ot);
                if (user.Type == 0 || user.Type == 1)
                {
                    filterTeams.Add(user.TeamRoot);
                }
                foreach (Team t in FormMain.user.TeamList)
                {
                    if (!filterTeams.Contains(t))
                    {
                        try
                        {
                            if (t.CarNode != null)
                            {
                                t.CarNode.BackColor = Color.FromArgb(199, 237, 204);
                            }
                            else
                            {
                                t.TeamNode.BackColor = Color.FromArgb(199, 237, 204);
                            }

                        }
                        catch (Exception ex)
                        {
                            FormMain.logger.AddErr(ex);
                        }

                    }
                }
            }
            // The callback and mode flag stored here are read on the next click by
            // treeViewTeams_MouseDown and DestTeamSelected.
            callback_TeamSelect = ts;
            enterTeamSelection = true;
            moveTeam = mt;
            treeViewTeams.Cursor = Cursors.Hand;
            // With the menu removed a right click opens nothing;
            // treeViewCars_MouseButtonDown_Right assigns a menu again on each right click once
            // pick mode has ended.
            treeViewTeams.ContextMenuStrip = null;
        }

        /// <summary>
        /// Ends pick mode by setting white backgrounds and black text: on every team node plus the
        /// root for a team move, or on each team's car node (its team node when it has none) for a
        /// car move. The cursor returns to default; the tree's context menu is not put back here.
        /// </summary>
        private void ExitTeamSelectingState()
        {
            if (moveTeam)
            {
                if (user.TeamRoot != null)
                {
                    user.TeamRoot.TeamNode.BackColor = Color.White;
                    user.TeamRoot.TeamNode.ForeColor = Color.Black;
                }
                foreach (Team team in FormMain.user.TeamList)
                {
                    team.TeamNode.BackColor = Color.White;
                    team.TeamNode.ForeColor = Color.Black;
                }
            }
            else
            {
                foreach (Team team in FormMain.user.TeamList)
                {
                    if (team.CarNode != null)
                    {
                        team.CarNode.BackColor = Color.White;
                        team.CarNode.ForeColor = Color.Black;
                    }
                    else
                    {
                        team.TeamNode.BackColor = Color.White;
                        team.TeamNode.ForeColor = Color.Black;
                    }
                }
            }
            treeViewTeams.Cursor = Cursors.Default;
            enterTeamSelection = false;
        }

        //判断此车队节点是否未分组车队
        private bool isUnsignedTeamNode(TreeNode tn)
        {
            // Index 8 is the image createTeamNode gives only to a team's car node, so this is true
            // just for that node; the team-menu handlers rely on the index because Tag holds the
            // same Team on both nodes.
            if (tn.ImageIndex == 8)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Chooses the menu by the clicked node's Tag type: a Car gets the car menu, anything else
        /// the team menu. The node is selected and its Tag copied onto the menu's Tag before the
        /// menu opens, so every click handler reads its target from there; the Setting call then
        /// enables or hides items for that target. Clicking empty space removes the menu.
        /// </summary>
        private void treeViewCars_MouseButtonDown_Right(MouseEventArgs e)
        {
            try
            {
                TreeNode selNode = treeViewTeams.GetNodeAt(e.X, e.Y);
                if (selNode == null)
                {
                    treeViewTeams.ContextMenuStrip = null;
                }
                else
                {
                    treeViewTeams.SelectedNode = selNode;
                    
                    if (selNode.Tag.GetType().Name == Car.ClassName)
                    {
                        treeViewTeams.ContextMenuStrip = contextMenuStripCar;
                        contextMenuStripCar.Tag = selNode.Tag;
                        contextMenuStripCar_Setting(selNode,selNode.Tag as Car);
                    }
                    else
                    {
                        treeViewTeams.ContextMenuStrip = contextMenuStripTeam;
                        contextMenuStripTeam.Tag = selNode.Tag;
                        contextMenuStripTeam_Setting(selNode,selNode.Tag as Team);
                    }
                }

            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Applies a check change. For a team node being checked whose parent is not checked too
        /// (the node the user clicked rather than a cascade), more than 100 cars asks for
        /// confirmation, using carNum when the text starts with the str_unloca_car resource and
        /// carAllNum otherwise. The state is then copied to every child node; setting Checked
        /// raises AfterCheck again, so the change runs down to each loaded car, where the car
        /// branch starts or stops monitoring.
        /// </summary>
        public void afterCheckHandle(TreeNode tn)
        {
            try
            {
                TreeNode nd = tn;
                if (nd.Tag == null)
                {
                    return;
                }
                if (nd.Tag.GetType().Name == "Team")
                {
                    if (nd.Checked)
                    {
                        if (nd.Parent == null || nd.Parent.Checked != nd.Checked)
                        {
                            Team _team = nd.Tag as Team;
                            if (nd.Text.StartsWith(FormStartup.lc.GetStringRes("str_unloca_car")))
                            {
                                // Example: a node showing 150 direct cars prompts; answering No
                                // sets Checked back to false, which raises AfterCheck again and
                                // leaves the children unchecked.
                                if (_team.carNum > 100 && MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_6") + "[" + _team.carNum + "]" + FormStartup.lc.GetStringRes("str_tip_car_list_7") + "?", FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                                {
                                    nd.Checked = !nd.Checked;
                                    return;
                                }
                            }
                            else
                            {
                                if (_team.carAllNum > 100 && MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_6") + "[" + _team.carAllNum + "]" + FormStartup.lc.GetStringRes("str_tip_car_list_7") + "?", FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                                {
                                    nd.Checked = !nd.Checked;
                                    return;
                                }
                            }
                        }

                    }
                    foreach (TreeNode node in nd.Nodes)
                    {
                        node.Checked = nd.Checked;
                    }
                }
                else if(nd.Tag.GetType().Name == Car.ClassName)
                {
                    Car _car = nd.Tag as Car;
                    // Users whose Type is not 0 cannot monitor a car whose Stoped equals the
                    // stoped status, so the check is undone. The message appears only when the
                    // parent is unchecked, so checking a whole team does not open one message per
                    // stopped car.
                    if (nd.Checked && _car.Stoped == (int)Policy.CarStatus.stoped && FormMain.user.Type != 0)
                    {
                        nd.Checked = !nd.Checked;
                        if (nd.Parent == null || nd.Parent.Checked==false)
                        {
                            MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_10") + ":[" + _car.CarNO + "]" + FormStartup.lc.GetStringRes("str_tip_car_list_11") + "!");
                        }
                        return;
                    }
                    // MonitorCar receives the new state, so unchecking by any path, including a
                    // parent cascade, also stops monitoring.
                    FormMain.m_mainform.MonitorCar(_car, nd.Checked);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Entry point for check events. The TeamID -1 node cannot stay checked. For a team whose
        /// cars are not mounted yet, children are requested with type 2 and a roll-call is sent;
        /// the check itself is applied later, when updateTeamNode mounts the children and calls
        /// afterCheckHandle for a checked node. Mounted teams and all car nodes go straight to
        /// afterCheckHandle.
        /// </summary>
        private void treeViewTeams_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn != null)
            {
                if (tn.Tag.GetType().Name == "Team")
                {
                    Team team = tn.Tag as Team;
                    if (team.TeamID == -1)
                    {
                        if (tn.Checked)
                        {
                            tn.Checked = false;
                        }
                        return;
                    }
                    else if (team.isChildCarsMount)
                    {
                        afterCheckHandle(tn);
                    }
                    else
                    {
                        if (!team.isChildCarsMount)
                        {
                            FormMain.C_Info_Team_Get_Child(team, 2);
                            if (team.TeamID != -1)
                            {
                                CheckOnline(team, true);
                            }
                        }
                        else
                        {
                            afterCheckHandle(tn);
                        }
                    }
                }
                else
                {
                    afterCheckHandle(tn);
                }
            }
        }

        /// <summary>
        /// Hides both floating info forms when the pointer leaves the tree, so the info opened by a
        /// click does not stay on screen.
        /// </summary>
        private void treeViewTeams_MouseLeave(object sender, EventArgs e)
        {
            FormMain.frmTeamInfo.Hide();
            FormMain.frmCarInfo.Hide();
        }
        
        /// <summary>
        /// Left click handling. A click on the checkbox (the state image) only hides the info forms
        /// and leaves the change to AfterCheck. A click on a car, or on a team whose TeamID is not
        /// -1, shows that item's info form and hides the other one.
        /// </summary>
        private void treeViewCars_MouseButtonDown_Left(MouseEventArgs e)
        {
            TreeViewHitTestInfo hitTestInfo =
            treeViewTeams.HitTest(e.Location);
            if ((hitTestInfo != null) &&
            (hitTestInfo.Location == TreeViewHitTestLocations.StateImage))
            {
                FormMain.frmCarInfo.Hide();
                FormMain.frmTeamInfo.Hide();
                return;
            }

            TreeNode node = treeViewTeams.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                if (node.Tag.GetType().Name == Car.ClassName)
                {
                    Car car = node.Tag as Car;
                    FormMain.frmTeamInfo.Hide();
                    FormMain.frmCarInfo.ShowInfo(car);
                }
                else if (node.Tag.GetType().Name == "Team")
                {
                    Team team = node.Tag as Team;
                    if (team.TeamID != -1)
                    {
                        FormMain.frmCarInfo.Hide();
                        FormMain.frmTeamInfo.ShowInfo(team);
                    }
                }
            }
        }

        /// <summary>
        /// 点名
        /// </summary>
        /// <param name="team"></param>
        /// <param name="isFirstCheck"></param>
        public void CheckOnline(Team team,bool isFirstCheck)
        {
            // Sends a roll-call for the team's cars when Config.fCheckCarOnline is on or
            // isFirstCheck is true. Every call made from this control passes true, so expand,
            // check, refresh and reveal each send one.
            if (Config.fCheckCarOnline || isFirstCheck)
            {
                FormMain.C_Pos_CheckOnline(team.TeamID);
            }
        }

        /// <summary>
        /// Routes mouse downs. A click on the expand box only selects the node and leaves expanding
        /// to the tree. In pick mode a left click on an allowed team node goes to DestTeamSelected,
        /// while any other button asks whether to leave pick mode. Outside pick mode the node is
        /// selected and the left or right handler runs.
        /// </summary>
        private void treeViewTeams_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode selNode = treeViewTeams.GetNodeAt(e.X, e.Y);
            TreeViewHitTestInfo hitTestInfo =
            treeViewTeams.HitTest(e.Location);
            if ((hitTestInfo != null) &&
            (hitTestInfo.Location == TreeViewHitTestLocations.PlusMinus))
            {
                showNode(selNode, false);
                return;
            }
            if (enterTeamSelection)//in selecting state
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (selNode != null && selNode.Tag.GetType().Name == "Team")
                    {

                        Team team = selNode.Tag as Team;

                        if (filterTeams.Contains(team))
                        {
                            return;
                        }
                        if (moveTeam)
                        {
                            // Both nodes of a team carry the same Team, so the clicked node itself
                            // is compared: a team move cannot target a car node, and a car move
                            // cannot target the team node of a team that has a separate car node.
                            if (team.CarNode != null && team.CarNode == selNode)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (team.CarNode != null && team.TeamNode == selNode)
                            {
                                return;
                            }
                        }
                        DestTeamSelected(team);
                        return;
                    }
                }
                else
                {
                    DialogResult dr = MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_list_12") + "?", FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        ExitTeamSelectingState();
                    }
                    return;
                }
            }
            else
            {
                showNode(selNode, false);
                if (e.Button == MouseButtons.Left)
                {
                    treeViewCars_MouseButtonDown_Left(e);
                    return;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    treeViewCars_MouseButtonDown_Right(e);
                    return;
                }
            }
            
        }

        /// <summary>
        /// Exports to Excel every car currently loaded in each team of user.TeamList, with device
        /// ID, device number, the raw Stoped value and the service end time; cars not yet loaded
        /// into a team are not included.
        /// </summary>
        private void 导出服务期ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(FormStartup.lc.GetStringRes("str_device_id"));
            dt.Columns.Add(FormStartup.lc.GetStringRes("str_device_num"));
            dt.Columns.Add(FormStartup.lc.GetStringRes("str_service_status"));
            dt.Columns.Add(FormStartup.lc.GetStringRes("str_service_date"));
            foreach (Team tm in user.TeamList)
            {
                foreach (Car car in tm.cars)
                {
                    DataRow row = dt.NewRow();
                    row[0] = car.CarID;
                    row[1] = car.MachineNO;
                    row[2] = car.Stoped;
                    row[3] = car.OverServiceTime;
                    dt.Rows.Add(row);
                }
            }

            ExcelTool.ExportExcel(dt, FormStartup.lc.GetStringRes("str_xls_device"));
        }

        private void 批量修改服务期ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // frmBatService is held on FormMain only while the modal dialog is open and is cleared
            // as soon as it closes.
            FormMain.frmBatService = new FormBatService(FormMain.m_mainform);
            FormMain.frmBatService.ShowDialog();
            FormMain.frmBatService = null;
        }

        #region menu Stat

        /// <summary>
        /// Statistics handlers share one pattern: read the Car or Team from the menu's Tag, switch
        /// the main form to the statistics view, open the named page and call RefreshControl with a
        /// STAT_PARAM. Car handlers pass the car and its team, team handlers pass the team with car
        /// set to null. If the page is not of the expected type nothing is refreshed; errors are
        /// logged.
        /// </summary>
        private void menuStatPreviewCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatPreview sp = FormMain.m_mainform.m_statisticView.showPage("btnPreview") as StatPreview;
                    if (sp != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = car.Team;
                        param.car = car;
                        sp.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        private void menuStatPreviewTeam_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatPreview sp = FormMain.m_mainform.m_statisticView.showPage("btnPreview") as StatPreview;
                    if (sp != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = team;
                        param.car = null;
                        sp.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Same pattern as the preview handler, opening the btnMileage page for the car.
        /// </summary>
        private void menuStatMileageCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatMileage sm = FormMain.m_mainform.m_statisticView.showPage("btnMileage") as StatMileage;
                    if (sm != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = car.Team;
                        param.car = car;
                        sm.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        private void menuStatMileageTeam_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatMileage sp = FormMain.m_mainform.m_statisticView.showPage("btnMileage") as StatMileage;
                    if (sp != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = team;
                        param.car = null;
                        sp.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Same pattern, opening the btnOffline page for the car.
        /// </summary>
        private void menuStatOfflineCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatOffline sm = FormMain.m_mainform.m_statisticView.showPage("btnOffline") as StatOffline;
                    if (sm != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = car.Team;
                        param.car = car;
                        sm.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        private void menuStatOfflineTeam_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatOffline sp = FormMain.m_mainform.m_statisticView.showPage("btnOffline") as StatOffline;
                    if (sp != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = team;
                        param.car = null;
                        sp.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Same pattern, opening the btnSpeed page for the car.
        /// </summary>
        private void menuStatSpeedCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatSpeed ss = FormMain.m_mainform.m_statisticView.showPage("btnSpeed") as StatSpeed;
                    if (ss != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = car.Team;
                        param.car = car;
                        ss.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        private void emnuStatSpeedTeam_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatSpeed sp = FormMain.m_mainform.m_statisticView.showPage("btnSpeed") as StatSpeed;
                    if (sp != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = team;
                        param.car = null;
                        sp.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Same pattern, opening the btnAlarm page for the car.
        /// </summary>
        private void menuStatAlarmCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatAlarm sa = FormMain.m_mainform.m_statisticView.showPage("btnAlarm") as StatAlarm;
                    if (sa != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = car.Team;
                        param.car = car;
                        sa.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        private void menuStatAlarmTeam_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatAlarm sp = FormMain.m_mainform.m_statisticView.showPage("btnAlarm") as StatAlarm;
                    if (sp != null)
                    {
                        STAT_PARAM param = new STAT_PARAM();
                        param.team = team;
                        param.car = null;
                        sp.RefreshControl(param, false);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// The offline-terminal query and the online statistics take only the team, through their
        /// own RefreshControl(Team) overloads, so no STAT_PARAM is built.
        /// </summary>
        private void menuStatQueryOffline_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    QueryOffline sp = FormMain.m_mainform.m_statisticView.showPage("btnQueryOffline") as QueryOffline;
                    if (sp != null)
                    {
                        sp.RefreshControl(team);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void menuStatStatOnline_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    FormMain.m_mainform.SelectStatisticView();
                    StatOnline sp = FormMain.m_mainform.m_statisticView.showPage("btnOnline") as StatOnline;
                    if (sp != null)
                    {
                        sp.RefreshControl(team);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        #endregion

        #region menu Geo

        /// <summary>
        /// Geo handlers build a JsonGeo with the chosen kind (point, line or region), the owner
        /// kind and the owner's ID, create and show FormGeo on first use or focus the existing one,
        /// then pass the JsonGeo through SetFromMethod. Because the window is kept in one field on
        /// the main form, later requests go to the same window.
        /// </summary>
        private void menuAddPtByTeam_Click(object sender, EventArgs e)
        {
            try
            {
                Team team = contextMenuStripTeam.Tag as Team;
                if (team != null)
                {
                    JsonGeo jg = new JsonGeo();
                    jg.geoType = (int)PostalGeo.GEOTYPE.point;
                    jg.ownerType = (int)PostalGeo.OWNERTYPE.team;
                    jg.ownerId = team.TeamID;
                    if (FormMain.m_mainform.m_FormGeo == null)
                    {
                        FormMain.m_mainform.m_FormGeo = new FormGeo();
                        FormMain.m_mainform.m_FormGeo.Show();
                    }
                    else
                    {
                        FormMain.m_mainform.m_FormGeo.Select();
                    }
                    FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void menuAddLineByTeam_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                JsonGeo jg = new JsonGeo();
                jg.geoType = (int)PostalGeo.GEOTYPE.line;
                jg.ownerType = (int)PostalGeo.OWNERTYPE.team;
                jg.ownerId = team.TeamID;
                if (FormMain.m_mainform.m_FormGeo == null)
                {
                    FormMain.m_mainform.m_FormGeo = new FormGeo();
                    FormMain.m_mainform.m_FormGeo.Show();
                }
                else
                {
                    FormMain.m_mainform.m_FormGeo.Select();
                }
                FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
            }
        }

        private void menuAddRegionByTeam_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                JsonGeo jg = new JsonGeo();
                jg.geoType = (int)PostalGeo.GEOTYPE.region;
                jg.ownerType = (int)PostalGeo.OWNERTYPE.team;
                jg.ownerId = team.TeamID;
                if (FormMain.m_mainform.m_FormGeo == null)
                {
                    FormMain.m_mainform.m_FormGeo = new FormGeo();
                    FormMain.m_mainform.m_FormGeo.Show();
                }
                else
                {
                    FormMain.m_mainform.m_FormGeo.Select();
                }
                FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
            }
        }

        /// <summary>
        /// FormGeoList is created and shown on first use; later clicks only bring it forward.
        /// </summary>
        private void menuManagerGeoByTeam_Click(object sender, EventArgs e)
        {
            if (FormMain.m_mainform.m_FormGeoList == null)
            {
                FormMain.m_mainform.m_FormGeoList = new FormGeoList();
                FormMain.m_mainform.m_FormGeoList.Show();
            }
            FormMain.m_mainform.m_FormGeoList.Select();
        }

        /// <summary>
        /// Car version of the point handler: the owner is the car and its CarID.
        /// </summary>
        private void menuAddPtByCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    JsonGeo jg = new JsonGeo();
                    jg.geoType = (int)PostalGeo.GEOTYPE.point;
                    jg.ownerType = (int)PostalGeo.OWNERTYPE.car;
                    jg.ownerId = car.CarID;
                    if (FormMain.m_mainform.m_FormGeo == null)
                    {
                        FormMain.m_mainform.m_FormGeo = new FormGeo();
                        FormMain.m_mainform.m_FormGeo.Show();
                    }
                    else
                    {
                        FormMain.m_mainform.m_FormGeo.Select();
                    }
                    FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        private void menuAddLineByCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    JsonGeo jg = new JsonGeo();
                    jg.geoType = (int)PostalGeo.GEOTYPE.line;
                    jg.ownerType = (int)PostalGeo.OWNERTYPE.car;
                    jg.ownerId = car.CarID;
                    if (FormMain.m_mainform.m_FormGeo == null)
                    {
                        FormMain.m_mainform.m_FormGeo = new FormGeo();
                        FormMain.m_mainform.m_FormGeo.Show();
                    }
                    else
                    {
                        FormMain.m_mainform.m_FormGeo.Select();
                    }
                    FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void menuAddRegionByCar_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = contextMenuStripCar.Tag as Car;
                if (car != null)
                {
                    JsonGeo jg = new JsonGeo();
                    jg.geoType = (int)PostalGeo.GEOTYPE.region;
                    jg.ownerType = (int)PostalGeo.OWNERTYPE.car;
                    jg.ownerId = car.CarID;
                    if (FormMain.m_mainform.m_FormGeo == null)
                    {
                        FormMain.m_mainform.m_FormGeo = new FormGeo();
                        FormMain.m_mainform.m_FormGeo.Show();
                    }
                    else
                    {
                        FormMain.m_mainform.m_FormGeo.Select();
                    }
                    FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Same as the team handler; the list window does not depend on the clicked car.
        /// </summary>
        private void menuManagerGeoByCar_Click(object sender, EventArgs e)
        {
            if (FormMain.m_mainform.m_FormGeoList == null)
            {
                FormMain.m_mainform.m_FormGeoList = new FormGeoList();
                FormMain.m_mainform.m_FormGeoList.Show();
            }
            FormMain.m_mainform.m_FormGeoList.Select();
        }
        #endregion

        /// <summary>
        /// Loads a team's children just before its node opens. Ignored while the team or this view
        /// is loading, so expansions caused by rebuilding do not send requests. Opening the car
        /// node asks for cars only (type 0) unless they are mounted, in which case only a roll-call
        /// is sent; opening the team node always asks with type 2, followed by a roll-call for real
        /// teams. The expand is not cancelled, so the node opens with whatever it already holds,
        /// such as the refresh placeholder.
        /// </summary>
        public void treeViewTeams_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn != null)
            {
                if (tn.Tag.GetType().Name == "Team")
                {
                    Team team = tn.Tag as Team;
                    if (team.isLoading || isLoading)
                    {
                        return;
                    }
                    if (team.CarNode != null && team.CarNode == tn)
                    {
                        if (!team.isChildCarsMount)
                        {
                            FormMain.C_Info_Team_Get_Child(team, 0);
                        }
                        else
                        {
                            CheckOnline(team, true);
                            return;
                        }
                    }
                    else
                    {
                        FormMain.C_Info_Team_Get_Child(team, 2);
                    }

                    if (team.TeamID != -1)
                    {
                        CheckOnline(team, true);
                    }
                }
            }

        }

        /// <summary>
        /// Reloads one team from scratch: collapses and empties its node, removes its direct child
        /// teams from TeamList and teamsTable, removes its cars from carsTable, clears both lists
        /// and resets the update versions, then requests children with type 2 and sends a
        /// roll-call. Nothing happens while the team is loading.
        /// </summary>
        private void 刷新车队ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewTeams.SelectedNode;
            if (tn != null && tn.Tag.GetType().Name == "Team")
            {
                tn.Collapse();
                Team team = tn.Tag as Team;
                if (!team.isLoading)
                {
                    team.TeamNode.Nodes.Clear();
                    foreach (Team t in team.children)
                    {
                        FormMain.user.TeamList.Remove(t);
                        FormMain.user.teamsTable.Remove(t.TeamID);

                    }
                    team.children.Clear();
                    foreach (Car car in team.cars)
                    {
                        FormMain.user.carsTable.Remove(car.CarID);
                    }
                    team.cars.Clear();
                    team.resetUpdateTimeVersions();
                    FormMain.C_Info_Team_Get_Child(team, 2);
                    if (team.TeamID != -1)
                    {
                        CheckOnline(team, true);
                    }
                    FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tips_refreshTeam_suc") + "(" + team.TeamName + ")");
                }
            }
        }

        private void ToolStripMenuItemBatMoveServer_Click(object sender, EventArgs e)
        {
            FormMoveServer frm = new FormMoveServer();
            frm.ShowDialog();
        }

        /// <summary>
        /// Before the submenu opens, asks the web server for the team's protection switch. On
        /// success both items are shown with the current state checked and disabled and the other
        /// one enabled; for example onOff true checks and disables Open and enables Close. If the
        /// query fails both items are hidden.
        /// </summary>
        private void ToolStripMenuItemProTeamPsw_DropDownOpening(object sender, EventArgs e)
        {
            TreeNode tn = treeViewTeams.SelectedNode;
            if (tn != null && tn.Tag.GetType().Name == "Team")
            {
                Team team =tn.Tag as Team;

                string keyStr;
                bool onOff;
                if (WebServerThread.WebServer_GetCommonSwitch((int)WebServerThread.PasswordType.Team, team.TeamID, 0, out onOff, out keyStr))
                {
                    ToolStripMenuItemOpenPro.Visible = true;
                    ToolStripMenuItemClosePro.Visible = true;

                    ToolStripMenuItemOpenPro.Checked = onOff;
                    ToolStripMenuItemClosePro.Checked = !onOff;

                    ToolStripMenuItemOpenPro.Enabled = !onOff;
                    ToolStripMenuItemClosePro.Enabled = onOff;
                }
                else
                {
                    ToolStripMenuItemOpenPro.Visible = false;
                    ToolStripMenuItemClosePro.Visible = false;
                }
            }
        }

        /// <summary>
        /// Turns the switch on; on failure keyStr carries the text shown in the message.
        /// </summary>
        private void ToolStripMenuItemOpenPro_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewTeams.SelectedNode;
            if (tn != null && tn.Tag.GetType().Name == "Team")
            {
                Team team = tn.Tag as Team;

                string keyStr;
                if (WebServerThread.WebServer_SetCommonSwitch((int)WebServerThread.PasswordType.Team, team.TeamID, 0, true, out keyStr))
                {
                    MessageBox.Show("设置成功");
                }
                else
                {
                    MessageBox.Show(string.Format("设置失败，{0}", keyStr));
                }
            }
        }

        /// <summary>
        /// Turns the switch off, reporting the outcome the same way as the open handler.
        /// </summary>
        private void ToolStripMenuItemClosePro_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewTeams.SelectedNode;
            if (tn != null && tn.Tag.GetType().Name == "Team")
            {
                Team team = tn.Tag as Team;

                string keyStr;
                if (WebServerThread.WebServer_SetCommonSwitch((int)WebServerThread.PasswordType.Team, team.TeamID, 0, false, out keyStr))
                {
                    MessageBox.Show("设置成功");
                }
                else
                {
                    MessageBox.Show(string.Format("设置失败，{0}", keyStr));
                }
            }
        }

        /// <summary>
        /// Disposing the designer container releases the menus, image list and timer that were
        /// created with it.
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
        /// Designer layout. Besides sizes and texts it wires every event handler of this class and
        /// fills imageListTeam, whose indices the code depends on: 6 and 7 are car_offline and
        /// car_online, 8 the car-node image, 15 the icon fillSearchTeamResult gives teams and 16
        /// the refresh placeholder. timerKeySearch waits 2000 ms, and the team menu is the tree's
        /// first context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarsMgrView));
            this.splitContainerResultAndList = new System.Windows.Forms.SplitContainer();
            this.listViewResult = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageListTeam = new System.Windows.Forms.ImageList(this.components);
            this.treeViewTeams = new RalroRa.BaseControl.UserTreeView();
            this.contextMenuStripTeam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTeamModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuGeoManagerByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddPtByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddLineByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddRegionByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuManagerGeoByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeamMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeamDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatPreviewTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatMileageTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatOfflineTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatSpeedTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatAlarmTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuQueryOfflineByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatOnlineByTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSearchHisRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTeamAddTeam = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeamAddCar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCarsBat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatAddCars = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatMoveCars = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemButtonChange = new System.Windows.Forms.ToolStripMenuItem();
            this.BatModSerDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBatMoveServer = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBatAddCarsInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemProTeamPsw = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenPro = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClosePro = new System.Windows.Forms.ToolStripMenuItem();
            this.DaySerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MonthSerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSearchObj = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxExKey = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonQueryCar = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStripCar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLocate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHisTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.PostDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatPreviewCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatMileageCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatOfflineCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatSpeedCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatAlarmCar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAround = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCarHisRangeSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.MileMainAddToolStripMenuItemCar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStolened = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGeoManagerByCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddPtByCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddLineByCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddRegionByCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuManagerGeoByCar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCarMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDeadline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemServiceState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemServiceControl = new System.Windows.Forms.ToolStripMenuItem();
            this.timerKeySearch = new System.Windows.Forms.Timer(this.components);
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxRefresh = new System.Windows.Forms.PictureBox();
            this.splitContainerResultAndList.Panel1.SuspendLayout();
            this.splitContainerResultAndList.Panel2.SuspendLayout();
            this.splitContainerResultAndList.SuspendLayout();
            this.contextMenuStripTeam.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStripCar.SuspendLayout();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).BeginInit();
            this.SuspendLayout();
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
            this.splitContainerResultAndList.Panel2.Controls.Add(this.treeViewTeams);
            this.splitContainerResultAndList.Size = new System.Drawing.Size(516, 507);
            this.splitContainerResultAndList.SplitterDistance = 105;
            this.splitContainerResultAndList.TabIndex = 24;
            // 
            // listViewResult
            // 
            this.listViewResult.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listViewResult.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.listViewResult.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.listViewResult.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.DashSolid;
            this.listViewResult.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.listViewResult.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listViewResult.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.DashSolid;
            this.listViewResult.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.DashSolid;
            this.listViewResult.Border.Class = "ListViewBorder";
            this.listViewResult.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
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
            this.listViewResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewResult_MouseClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 30;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "车辆编号";
            this.columnHeader4.Width = 72;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "车主号码";
            this.columnHeader1.Width = 80;
            // 
            // imageListTeam
            // 
            this.imageListTeam.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTeam.ImageStream")));
            this.imageListTeam.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTeam.Images.SetKeyName(0, "管理员图标.bmp");
            this.imageListTeam.Images.SetKeyName(1, "一级车队.bmp");
            this.imageListTeam.Images.SetKeyName(2, "二级车队.bmp");
            this.imageListTeam.Images.SetKeyName(3, "team3.bmp");
            this.imageListTeam.Images.SetKeyName(4, "team4.bmp");
            this.imageListTeam.Images.SetKeyName(5, "team5.bmp");
            this.imageListTeam.Images.SetKeyName(6, "car_offline.png");
            this.imageListTeam.Images.SetKeyName(7, "car_online.png");
            this.imageListTeam.Images.SetKeyName(8, "未分组车队图标.bmp");
            this.imageListTeam.Images.SetKeyName(9, "未激活图标.png");
            this.imageListTeam.Images.SetKeyName(10, "team6.bmp");
            this.imageListTeam.Images.SetKeyName(11, "team7.bmp");
            this.imageListTeam.Images.SetKeyName(12, "team8.bmp");
            this.imageListTeam.Images.SetKeyName(13, "team9.bmp");
            this.imageListTeam.Images.SetKeyName(14, "team10.bmp");
            this.imageListTeam.Images.SetKeyName(15, "车队图标.bmp");
            this.imageListTeam.Images.SetKeyName(16, "refresh.jpg");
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
            this.treeViewTeams.Font = new System.Drawing.Font("宋体", 9F);
            this.treeViewTeams.ForeColor = System.Drawing.Color.Black;
            this.treeViewTeams.ImageIndex = 0;
            this.treeViewTeams.ImageList = this.imageListTeam;
            this.treeViewTeams.ItemHeight = 18;
            this.treeViewTeams.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.treeViewTeams.Location = new System.Drawing.Point(0, 0);
            this.treeViewTeams.Name = "treeViewTeams";
            this.treeViewTeams.SelectedImageIndex = 0;
            this.treeViewTeams.ShowNodeToolTips = true;
            this.treeViewTeams.Size = new System.Drawing.Size(516, 398);
            this.treeViewTeams.TabIndex = 23;
            this.treeViewTeams.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTeams_AfterCheck);
            this.treeViewTeams.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTeams_BeforeExpand);
            this.treeViewTeams.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTeams_NodeMouseDoubleClick);
            this.treeViewTeams.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewTeams_MouseDown);
            this.treeViewTeams.MouseLeave += new System.EventHandler(this.treeViewTeams_MouseLeave);
            // 
            // contextMenuStripTeam
            // 
            this.contextMenuStripTeam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTeamModify,
            this.toolStripSeparator7,
            this.menuGeoManagerByTeam,
            this.toolStripMenuItemTeamMove,
            this.toolStripMenuItemTeamDel,
            this.menuStatTeam,
            this.toolStripSeparator9,
            this.toolStripMenuItem1,
            this.toolStripMenuItemSearchHisRegion,
            this.toolStripSeparator3,
            this.toolStripMenuItemTeamAddTeam,
            this.toolStripMenuItemTeamAddCar,
            this.toolStripMenuItemCarsBat,
            this.toolStripSeparator6,
            this.toolStripMenuRefresh,
            this.toolStripSeparator1,
            this.ToolStripMenuItemProTeamPsw});
            this.contextMenuStripTeam.Name = "contextMenuStripTeam";
            this.contextMenuStripTeam.Size = new System.Drawing.Size(181, 320);
            // 
            // toolStripMenuItemTeamModify
            // 
            this.toolStripMenuItemTeamModify.Name = "toolStripMenuItemTeamModify";
            this.toolStripMenuItemTeamModify.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemTeamModify.Text = "修改信息";
            this.toolStripMenuItemTeamModify.Click += new System.EventHandler(this.toolStripMenuItemTeamModify_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(177, 6);
            // 
            // menuGeoManagerByTeam
            // 
            this.menuGeoManagerByTeam.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddPtByTeam,
            this.menuAddLineByTeam,
            this.menuAddRegionByTeam,
            this.menuManagerGeoByTeam});
            this.menuGeoManagerByTeam.Name = "menuGeoManagerByTeam";
            this.menuGeoManagerByTeam.Size = new System.Drawing.Size(180, 22);
            this.menuGeoManagerByTeam.Text = "空间对象管理";
            // 
            // menuAddPtByTeam
            // 
            this.menuAddPtByTeam.Name = "menuAddPtByTeam";
            this.menuAddPtByTeam.Size = new System.Drawing.Size(148, 22);
            this.menuAddPtByTeam.Text = "添加标记点";
            this.menuAddPtByTeam.Click += new System.EventHandler(this.menuAddPtByTeam_Click);
            // 
            // menuAddLineByTeam
            // 
            this.menuAddLineByTeam.Name = "menuAddLineByTeam";
            this.menuAddLineByTeam.Size = new System.Drawing.Size(148, 22);
            this.menuAddLineByTeam.Text = "添加路线";
            this.menuAddLineByTeam.Click += new System.EventHandler(this.menuAddLineByTeam_Click);
            // 
            // menuAddRegionByTeam
            // 
            this.menuAddRegionByTeam.Name = "menuAddRegionByTeam";
            this.menuAddRegionByTeam.Size = new System.Drawing.Size(148, 22);
            this.menuAddRegionByTeam.Text = "添加电子围栏";
            this.menuAddRegionByTeam.Click += new System.EventHandler(this.menuAddRegionByTeam_Click);
            // 
            // menuManagerGeoByTeam
            // 
            this.menuManagerGeoByTeam.Name = "menuManagerGeoByTeam";
            this.menuManagerGeoByTeam.Size = new System.Drawing.Size(148, 22);
            this.menuManagerGeoByTeam.Text = "管理空间对象";
            this.menuManagerGeoByTeam.Click += new System.EventHandler(this.menuManagerGeoByTeam_Click);
            // 
            // toolStripMenuItemTeamMove
            // 
            this.toolStripMenuItemTeamMove.Name = "toolStripMenuItemTeamMove";
            this.toolStripMenuItemTeamMove.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemTeamMove.Text = "划拨";
            this.toolStripMenuItemTeamMove.Click += new System.EventHandler(this.toolStripMenuItemTeamMove_Click);
            // 
            // toolStripMenuItemTeamDel
            // 
            this.toolStripMenuItemTeamDel.Name = "toolStripMenuItemTeamDel";
            this.toolStripMenuItemTeamDel.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemTeamDel.Text = "删除";
            this.toolStripMenuItemTeamDel.Click += new System.EventHandler(this.toolStripMenuItemTeamDel_Click);
            // 
            // menuStatTeam
            // 
            this.menuStatTeam.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStatPreviewTeam,
            this.menuStatMileageTeam,
            this.menuStatOfflineTeam,
            this.menuStatSpeedTeam,
            this.menuStatAlarmTeam,
            this.menuQueryOfflineByTeam,
            this.menuStatOnlineByTeam});
            this.menuStatTeam.Name = "menuStatTeam";
            this.menuStatTeam.Size = new System.Drawing.Size(180, 22);
            this.menuStatTeam.Text = "数据统计";
            // 
            // menuStatPreviewTeam
            // 
            this.menuStatPreviewTeam.Name = "menuStatPreviewTeam";
            this.menuStatPreviewTeam.Size = new System.Drawing.Size(148, 22);
            this.menuStatPreviewTeam.Text = "统计总览";
            this.menuStatPreviewTeam.Click += new System.EventHandler(this.menuStatPreviewTeam_Click);
            // 
            // menuStatMileageTeam
            // 
            this.menuStatMileageTeam.Name = "menuStatMileageTeam";
            this.menuStatMileageTeam.Size = new System.Drawing.Size(148, 22);
            this.menuStatMileageTeam.Text = "里程统计";
            this.menuStatMileageTeam.Click += new System.EventHandler(this.menuStatMileageTeam_Click);
            // 
            // menuStatOfflineTeam
            // 
            this.menuStatOfflineTeam.Name = "menuStatOfflineTeam";
            this.menuStatOfflineTeam.Size = new System.Drawing.Size(148, 22);
            this.menuStatOfflineTeam.Text = "离线统计";
            this.menuStatOfflineTeam.Click += new System.EventHandler(this.menuStatOfflineTeam_Click);
            // 
            // menuStatSpeedTeam
            // 
            this.menuStatSpeedTeam.Name = "menuStatSpeedTeam";
            this.menuStatSpeedTeam.Size = new System.Drawing.Size(148, 22);
            this.menuStatSpeedTeam.Text = "超速统计";
            this.menuStatSpeedTeam.Click += new System.EventHandler(this.emnuStatSpeedTeam_Click);
            // 
            // menuStatAlarmTeam
            // 
            this.menuStatAlarmTeam.Name = "menuStatAlarmTeam";
            this.menuStatAlarmTeam.Size = new System.Drawing.Size(148, 22);
            this.menuStatAlarmTeam.Text = "报警统计";
            this.menuStatAlarmTeam.Click += new System.EventHandler(this.menuStatAlarmTeam_Click);
            // 
            // menuQueryOfflineByTeam
            // 
            this.menuQueryOfflineByTeam.Name = "menuQueryOfflineByTeam";
            this.menuQueryOfflineByTeam.Size = new System.Drawing.Size(148, 22);
            this.menuQueryOfflineByTeam.Text = "离线终端查询";
            this.menuQueryOfflineByTeam.Click += new System.EventHandler(this.menuStatQueryOffline_Click);
            // 
            // menuStatOnlineByTeam
            // 
            this.menuStatOnlineByTeam.Name = "menuStatOnlineByTeam";
            this.menuStatOnlineByTeam.Size = new System.Drawing.Size(148, 22);
            this.menuStatOnlineByTeam.Text = "在线状态统计";
            this.menuStatOnlineByTeam.Click += new System.EventHandler(this.menuStatStatOnline_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOrderSelected,
            this.toolStripMenuItemOrderAll});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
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
            this.toolStripMenuItemSearchHisRegion.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemSearchHisRegion.Text = "搜索历史区域";
            this.toolStripMenuItemSearchHisRegion.Click += new System.EventHandler(this.toolStripMenuItemSearchHisRegion_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemTeamAddTeam
            // 
            this.toolStripMenuItemTeamAddTeam.Name = "toolStripMenuItemTeamAddTeam";
            this.toolStripMenuItemTeamAddTeam.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemTeamAddTeam.Text = "添加车队";
            this.toolStripMenuItemTeamAddTeam.Click += new System.EventHandler(this.toolStripMenuItemTeamAddTeam_Click);
            // 
            // toolStripMenuItemTeamAddCar
            // 
            this.toolStripMenuItemTeamAddCar.Name = "toolStripMenuItemTeamAddCar";
            this.toolStripMenuItemTeamAddCar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemTeamAddCar.Text = "添加车辆";
            this.toolStripMenuItemTeamAddCar.Click += new System.EventHandler(this.toolStripMenuItemTeamAddCar_Click);
            // 
            // toolStripMenuItemCarsBat
            // 
            this.toolStripMenuItemCarsBat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBatAddCars,
            this.toolStripMenuItemBatMoveCars,
            this.toolStripMenuItemBatOutput,
            this.ToolStripMenuItemButtonChange,
            this.BatModSerDateToolStripMenuItem,
            this.ToolStripMenuItemBatMoveServer,
            this.ToolStripMenuItemBatAddCarsInfo});
            this.toolStripMenuItemCarsBat.Name = "toolStripMenuItemCarsBat";
            this.toolStripMenuItemCarsBat.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemCarsBat.Text = "批量操作";
            // 
            // toolStripMenuItemBatAddCars
            // 
            this.toolStripMenuItemBatAddCars.Name = "toolStripMenuItemBatAddCars";
            this.toolStripMenuItemBatAddCars.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemBatAddCars.Text = "批量添加";
            this.toolStripMenuItemBatAddCars.Click += new System.EventHandler(this.ToolStripMenuItemBatAddCars_Click);
            // 
            // toolStripMenuItemBatMoveCars
            // 
            this.toolStripMenuItemBatMoveCars.Name = "toolStripMenuItemBatMoveCars";
            this.toolStripMenuItemBatMoveCars.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemBatMoveCars.Text = "批量划拨";
            this.toolStripMenuItemBatMoveCars.Click += new System.EventHandler(this.ToolStripMenuItemBatMoveCars_Click);
            // 
            // toolStripMenuItemBatOutput
            // 
            this.toolStripMenuItemBatOutput.Name = "toolStripMenuItemBatOutput";
            this.toolStripMenuItemBatOutput.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemBatOutput.Text = "批量导出";
            this.toolStripMenuItemBatOutput.Click += new System.EventHandler(this.ToolStripMenuItemBatOutput_Click);
            // 
            // ToolStripMenuItemButtonChange
            // 
            this.ToolStripMenuItemButtonChange.Name = "ToolStripMenuItemButtonChange";
            this.ToolStripMenuItemButtonChange.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemButtonChange.Text = "批量修改";
            this.ToolStripMenuItemButtonChange.Visible = false;
            this.ToolStripMenuItemButtonChange.Click += new System.EventHandler(this.ToolStripMenuItemButtonChange_Click);
            // 
            // BatModSerDateToolStripMenuItem
            // 
            this.BatModSerDateToolStripMenuItem.Name = "BatModSerDateToolStripMenuItem";
            this.BatModSerDateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.BatModSerDateToolStripMenuItem.Text = "批量修改服务期";
            this.BatModSerDateToolStripMenuItem.Click += new System.EventHandler(this.批量修改服务期ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemBatMoveServer
            // 
            this.ToolStripMenuItemBatMoveServer.Name = "ToolStripMenuItemBatMoveServer";
            this.ToolStripMenuItemBatMoveServer.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemBatMoveServer.Text = "批量预划拨";
            this.ToolStripMenuItemBatMoveServer.Click += new System.EventHandler(this.ToolStripMenuItemBatMoveServer_Click);
            // 
            // ToolStripMenuItemBatAddCarsInfo
            // 
            this.ToolStripMenuItemBatAddCarsInfo.Name = "ToolStripMenuItemBatAddCarsInfo";
            this.ToolStripMenuItemBatAddCarsInfo.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemBatAddCarsInfo.Text = "批量修改终端信息";
            this.ToolStripMenuItemBatAddCarsInfo.Click += new System.EventHandler(this.ToolStripMenuItemBatAddCarsInfo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuRefresh
            // 
            this.toolStripMenuRefresh.Name = "toolStripMenuRefresh";
            this.toolStripMenuRefresh.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuRefresh.Text = "重新下载车辆列表";
            this.toolStripMenuRefresh.Click += new System.EventHandler(this.刷新车队ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // ToolStripMenuItemProTeamPsw
            // 
            this.ToolStripMenuItemProTeamPsw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpenPro,
            this.ToolStripMenuItemClosePro});
            this.ToolStripMenuItemProTeamPsw.Name = "ToolStripMenuItemProTeamPsw";
            this.ToolStripMenuItemProTeamPsw.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemProTeamPsw.Text = "保护车队密码";
            this.ToolStripMenuItemProTeamPsw.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemProTeamPsw_DropDownOpening);
            // 
            // ToolStripMenuItemOpenPro
            // 
            this.ToolStripMenuItemOpenPro.Name = "ToolStripMenuItemOpenPro";
            this.ToolStripMenuItemOpenPro.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemOpenPro.Text = "开启密码保护";
            this.ToolStripMenuItemOpenPro.Click += new System.EventHandler(this.ToolStripMenuItemOpenPro_Click);
            // 
            // ToolStripMenuItemClosePro
            // 
            this.ToolStripMenuItemClosePro.Name = "ToolStripMenuItemClosePro";
            this.ToolStripMenuItemClosePro.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemClosePro.Text = "关闭密码保护";
            this.ToolStripMenuItemClosePro.Click += new System.EventHandler(this.ToolStripMenuItemClosePro_Click);
            // 
            // DaySerToolStripMenuItem
            // 
            this.DaySerToolStripMenuItem.Name = "DaySerToolStripMenuItem";
            this.DaySerToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // MonthSerToolStripMenuItem
            // 
            this.MonthSerToolStripMenuItem.Name = "MonthSerToolStripMenuItem";
            this.MonthSerToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Black;
            this.radioButton2.Location = new System.Drawing.Point(133, 8);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 29;
            this.radioButton2.Text = "车队";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButtonSearchObj
            // 
            this.radioButtonSearchObj.AutoSize = true;
            this.radioButtonSearchObj.Checked = true;
            this.radioButtonSearchObj.ForeColor = System.Drawing.Color.Black;
            this.radioButtonSearchObj.Location = new System.Drawing.Point(68, 8);
            this.radioButtonSearchObj.Name = "radioButtonSearchObj";
            this.radioButtonSearchObj.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSearchObj.TabIndex = 28;
            this.radioButtonSearchObj.TabStop = true;
            this.radioButtonSearchObj.Text = "车辆";
            this.radioButtonSearchObj.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "搜索目标:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "关键字:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxExKey
            // 
            this.comboBoxExKey.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxExKey.DisplayMember = "Text";
            this.comboBoxExKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExKey.FormattingEnabled = true;
            this.comboBoxExKey.ItemHeight = 14;
            this.comboBoxExKey.Location = new System.Drawing.Point(67, 30);
            this.comboBoxExKey.MaxDropDownItems = 10;
            this.comboBoxExKey.Name = "comboBoxExKey";
            this.comboBoxExKey.Size = new System.Drawing.Size(195, 20);
            this.comboBoxExKey.TabIndex = 24;
            this.comboBoxExKey.TextChanged += new System.EventHandler(this.comboBoxExKey_TextChanged);
            this.comboBoxExKey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxExKey_PreviewKeyDown);
            // 
            // buttonQueryCar
            // 
            this.buttonQueryCar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonQueryCar.BackColor = System.Drawing.Color.Transparent;
            this.buttonQueryCar.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonQueryCar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonQueryCar.ForeColor = System.Drawing.Color.Black;
            this.buttonQueryCar.Location = new System.Drawing.Point(196, 4);
            this.buttonQueryCar.Name = "buttonQueryCar";
            this.buttonQueryCar.Size = new System.Drawing.Size(66, 20);
            this.buttonQueryCar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonQueryCar.TabIndex = 25;
            this.buttonQueryCar.Text = "高级";
            this.buttonQueryCar.Click += new System.EventHandler(this.buttonQueryCar_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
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
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainerResultAndList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 61);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(516, 507);
            this.panel2.TabIndex = 35;
            // 
            // contextMenuStripCar
            // 
            this.contextMenuStripCar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLocate,
            this.toolStripMenuItemHisTrace,
            this.PostDayToolStripMenuItem,
            this.menuStatCar,
            this.toolStripMenuItemAround,
            this.toolStripMenuItemCarHisRangeSearch,
            this.MileMainAddToolStripMenuItemCar,
            this.toolStripMenuItemCmd,
            this.toolStripMenuItemStolened,
            this.menuGeoManagerByCar,
            this.toolStripSeparator4,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemUsage,
            this.toolStripMenuItemCarMove,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator8,
            this.toolStripMenuItemDeadline,
            this.toolStripMenuItemServiceState,
            this.toolStripMenuItemServiceControl});
            this.contextMenuStripCar.Name = "contextMenuStripCar";
            this.contextMenuStripCar.Size = new System.Drawing.Size(149, 390);
            // 
            // toolStripMenuItemLocate
            // 
            this.toolStripMenuItemLocate.Name = "toolStripMenuItemLocate";
            this.toolStripMenuItemLocate.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemLocate.Text = "定位";
            this.toolStripMenuItemLocate.Click += new System.EventHandler(this.toolStripMenuItemLocate_Click);
            // 
            // toolStripMenuItemHisTrace
            // 
            this.toolStripMenuItemHisTrace.Name = "toolStripMenuItemHisTrace";
            this.toolStripMenuItemHisTrace.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemHisTrace.Text = "历史轨迹";
            this.toolStripMenuItemHisTrace.Click += new System.EventHandler(this.toolStripMenuItemHisTrace_Click);
            // 
            // PostDayToolStripMenuItem
            // 
            this.PostDayToolStripMenuItem.Name = "PostDayToolStripMenuItem";
            this.PostDayToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            // 
            // menuStatCar
            // 
            this.menuStatCar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStatPreviewCar,
            this.menuStatMileageCar,
            this.menuStatOfflineCar,
            this.menuStatSpeedCar,
            this.menuStatAlarmCar});
            this.menuStatCar.Name = "menuStatCar";
            this.menuStatCar.Size = new System.Drawing.Size(148, 22);
            this.menuStatCar.Text = "数据统计";
            // 
            // menuStatPreviewCar
            // 
            this.menuStatPreviewCar.Name = "menuStatPreviewCar";
            this.menuStatPreviewCar.Size = new System.Drawing.Size(124, 22);
            this.menuStatPreviewCar.Text = "统计总览";
            this.menuStatPreviewCar.Click += new System.EventHandler(this.menuStatPreviewCar_Click);
            // 
            // menuStatMileageCar
            // 
            this.menuStatMileageCar.Name = "menuStatMileageCar";
            this.menuStatMileageCar.Size = new System.Drawing.Size(124, 22);
            this.menuStatMileageCar.Text = "里程统计";
            this.menuStatMileageCar.Click += new System.EventHandler(this.menuStatMileageCar_Click);
            // 
            // menuStatOfflineCar
            // 
            this.menuStatOfflineCar.Name = "menuStatOfflineCar";
            this.menuStatOfflineCar.Size = new System.Drawing.Size(124, 22);
            this.menuStatOfflineCar.Text = "离线统计";
            this.menuStatOfflineCar.Click += new System.EventHandler(this.menuStatOfflineCar_Click);
            // 
            // menuStatSpeedCar
            // 
            this.menuStatSpeedCar.Name = "menuStatSpeedCar";
            this.menuStatSpeedCar.Size = new System.Drawing.Size(124, 22);
            this.menuStatSpeedCar.Text = "超速统计";
            this.menuStatSpeedCar.Click += new System.EventHandler(this.menuStatSpeedCar_Click);
            // 
            // menuStatAlarmCar
            // 
            this.menuStatAlarmCar.Name = "menuStatAlarmCar";
            this.menuStatAlarmCar.Size = new System.Drawing.Size(124, 22);
            this.menuStatAlarmCar.Text = "报警统计";
            this.menuStatAlarmCar.Click += new System.EventHandler(this.menuStatAlarmCar_Click);
            // 
            // toolStripMenuItemAround
            // 
            this.toolStripMenuItemAround.Name = "toolStripMenuItemAround";
            this.toolStripMenuItemAround.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemAround.Text = "搜索周边车辆";
            this.toolStripMenuItemAround.Click += new System.EventHandler(this.toolStripMenuItemAround_Click);
            // 
            // toolStripMenuItemCarHisRangeSearch
            // 
            this.toolStripMenuItemCarHisRangeSearch.Name = "toolStripMenuItemCarHisRangeSearch";
            this.toolStripMenuItemCarHisRangeSearch.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemCarHisRangeSearch.Text = "搜索历史区域";
            this.toolStripMenuItemCarHisRangeSearch.Click += new System.EventHandler(this.toolStripMenuItemCarHisRangeSearch_Click);
            // 
            // MileMainAddToolStripMenuItemCar
            // 
            this.MileMainAddToolStripMenuItemCar.Name = "MileMainAddToolStripMenuItemCar";
            this.MileMainAddToolStripMenuItemCar.Size = new System.Drawing.Size(148, 22);
            // 
            // toolStripMenuItemCmd
            // 
            this.toolStripMenuItemCmd.Name = "toolStripMenuItemCmd";
            this.toolStripMenuItemCmd.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemCmd.Text = "下发指令";
            this.toolStripMenuItemCmd.Click += new System.EventHandler(this.toolStripMenuItemCmd_Click);
            // 
            // toolStripMenuItemStolened
            // 
            this.toolStripMenuItemStolened.Name = "toolStripMenuItemStolened";
            this.toolStripMenuItemStolened.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemStolened.Text = "失窃";
            this.toolStripMenuItemStolened.Click += new System.EventHandler(this.toolStripMenuItemStolened_Click);
            // 
            // menuGeoManagerByCar
            // 
            this.menuGeoManagerByCar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddPtByCar,
            this.menuAddLineByCar,
            this.menuAddRegionByCar,
            this.menuManagerGeoByCar});
            this.menuGeoManagerByCar.Name = "menuGeoManagerByCar";
            this.menuGeoManagerByCar.Size = new System.Drawing.Size(148, 22);
            this.menuGeoManagerByCar.Text = "空间对象管理";
            // 
            // menuAddPtByCar
            // 
            this.menuAddPtByCar.Name = "menuAddPtByCar";
            this.menuAddPtByCar.Size = new System.Drawing.Size(148, 22);
            this.menuAddPtByCar.Text = "添加标记点";
            this.menuAddPtByCar.Click += new System.EventHandler(this.menuAddPtByCar_Click);
            // 
            // menuAddLineByCar
            // 
            this.menuAddLineByCar.Name = "menuAddLineByCar";
            this.menuAddLineByCar.Size = new System.Drawing.Size(148, 22);
            this.menuAddLineByCar.Text = "添加路线";
            this.menuAddLineByCar.Click += new System.EventHandler(this.menuAddLineByCar_Click);
            // 
            // menuAddRegionByCar
            // 
            this.menuAddRegionByCar.Name = "menuAddRegionByCar";
            this.menuAddRegionByCar.Size = new System.Drawing.Size(148, 22);
            this.menuAddRegionByCar.Text = "添加电子围栏";
            this.menuAddRegionByCar.Click += new System.EventHandler(this.menuAddRegionByCar_Click);
            // 
            // menuManagerGeoByCar
            // 
            this.menuManagerGeoByCar.Name = "menuManagerGeoByCar";
            this.menuManagerGeoByCar.Size = new System.Drawing.Size(148, 22);
            this.menuManagerGeoByCar.Text = "管理空间对象";
            this.menuManagerGeoByCar.Click += new System.EventHandler(this.menuManagerGeoByCar_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemEdit.Text = "修改信息";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripMenuItemUsage
            // 
            this.toolStripMenuItemUsage.Name = "toolStripMenuItemUsage";
            this.toolStripMenuItemUsage.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemUsage.Text = "修改车辆用途";
            this.toolStripMenuItemUsage.Click += new System.EventHandler(this.toolStripMenuItemUsage_Click);
            // 
            // toolStripMenuItemCarMove
            // 
            this.toolStripMenuItemCarMove.Name = "toolStripMenuItemCarMove";
            this.toolStripMenuItemCarMove.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemCarMove.Text = "划拨";
            this.toolStripMenuItemCarMove.Click += new System.EventHandler(this.toolStripMenuItemCarMove_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemDelete.Text = "删除";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(145, 6);
            // 
            // toolStripMenuItemDeadline
            // 
            this.toolStripMenuItemDeadline.Name = "toolStripMenuItemDeadline";
            this.toolStripMenuItemDeadline.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemDeadline.Text = "修改服务日期";
            this.toolStripMenuItemDeadline.Click += new System.EventHandler(this.toolStripMenuItemDeadline_Click);
            // 
            // toolStripMenuItemServiceState
            // 
            this.toolStripMenuItemServiceState.Name = "toolStripMenuItemServiceState";
            this.toolStripMenuItemServiceState.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemServiceState.Text = "修改服务状态";
            this.toolStripMenuItemServiceState.Click += new System.EventHandler(this.toolStripMenuItemServiceState_Click);
            // 
            // toolStripMenuItemServiceControl
            // 
            this.toolStripMenuItemServiceControl.Name = "toolStripMenuItemServiceControl";
            this.toolStripMenuItemServiceControl.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemServiceControl.Text = "修改服务权限";
            this.toolStripMenuItemServiceControl.Click += new System.EventHandler(this.toolStripMenuItemServiceControl_Click);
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
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainPanel.Size = new System.Drawing.Size(522, 571);
            this.mainPanel.TabIndex = 36;
            // 
            // pictureBoxRefresh
            // 
            this.pictureBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRefresh.Image = global::RalroRa.Properties.Resources.gif_1;
            this.pictureBoxRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxRefresh.Location = new System.Drawing.Point(249, 273);
            this.pictureBoxRefresh.Name = "pictureBoxRefresh";
            this.pictureBoxRefresh.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxRefresh.TabIndex = 111;
            this.pictureBoxRefresh.TabStop = false;
            this.pictureBoxRefresh.Visible = false;
            // 
            // CarsMgrView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.pictureBoxRefresh);
            this.Controls.Add(this.mainPanel);
            this.MinimumSize = new System.Drawing.Size(249, 0);
            this.Name = "CarsMgrView";
            this.Size = new System.Drawing.Size(522, 571);
            this.splitContainerResultAndList.Panel1.ResumeLayout(false);
            this.splitContainerResultAndList.Panel2.ResumeLayout(false);
            this.splitContainerResultAndList.ResumeLayout(false);
            this.contextMenuStripTeam.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.contextMenuStripCar.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).EndInit();
            this.ResumeLayout(false);

        }

        
        /// <summary>
        /// Car label: CarNO, then the driver in brackets when Driver is not empty, then the text
        /// from Pub.getServiceText. Example: CarNO "A1" with driver "D" gives "A1(D)" followed by
        /// the service text.
        /// </summary>
        public string getCarText(Car car)
        {
            string carGoods = car.CarNO;
            if (car.Driver.Length > 0)
                carGoods += "(" + car.Driver + ")";
            carGoods += Pub.getServiceText(car);
            return carGoods;
        }

        /// <summary>
        /// Stopped cars take the stop colour; otherwise the remaining service days decide: 0 or
        /// less is over-service, 1 to 30 near-service, 31 or more normal. Example: 30 days gives
        /// the near-service colour, 31 the normal one. An exception leaves the normal colour.
        /// </summary>
        private Color getCarForeColor(Car car)
        {
            Color color = FormMain.COLOR_CAR_NORMAL;
            try
            {
                if (car.Stoped == (int)Policy.CarStatus.stoped)
                {
                    color = FormMain.COLOR_CAR_STOP;
                }
                else
                {
                    int remainDays = Pub.getServiceDays(car);
                    if (remainDays <= 0)
                    {
                        color = FormMain.COLOR_CAR_OVER_SERVICE;
                    }
                    else if (remainDays <= 30)
                    {
                        color = FormMain.COLOR_CAR_NEAR_SERVICE;
                    }
                    else
                    {
                        color = FormMain.COLOR_CAR_NORMAL;
                    }
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
            }

            return color;
        }

        /// <summary>
        /// Online cars use 7 (car_online). Offline cars use 9 when JoinTime is an empty string and
        /// 6 (car_offline) otherwise; 6 is also returned when reading the car fails.
        /// </summary>
        private int getCarImageIndex(Car car)
        {
            try
            {
                if (car.IsOnline)
                {
                    return 7;
                }
                else
                {
                    if (car.JoinTime == "")
                    {
                        return 9;
                    }
                    else
                    {
                        return 6;
                    }
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
                return 6;
            }
        }

        /// <summary>
        /// New car node with text, tooltip, colour and icon from the helpers above; Tag holds the
        /// car so handlers can tell car nodes from team nodes by Tag type.
        /// </summary>
        private TreeNode createCarNode(Car car)
        {
            try
            {
                TreeNode tn = new TreeNode(getCarText(car));
                tn.ToolTipText = FormStartup.lc.GetStringRes("str_tip_car_list_1");
                tn.ForeColor = getCarForeColor(car);
                tn.StateImageIndex = tn.SelectedImageIndex = tn.ImageIndex = getCarImageIndex(car);
                tn.Tag = car;

                return tn;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
                return null;
            }
        }

        /// <summary>
        /// Sets car-menu items for the clicked car. For a stopped car and a user whose Type is not
        /// 0, most actions are disabled; otherwise commands follow PolicyOrder and edit, usage,
        /// move and delete follow PolicyModCar. Service items are visible to admins, or to others
        /// with the PolicyOverTime show policy, and the state and date items are enabled only for
        /// free cars or admins. PostDayToolStripMenuItem ends hidden in every case.
        /// </summary>
        private void contextMenuStripCar_Setting(TreeNode tn,Car car)
        {

            if (car.Stoped == (int)Policy.CarStatus.stoped && user.Type !=0)
            {
                toolStripMenuItemLocate.Enabled = false;
                toolStripMenuItemHisTrace.Enabled = false;
                menuStatCar.Enabled = false;
                PostDayToolStripMenuItem.Enabled = false;
                toolStripMenuItemAround.Enabled = false;
                toolStripMenuItemCarHisRangeSearch.Enabled = false;
                toolStripMenuItemCmd.Enabled = false;
                toolStripMenuItemStolened.Enabled = false;
                toolStripMenuItemEdit.Enabled = false;
                toolStripMenuItemUsage.Enabled = false;
                toolStripMenuItemCarMove.Enabled = false;
                toolStripMenuItemDelete.Enabled = false;
            }
            else
            {
                toolStripMenuItemLocate.Enabled = true;
                toolStripMenuItemHisTrace.Enabled = true;
                menuStatCar.Enabled = true;
                PostDayToolStripMenuItem.Enabled = true;
                toolStripMenuItemAround.Enabled = true;
                toolStripMenuItemCarHisRangeSearch.Enabled = true;
                toolStripMenuItemCmd.Enabled = user.PolicyOrder == (int)Policy.PolicyOrder.havePolicy;
                toolStripMenuItemStolened.Enabled = true;
                toolStripMenuItemEdit.Enabled = user.PolicyModCar == (int)Policy.PolicyModDel.havePolicy;
                toolStripMenuItemUsage.Enabled = user.PolicyModCar == (int)Policy.PolicyModDel.havePolicy;
                toolStripMenuItemCarMove.Enabled = user.PolicyModCar == (int)Policy.PolicyModDel.havePolicy;
                toolStripMenuItemDelete.Enabled = user.PolicyModCar == (int)Policy.PolicyModDel.havePolicy;
            }

            #region att菜单项可见性
            if (FormMain.user.Type == (int)Policy.UserType.admin)
            {
                toolStripMenuItemServiceControl.Visible = true;
                toolStripMenuItemServiceState.Visible = true;
                toolStripMenuItemDeadline.Visible = true;
                toolStripSeparator8.Visible = true;
            }
            else
            {
                toolStripMenuItemServiceControl.Visible = false;
                if (FormMain.user.PolicyOverTime != (int)Policy.PolicyOverTime.showPolicy)
                {
                    toolStripMenuItemServiceState.Visible = false;
                    toolStripMenuItemDeadline.Visible = false;
                    toolStripSeparator8.Visible = false;
                }
                else
                {
                    toolStripMenuItemServiceState.Visible = true;
                    toolStripMenuItemDeadline.Visible = true;
                    toolStripSeparator8.Visible = true;
                }

            }

            if (car.isFree || FormMain.user.Type == (int)Policy.UserType.admin)
            {
                toolStripMenuItemServiceState.Enabled = true;
                toolStripMenuItemDeadline.Enabled = true;
            }
            else
            {
                toolStripMenuItemServiceState.Enabled = false;
                toolStripMenuItemDeadline.Enabled = false;
            }
            #endregion

            PostDayToolStripMenuItem.Visible = false;
        }

        //locate point
        private void toolStripMenuItemLocate_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // With AutoWatchOnPoint, locating also monitors the car: checking its node goes
                // through AfterCheck to MonitorCar, and a car with no node is monitored directly.
                if (Config.AutoWatchOnPoint)
                {
                    if (car.Node != null)
                    {
                        car.Node.Checked = true;
                    }
                    else
                    {
                        FormMain.m_mainform.MonitorCar(car, true);
                    }
                }
                FormMain.C_Pos_Point(car);
            }
        }

        private void toolStripMenuItemHisTrace_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            { 
                // History covers midnight of today up to now; at 14:30 the range is 00:00 to 14:30
                // of the same date.
                DateTime dt=DateTime.Now;
                 dt=new DateTime(dt.Year,dt.Month,dt.Day,0,0,0);
                FormMain.m_mainform.OpenHistoryApp(car, dt, DateTime.Now, false);
            }
        }

        private void toolStripMenuItemAround_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenAroundSearch(car);
            }
        }

        private void toolStripMenuItemCarHisRangeSearch_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.SearchHisRegion(car, null);
            }
        }

        /// <summary>
        /// Double-clicking a car node moves the map to that car; team nodes are ignored.
        /// </summary>
        private void treeViewTeams_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag.GetType().Name == Car.ClassName)
            {
                FormMain.m_mainform.MoveMap(e.Node.Tag as Car);
            }
        }

        private void toolStripMenuItemCmd_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.openCarOrder(car);
            }
        }

        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenCarSetting(car);
            }
        }

        private void toolStripMenuItemUsage_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenCarUsage(car);
            }
        }

        private void toolStripMenuItemDeadline_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // Modal dialog owned by this control for the car's service end date.
                FormCarServiceTime dt = new FormCarServiceTime(car);
                dt.ShowDialog(this);
            }
        }

        private void toolStripMenuItemServiceState_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormCarStoped cs = new FormCarStoped(car);
                cs.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the service-control dialog. controlService_callBack is attached to onShowCar
        /// before GetCarByID(..., true), so a reply raised through that event reaches it; when the
        /// lookup returns a car at once, the dialog opens here directly on that car.
        /// </summary>
        private void toolStripMenuItemServiceControl_Click(object sender, EventArgs e)
        {
            FormMain.m_mainform.onShowCar += new FormMain.onShowCarDelegate(controlService_callBack);
            Car car = contextMenuStripCar.Tag as Car;
            Car rCar = FormMain.user.GetCarByID(car.CarID,true);
            if (rCar != null)
            {
                FormCarServiceControl fcsc = new FormCarServiceControl(rCar);
                fcsc.ShowDialog(this);
            }
            else
            {
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
        }

        /// <summary>
        /// Reply handler: obj is a string whose first character is skipped and the rest parsed as a
        /// car. The local car is updated with Clone and the dialog opens on the parsed one. It
        /// detaches itself first, so it runs once per subscription.
        /// </summary>
        public void controlService_callBack(object obj)
        {
            FormMain.m_mainform.onShowCar -= new FormMain.onShowCarDelegate(controlService_callBack);
            string rec = obj as string;
            Car txCar=Car.Parse(rec.Substring(1),false,false);
            Car car=FormMain.user.GetCarByID(txCar.CarID,false);
            car.Clone(txCar);
            if (txCar != null)
            {
                FormCarServiceControl fcsc = new FormCarServiceControl(txCar);
                fcsc.ShowDialog(this);
            }
            else
            {
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
        }

        private void toolStripMenuItemStolened_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenCarStolen(car);
            }
        }
        
        /// <summary>
        /// Reply handler for a single-car move, detached on entry. A leading '1' means a car record
        /// follows: it is parsed, copied into the local car and used to start car-move pick mode
        /// with that one car. Any other leading character shows a message and stops.
        /// </summary>
        public void fillCarInfo(object obj)
        {
            FormMain.m_mainform.onShowCar -= new FormMain.onShowCarDelegate(fillCarInfo);
            string rec = obj as string;
            char result = rec[0];
            Car car = null;
            if (result == '1')
            {
                car = Car.Parse(rec.Substring(1),false,false);
                Car tCar = FormMain.user.GetCarByID(car.CarID, false);
                tCar.Clone(car);
            }
            else
            {
                MessageBox.Show("无法导出该车辆信息（无权限）");
                return;
            }
            if (car != null)
            {
                ocarList = new List<Car>();
                ocarList.Add(car);
                oTeam = car.Team;
                EnterTeamSelectingState(new TeamSelect(TeamSelectForCarMove), false, oTeam);
            }
        }

        /// <summary>
        /// Starts moving one car. fillCarInfo is attached to onShowCar before GetCarByID(...,
        /// true); when the lookup returns the car at once, pick mode starts here with it as the
        /// only entry in ocarList.
        /// </summary>
        private void toolStripMenuItemCarMove_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            FormMain.m_mainform.onShowCar += new FormMain.onShowCarDelegate(fillCarInfo);
            Car tCar = FormMain.user.GetCarByID(car.CarID, true);
            if (tCar != null)
            {
                ocarList = new List<Car>();
                ocarList.Add(tCar);
                oTeam = tCar.Team;
                EnterTeamSelectingState(new TeamSelect(TeamSelectForCarMove), false, oTeam);
            }
            else
            {
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
        }

        /// <summary>
        /// Deletes the car through WebServer_DelCar after one confirmation; the tree is not changed
        /// in this handler.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                DialogResult dr = MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_list_2") + ":" + car.CarNO + "?" + FormStartup.lc.GetStringRes("str_tip_car_list_3"), FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    WebServerThread.WebServer_DelCar(car);
                }
            }
        }

        /// <summary>
        /// Sets team-menu items for the clicked node. PolicyModTeam gates team changes and
        /// PolicyModCar adding cars; bulk pre-transfer is shown to admin and company users and
        /// password protection to admins only. The TeamID -1 node disables move, delete, add car
        /// and the geo items but keeps modify, which there edits the account. A car node (image 8)
        /// disables adding, deleting, modifying and moving teams.
        /// </summary>
        private void contextMenuStripTeam_Setting(TreeNode tn,Team team)
        {
            toolStripMenuItemTeamAddTeam.Enabled = user.PolicyModTeam == (int)Policy.PolicyModDel.havePolicy;
            toolStripMenuItemTeamMove.Enabled = user.PolicyModTeam == (int)Policy.PolicyModDel.havePolicy;
            toolStripMenuItemTeamModify.Enabled = user.PolicyModTeam == (int)Policy.PolicyModDel.havePolicy;
            toolStripMenuItemTeamDel.Enabled = user.PolicyModTeam == (int)Policy.PolicyModDel.havePolicy;
            toolStripMenuItemTeamAddCar.Enabled = user.PolicyModCar == (int)Policy.PolicyModDel.havePolicy;
            ToolStripMenuItemBatMoveServer.Visible = (user.Type == (int)Policy.UserType.admin || user.Type == (int)Policy.UserType.company);
            ToolStripMenuItemProTeamPsw.Visible = (user.Type == (int)Policy.UserType.admin);

            {
                menuAddPtByTeam.Enabled = true;
                menuAddLineByTeam.Enabled = true;
                menuAddRegionByTeam.Enabled = true;
            }
            if (team!=null&&team.TeamID == -1)
            {
                toolStripMenuItemTeamMove.Enabled = false;
                toolStripMenuItemTeamDel.Enabled = false;
                toolStripMenuItemTeamAddCar.Enabled = false;

                menuAddPtByTeam.Enabled = false;
                menuAddLineByTeam.Enabled = false;
                menuAddRegionByTeam.Enabled = false;
                toolStripMenuItemTeamModify.Enabled = true;
            }
            if (isUnsignedTeamNode(tn))//未分组车队节点
            {
                toolStripMenuItemTeamAddTeam.Enabled = false;
                toolStripMenuItemTeamDel.Enabled = false;
                toolStripMenuItemTeamModify.Enabled = false;
                toolStripMenuItemTeamMove.Enabled = false;
            }
           
            // Bulk service-date change is shown only to users with the PolicyOverTime show policy.
            if (FormMain.user != null && FormMain.user.PolicyOverTime == (int)Policy.PolicyOverTime.showPolicy)
            {
                BatModSerDateToolStripMenuItem.Visible = true;
            }
            else
            {
                BatModSerDateToolStripMenuItem.Visible = false;
            }
           

            // The recorded node tells later order and export handlers whether the menu was opened
            // on a car node.
            m_curNode = tn;
        }

        /// <summary>
        /// onFillCar callback run once the team's cars are loaded; both branches open the historic
        /// region search for the team with no car.
        /// </summary>
        public void searchHisRegion(object obj)
        {
            Team team = obj as Team;
            if (team != null)
            {
                if (team.TeamID == -1)
                {
                    FormMain.m_mainform.SearchHisRegion(null, team); 
                }
                else
                {
                    FormMain.m_mainform.SearchHisRegion(null, team);
                }

            }
        }

        private void toolStripMenuItemSearchHisRegion_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            // onFillCar is set before the request so fillCarsInfo hands the loaded team to
            // searchHisRegion. It is a single assigned delegate, so whichever menu action sets it
            // last receives the next reply.
            FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(searchHisRegion);
            FormMain.C_Info_Team_Get_Cars_Info(team, (int)Policy.PolicyGet.cars);
        }

        /// <summary>
        /// For TeamID -1 this edits the user's own account on a copy, after FormMain.CheckPw
        /// succeeds, and sends it with C_Info_ModifyAccount only when the form returns OK. Other
        /// teams open the team settings; non-admins with bHideTeamPsw must pass CheckPw first.
        /// </summary>
        private void toolStripMenuItemTeamModify_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                if (team.TeamID == -1)
                {
                    if (FormMain.CheckPw())
                    {
                        Account account = new Account((Account)user);
                        FormUserInfo fui = new FormUserInfo(account);
                        if (fui.ShowDialog() == DialogResult.OK)
                        {
                            FormMain.C_Info_ModifyAccount(account);
                        }
                    }
                }
                else
                {
                    if (FormMain.user.Type != (int)Policy.UserType.admin)
                    {
                        if (FormMain.user.bHideTeamPsw)
                        {
                            if (!FormMain.CheckPw())
                            {
                                return;
                            }
                        }
                    }
                    FormMain.m_mainform.OpenTeamSetting(team, user);
                }
            }
        }

        /// <summary>
        /// Two confirmations are needed before C_Info_DelTeam is sent; removal from the tree is
        /// handled by the deletion branch of refreshTeamsTree, not here.
        /// </summary>
        private void toolStripMenuItemTeamDel_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                DialogResult dr = MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_list_2") + team.TeamName + "?" + FormStartup.lc.GetStringRes("str_fleet_del_con_2") + "!", FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    dr = MessageBox.Show(this, FormStartup.lc.GetStringRes("str_fleet_del_con_3") + team.TeamName, FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        FormMain.C_Info_DelTeam(team.TeamID);
                    }
                }
            }
        }
        /// <summary>
        /// Pick-mode callback for a team move: FormMoveTeam gets the source saved in oTeam and the
        /// chosen destination, and oTeam is cleared after the dialog closes.
        /// </summary>
        public void TeamSelectForTeamMove(Team dTeam)
        {
            {
                FormMoveTeam dlg = new FormMoveTeam(oTeam, dTeam);
                dlg.ShowDialog(this);
                oTeam = null;
            }
        }

        private void toolStripMenuItemTeamMove_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // The source is saved before pick mode starts because the click that chooses the
                // destination comes later.
                oTeam = team;

                EnterTeamSelectingState(new TeamSelect(TeamSelectForTeamMove), true, oTeam);
            }
        }

        /// <summary>
        /// Sends a command to checked cars only. On a car node (image 8) the team's own checked
        /// cars count; on a team node, the checked cars of every team Team.EmunGetSubTeam collects.
        /// Cars without a node in the tree are skipped, and an empty list shows a message instead.
        /// </summary>
        private void ToolStripMenuItemOrderSelected_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                List<Car> carList = null;
                //判断是否是未分组车队
                if (this.isUnsignedTeamNode(m_curNode))
                {
                    carList = getSubSelectedCars(team);
                }
                else
                {
                    carList = getAllSubSelectedCars(team);
                }
                if (carList.Count == 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_no_car"));
                    return;
                }
                FormMain.m_mainform.openCarOrder(carList);
            }
        }

        /// <summary>
        /// onFillCar callback for the all-cars command: uses every car in team.cars once
        /// fillCarsInfo has loaded them, checked or not.
        /// </summary>
        public void orderCars(object obj)
        {
            Team team = obj as Team;
            if (team != null)
            {
                List<Car> carList = null;
                carList = getSubCars(team);
                if (carList.Count == 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_no_car"));
                    return;
                }
                FormMain.m_mainform.openCarOrder(carList);
            }
        }

        private void ToolStripMenuItemOrderAll_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(orderCars);
            FormMain.C_Info_Team_Get_Cars_Info(team, (int)Policy.PolicyGet.cars);
        }

        private void toolStripMenuItemTeamAddTeam_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // A new Team whose only preset value is ParentTeamID, set to the clicked team, is
                // passed to the team settings form.
                Team ts = new Team();
                ts.ParentTeamID = team.TeamID;

                FormMain.m_mainform.OpenTeamSetting(ts, user);
            }
        }

        private void toolStripMenuItemTeamAddCar_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenCarAdd(team);
            }
        }

        private void ToolStripMenuItemBatAddCars_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenBatAddCars(team);
            }
        }

        private void ToolStripMenuItemBatAddCarsInfo_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenBatAddCarsInfo(team);
            }
        }

        /// <summary>
        /// Pick-mode callback for a car move: FormBatMoveCars gets source, destination and the car
        /// list, and both fields are cleared after the dialog closes.
        /// </summary>
        public void TeamSelectForCarMove(Team dTeam)
        {
            {
                FormBatMoveCars dlg = new FormBatMoveCars(oTeam, dTeam, ocarList);
                dlg.ShowDialog(this);
                ocarList = null;
                oTeam = null;
            }
        }

        /// <summary>
        /// onFillCar callback for a bulk move: collects the checked cars of the team's branch and
        /// starts car-move pick mode from this team.
        /// </summary>
        public void batMoveCars(object obj)
        {
            Team team = obj as Team;
            if (team != null)
            {
                ocarList = getAllSubSelectedCars(team);

                oTeam = team;
                EnterTeamSelectingState(new TeamSelect(TeamSelectForCarMove), false, oTeam);
            }
        }

        private void ToolStripMenuItemBatMoveCars_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            // Cars are requested with car_move first, so fillCarsInfo then calls batMoveCars with
            // the loaded team.
            FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(batMoveCars);
            FormMain.C_Info_Team_Get_Cars_Info(team, (int)Policy.PolicyGet.car_move);
        }

        /// <summary>
        /// Exports the team's loaded cars to Excel. Each car's status comes from
        /// WebServer_GetCarsStatByTeamid keyed by CarID and falls back to the str_car_status_11
        /// text when absent; service state maps the two Stoped values and leaves others null.
        /// Values are matched to columns by position, so each row lists its 28 values in the order
        /// the 28 columns are added.
        /// </summary>
        public void batOutPut(object obj)
        {
            Team team = obj as Team;
            if (team != null)
            {
                List<Car> carList = null;
                if (isUnsignedTeamNode(m_curNode))
                {
                    carList = getSubCars(team);
                }
                else
                {
                    carList = getSubCars(team);
                }
                if (carList.Count == 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_no_car"));
                    return;
                }
                Hashtable hash = WebServerThread.WebServer_GetCarsStatByTeamid(team.TeamID);

                DataTable dt = new DataTable();
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_num"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_card"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_user_pass"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_mobile"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_t_type"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("car_status"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_service_status"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_start_s"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_service_d"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_mobile_1"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_mobile_2"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_mobile_3"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_mobile_4"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_plate"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_type"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_brands"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_color"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_install_p"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_install_s"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_staff"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_car_info_mark"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_name"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_com"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_fax"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_addr"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_car_date"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_spe"));
                dt.Columns.Add(FormStartup.lc.GetStringRes("str_owners_mark"));
                
                foreach (Car car in carList)
                {
                    string state = null;
                    switch (car.Stoped)
                    {
                        case (int)Policy.CarStatus.stopnot:
                            state = FormStartup.lc.GetStringRes("str_car_sta_1");
                            break;
                        case (int)Policy.CarStatus.stoped:
                            state = FormStartup.lc.GetStringRes("str_car_sta_2");
                            break;
                        default:
                            break;
                    }
                    dt.Rows.Add(new object[]{car.MachineNO,car.SimNO,car.Password,car.ownerMobile1,car.MachineType,
                        hash[car.CarID]==null?FormStartup.lc.GetStringRes("str_car_status_11"):getCarStateByInt((int)hash[car.CarID]),state,car.JoinTime,car.OverServiceTime,
                        car.ownerMobile2,car.ownerMobile3,car.ownerMobile4,car.ownerMobile5,car.CarNO,
                        car.CarType,car.CarBrand,car.CarColor,car.InstallPerson,car.InstallPlace,
                        car.BusinessPerson,car.CarRemark,car.Driver,car.DriverCompany,car.DriverFax,
                        car.DriverAddress,car.BuyTime,car.SpecialRequest,car.DriverRemark});
                }
                ExcelTool.ExportExcel(dt, team.TeamName + FormStartup.lc.GetStringRes("str_xls_device"));
            }
        }

        /// <summary>
        /// Server-side export: a car node exports the team's own cars (mode 0, limited by carNum)
        /// and a team node the whole branch (mode 1, limited by carAllNum). More than 10000 cars is
        /// refused; exactly 10000 is allowed.
        /// </summary>
        private void ToolStripMenuItemBatOutput_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;

            try
            {
                if (isUnsignedTeamNode(m_curNode))  //未分组车队
                {
                    if (team.carNum > 10000)
                    {
                        MessageBox.Show("导出车辆大于10000辆，不允许导出");
                        return;
                    }
                    WebServerThread.WebServer_outputAllCar(team, 0);
                }
                else
                {
                    if (team.carAllNum > 10000)
                    {
                        MessageBox.Show("导出车辆大于10000辆，不允许导出");
                        return;
                    }
                    WebServerThread.WebServer_outputAllCar(team, 1);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        /// <summary>
        /// Maps a GPSData.PosState value to its text; unknown values share the str_car_status_11
        /// text used when a car has no status.
        /// </summary>
        private string getCarStateByInt(int state)
        {
            string car_status;
            switch (state)
            {
                case (int)GPSData.PosState.CLOSE:
                    car_status = FormStartup.lc.GetStringRes("str_tip_online_13");
                    break;
                case (int)GPSData.PosState.ONLINE:
                    car_status = FormStartup.lc.GetStringRes("str_tip_online_1");
                    break;
                case (int)GPSData.PosState.OFFLINE:
                    car_status = FormStartup.lc.GetStringRes("str_tip_online_2");
                    break;
                case (int)GPSData.PosState.SLEEP:
                    car_status = FormStartup.lc.GetStringRes("str_tip_online_3");
                    break;
                default:
                    car_status = FormStartup.lc.GetStringRes("str_car_status_11");
                    break;
            }
            return car_status;
        }
        private List<Car> getAllSubCars(Team team)
        {
            // Collects every car of every team Team.EmunGetSubTeam gathers for the team, whether
            // checked or not.
            List<Car> carList = new List<Car>();
            List<Team> teamList = new List<Team>();
            Team.EmunGetSubTeam(team, ref teamList);
            foreach (Team smt in teamList)
            {
                carList.AddRange(smt.cars);
            }
            return carList;
        }

        private void ToolStripMenuItemButtonChange_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenBatChangeCars(team);
            }
        }
        //获取指定车队下面的所有车辆
        private List<Car> getSubCars(Team team)
        {
            // Returns the team's own list, not a copy, so callers that change it change the team.
            return team.cars;
        }
        //获取车队下勾选的车辆
        private List<Car> getSubSelectedCars(Team team)
        {
            // Keeps only cars that have a node in the tree and whose node is checked; cars not yet
            // loaded into the tree are skipped.
            List<Car> carList = new List<Car>();
            foreach (Car car in team.cars)
            {
                if (car.Node != null)
                {
                    if (car.Node.Checked)
                        carList.Add(car);
                }
            }
            return carList;
        }
        //获取所有车队下勾选的车辆
        private List<Car> getAllSubSelectedCars(Team team)
        {
            // Checked cars across the teams Team.EmunGetSubTeam gathers, one team at a time
            // through getSubSelectedCars.
            List<Car> carList = new List<Car>();
            List<Team> teamList = new List<Team>();
            Team.EmunGetSubTeam(team, ref teamList);
            foreach (Team smt in teamList)
            {
                carList.AddRange(getSubSelectedCars(smt));
            }
            return carList;
        }

        #region search
        private void loadPtsResult(object obj,string result)
        {
            // Map loaders share one shape: hide the wait form, refuse a null or empty reply with a
            // load-failed message, deserialize with Newtonsoft.Json and pass the points to
            // mapControl. Parse errors are logged and reported. Each point's arriveTime must parse
            // with DateTime.Parse, and DPoint gets pt.lo then pt.la.
            formWait.hideInfo();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_load_fialed"));
                return;
            }
            try
            {
                JsonQueryPts jqp = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonQueryPts>(result);
                List<PostalPt> ptList = new List<PostalPt>();
                foreach (JsonPt pt in jqp.points)
                {
                    PostalPt post=new PostalPt();
                    post.Id = pt.id.ToString();
                    post.name = pt.name;
                    post.dp = new DPoint(pt.lo, pt.la);
                    post.remark = pt.remark;
                    post.dtArrive = DateTime.Parse(pt.arriveTime);
                    ptList.Add(post);
                }
                FormMain.m_mainform.mapControl.showPts(ptList);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }

        private void loadLineResult(object obj, string result)
        {
            formWait.hideInfo();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_load_fialed"));
                return;
            }
            try
            {
                JsonLine jqp = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonLine>(result);
                PostalLine pLine = new PostalLine();
                // A line is filled only when the reply's id is above 0; otherwise the empty
                // PostalLine's point list is shown.
                if (jqp.id > 0)
                {
                    pLine = new PostalLine();
                    pLine.ParsePt(jqp.points);
                }
                FormMain.m_mainform.mapControl.showLine(pLine.ptList);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }

        private void loadRegionResult(object obj, string result)
        {
            formWait.hideInfo();
            if (result == null || result.Length == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_load_fialed"));
                return;
            }
            try
            {
                JsonRegion jqp = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonRegion>(result);
                PostalRegion pRegion = new PostalRegion();
                // Same rule as the line loader: a region is filled only when id is above 0.
                if (jqp.id > 0)
                {
                    pRegion = new PostalRegion();
                    pRegion.ParsePt(jqp.points);
                }
                FormMain.m_mainform.mapControl.showRegion(pRegion.ptList);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }


        /// <summary>
        /// Fires for both radio buttons, since checking one unchecks the other. It clears results,
        /// rebuilds the three result columns for cars (number, owner phone) or teams (name, ID) and
        /// restarts the search timer so the current keyword is searched again for the new target.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            clearResult();
            if (radioButtonSearchObj.Checked)
            {
                ColumnHeader[] clhCars = new ColumnHeader[3];
                clhCars[0] = new ColumnHeader();
                clhCars[0].Text = "";
                clhCars[0].Width = 30;
                clhCars[1] = new ColumnHeader();
                clhCars[1].Text = FormStartup.lc.GetStringRes("str_car_num");
                clhCars[1].Width = 72;
                clhCars[2] = new ColumnHeader();
                clhCars[2].Width = 80;
                clhCars[2].Text = FormStartup.lc.GetStringRes("str_owner_tel");
                listViewResult.Columns.Clear();
                listViewResult.Columns.AddRange(clhCars);
            }
            else
            {
                ColumnHeader[] clhCars = new ColumnHeader[3];
                clhCars[0] = new ColumnHeader();
                clhCars[0].Text = "";
                clhCars[0].Width = 30;
                clhCars[1] = new ColumnHeader();
                clhCars[1].Text = FormStartup.lc.GetStringRes("str_fleet_name");
                clhCars[1].Width = 72;
                clhCars[2] = new ColumnHeader();
                clhCars[2].Text = FormStartup.lc.GetStringRes("str_fleet_id");
                clhCars[2].Width = 70;
                listViewResult.Columns.Clear();
                listViewResult.Columns.AddRange(clhCars);
            }
            timerKeySearch.Enabled = false;
            timerKeySearch.Enabled = true;
        }

        private void comboBoxExKey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // ImeManager.ChangeIme runs on every key before it is handled.
            ImeManager.ChangeIme(((ComboBox)sender).Handle);

            // Enter runs a pending search at once instead of waiting for the timer; Tab switches
            // the target, which restarts the search through CheckedChanged.
            if (e.KeyCode == Keys.Return && timerKeySearch.Enabled)
            {
                timerKeySearch_Tick(sender, new EventArgs());
            }
            else if (e.KeyCode == Keys.Tab)
            {
                if (radioButtonSearchObj.Checked)
                {
                    radioButtonSearchObj.Checked = false;
                    radioButton2.Checked = true;
                }
                else
                {
                    radioButtonSearchObj.Checked = true;
                    radioButton2.Checked = false;
                }
            }
        }
        private void comboBoxExKey_TextChanged(object sender, EventArgs e)
        {
            // Disabling then enabling the timer resets its 2000 ms countdown, so a search is sent
            // only after typing pauses for 2 seconds.
            timerKeySearch.Enabled = false;
            timerKeySearch.Enabled = true;
        }

        /// <summary>
        /// Keeps up to 10 recent keywords, newest first. A new keyword is inserted at 0 and the
        /// entry at index 10 dropped. A repeated one is inserted at 0 and its old copy removed at
        /// its shifted index: items [a,b,c] with text b become [b,a,b,c], then index 2 is removed,
        /// giving [b,a,c]. TextChanged is detached meanwhile so selecting the entry does not
        /// restart the timer.
        /// </summary>
        private void modifyKeyHisList()
        {
            int intRepeatIndex = comboBoxExKey.FindStringExact(comboBoxExKey.Text);
            if (intRepeatIndex < 0)//没有重复文本
            {
                comboBoxExKey.Items.Insert(0, comboBoxExKey.Text);
                if (comboBoxExKey.Items.Count > 10)
                {
                    comboBoxExKey.Items.RemoveAt(10);
                }
            }
            else
            {
                comboBoxExKey.TextChanged -= new EventHandler(comboBoxExKey_TextChanged);
                comboBoxExKey.Items.Insert(0, comboBoxExKey.Text);
                comboBoxExKey.SelectedIndex = 0;
                comboBoxExKey.SelectionStart = comboBoxExKey.Text.Length;
                comboBoxExKey.Items.RemoveAt(intRepeatIndex + 1);
                comboBoxExKey.TextChanged += new EventHandler(comboBoxExKey_TextChanged);
            }
        }

        /// <summary>
        /// Sends the quick search once typing pauses. The key is trimmed and lower-cased; an empty
        /// key only clears results. The reply is routed to showSearchResult through
        /// onShowSearchResult, and the keyword enters the history after the request is sent.
        /// </summary>
        private void timerKeySearch_Tick(object sender, EventArgs e)
        {
            timerKeySearch.Enabled = false;
            clearResult();
            string tempkey = comboBoxExKey.Text.Trim().ToLower();
            
            if (tempkey.Length == 0)
            {
                return;
            }
            if (radioButtonSearchObj.Checked)
            {
                List<QueryCondition> queryConditions = new List<QueryCondition>();
                QueryCondition queryCondition = new QueryCondition((int)Policy.QueryConditions.team_var_key_auto_seach_car, 0, tempkey);
                queryConditions.Add(queryCondition);
                FormMain.m_mainform.onShowSearchResult = new FormMain.onFillCarDelegate(showSearchResult);
                FormMain.C_Info_Search_Data(queryConditions);
            }
            else
            {
                List<QueryCondition> queryConditions = new List<QueryCondition>();
                QueryCondition queryCondition = new QueryCondition((int)Policy.QueryConditions.team_var_key_auto_seach_team, 0, tempkey);
                queryConditions.Add(queryCondition);
                FormMain.m_mainform.onShowSearchResult = new FormMain.onFillCarDelegate(showSearchResult);
                FormMain.C_Info_Search_Data(queryConditions);
            }
            modifyKeyHisList();
        }

        private void buttonQueryCar_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, which restarts the timer, so the timer is turned
            // off after it, before the advanced search dialog opens.
            comboBoxExKey.Text = "";
            radioButtonSearchObj.Checked = true;
            timerKeySearch.Enabled = false;
            fcs.ShowDialog();
        }

        /// <summary>
        /// Empties the result list and hides its pane.
        /// </summary>
        public void clearResult()
        {
            listViewResult.Items.Clear();
            splitContainerResultAndList.Panel1Collapsed = true;
        }
        //搜索结果鼠标事件
        private TreeNode getSelectedResultNode(MouseEventArgs e)
        {
            // Turns a left click in the result list into the TreeNode stored in the item's Tag;
            // other buttons or empty space give null.
            TreeNode tn = null;
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem item = listViewResult.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    tn = item.Tag as TreeNode;
                }
            }
            return tn;
        }

        /// <summary>
        /// A team result already present in this tree is revealed directly; otherwise its ancestor
        /// chain is requested, continuing in getAllParentTeam and updateMissing. A car result goes
        /// to the main form as MSG_SHOWCAR.
        /// </summary>
        private void listViewResult_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem item = listViewResult.GetItemAt(e.X, e.Y);
                if (item.Tag.GetType() == new Team().GetType())
                {
                    Team team = item.Tag as Team;
                    Team tm = FormMain.user.GetTeamByID(team.TeamID);//查找本地是否存有该车队
                    if (tm != null && tm.TeamNode.TreeView == treeViewTeams)//本地存有该车队并且就在本窗口显示
                    {
                        showNode(tm.TeamNode, true);
                    }
                    else//本地没有该车队或者在其他窗口显示
                    {
                        FormMain.C_Info_Get_All_Parent((int)Policy.SearchResult.team, team.TeamID);
                    }
                }
                else
                {
                    Car car = item.Tag as Car;
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID, null);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        #endregion
        #region carslistview control
        /// <summary>
        /// 登录成功
        /// </summary>
        /// <param name="u"></param>
        public void SetLoginStatus(User u)
        {
            // Replaces the static user, which every instance of this view shares.
            user = u;
        }

        /// <summary>
        /// 设置为退出登录状态
        /// </summary>
        public void SetLogoutStatus()
        {
            // A pick-a-fleet mode still open at logout would otherwise outlive the tree it was for.
            enterTeamSelection = false;
            comboBoxExKey.Text = "";
            clearResult();
            treeViewTeams.Nodes.Clear();
            pictureBoxRefresh.Visible = false;
        }

        public void RemoveWatching(object obj)
        {
        }

        /// <summary>
        /// Renames a node without losing its place: a child node is removed, renamed and inserted
        /// back at the same index, and the previous top node is scrolled back into view so the tree
        /// does not jump. isLoading is held meanwhile so the reinsert does not trigger expand
        /// requests. Root nodes are renamed in place. With isSelectNode the node is then selected
        /// and made visible.
        /// </summary>
        public void SetNodeText(TreeNode node, string text, bool isSelectNode)
        {
            try
            {
                isLoading = true;
                TreeNode parentNode = node.Parent;
                if (parentNode != null)
                {
                    TreeNode tnTopNode = treeViewTeams.TopNode;

                    int index = node.Index;
                    node.Remove();
                    node.Text = text;
                    parentNode.Nodes.Insert(index, node);

                    tnTopNode.EnsureVisible();
                }
                else
                {
                    node.Text = text;
                }
                if (isSelectNode)
                {
                    showNode(node, true);
                }
                isLoading = false;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
                isLoading = false;
            }
        }

        /// <summary>
        /// Recounts the team's online direct cars, updating each car icon that changed, then
        /// adjusts the totals. Example: getAllOnlineCount() 12, old OnlineCount 3 and a new count
        /// of 5 give OnlineAllCount 12 - 3 + 5 = 14. The team and car node labels are rewritten
        /// only when they differ.
        /// </summary>
        public void SetOnlineState(Team team)
        {
            int iOnlineCount = 0;
            TreeNode onlineNode;
            foreach (Car _car in team.cars)
            {
                TreeNode _car_tn = _car.Node;

                if (_car.IsOnline)
                {
                    iOnlineCount++;
                }

                int imageIndex = getCarImageIndex(_car);
                if (_car_tn != null && _car_tn.ImageIndex != imageIndex)
                {
                    _car_tn.StateImageIndex = _car_tn.SelectedImageIndex = _car_tn.ImageIndex = imageIndex;
                }
            }

            team.OnlineAllCount = team.getAllOnlineCount() - team.OnlineCount + iOnlineCount;
            team.OnlineCount = iOnlineCount;
            // The previous selection is saved because SetNodeText with true selects the renamed
            // node; if that moved the highlight onto this team's node, showNode puts it back on
            // the saved one.
            onlineNode = selectNode;
            if (!team.TeamNode.Text.Equals(getTeamText(team, false)))
            {
                SetNodeText(team.TeamNode, getTeamText(team, false), true);
            }
            if (selectNode == team.TeamNode)
            {
                showNode(onlineNode, true);
            }
            if (team.CarNode != null)
            {
                if (!team.CarNode.Text.Equals(getTeamText(team, true)))
                {
                    SetNodeText(team.CarNode, getTeamText(team, true), true);
                }

                if (selectNode == team.CarNode)
                {
                    showNode(onlineNode, true);
                }
            }
        }

        /// <summary>
        /// Brings a car node up to date, changing text, colour and icon only where they differ. If
        /// it is the highlighted node, selectColor takes the new colour first so the next selection
        /// restores the right one, and the highlight is redrawn. The tree's SelectedNode is then
        /// set back to selectNode.
        /// </summary>
        public void RefreshCarNode(Car car)
        {
            try
            {
                if (car == null || car.Node == null)
                {
                    return;
                }
                string text = getCarText(car);
                if (car.Node.Text != text)
                {
                    SetNodeText(car.Node, text, false);
                }
                Color foreColor = getCarForeColor(car);
                if (car.Node.ForeColor != foreColor)
                {
                    car.Node.ForeColor = foreColor;
                }
                int imageIndex = getCarImageIndex(car);
                if (car.Node.ImageIndex != imageIndex)
                {
                    car.Node.StateImageIndex = car.Node.SelectedImageIndex = car.Node.ImageIndex = imageIndex;
                }
                if (car.Node == selectNode)
                {
                    selectColor = car.Node.ForeColor;
                    showNode(car.Node, false);
                }
                treeViewTeams.SelectedNode = selectNode;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
            }
        }

        /// <summary>
        /// Moves the car's node under the destination's car node, so dTeam.CarNode must exist; it
        /// has to run on the control's thread, which SubThread_MoveCarNode arranges.
        /// </summary>
        public void MoveCarNode(Car car, Team dTeam)
        {
            car.Node.Parent.Nodes.Remove(car.Node);
            dTeam.CarNode.Nodes.Add(car.Node);
            car.Node.EnsureVisible();
        }

        /// <summary>
        /// Callable from worker threads: BeginInvoke queues MoveCarNode on the control's thread and
        /// returns at once; failures to queue are logged.
        /// </summary>
        public void SubThread_MoveCarNode(Car car, Team dTeam)
        {
            try
            {
                this.BeginInvoke(new MessageMoveCarNode(MoveCarNode), new object[] { car, dTeam });
            }
            catch(Exception e)
            {
                FormMain.logger.AddErr(e);
            }
        }

        /// <summary>
        /// Highlights tn: the previous node gets its white background and saved fore colour back,
        /// and tn is drawn white on midnight blue after its colour is saved. For a team node, each
        /// online car found after an offline car at position i is moved to i, so online cars rise
        /// ahead of offline ones.
        /// </summary>
        private void SelectNewNode(TreeNode tn, bool isEnsureVisable)
        {
            if (selectNode != null)
            {
                selectNode.BackColor = Color.White;
                selectNode.ForeColor = selectColor;
            }
            treeViewTeams.SelectedNode=selectNode = tn;
            selectColor = tn.ForeColor;
            tn.BackColor = Color.MidnightBlue;
            tn.ForeColor = Color.White;
            if (isEnsureVisable)
            {
                tn.EnsureVisible();
            }
            if (!(tn.Tag is Car))
            {
                for (int i = 0; i < tn.Nodes.Count; i++)
                {
                    if ((tn.Nodes[i].Tag as Car) != null)//当前为car节点
                    {
                        Car carOutSide = tn.Nodes[i].Tag as Car;
                        for (int j = i; j < tn.Nodes.Count; j++)
                        {
                            Car carInSide = tn.Nodes[j].Tag as Car;
                            if (carInSide != null && carInSide != carOutSide)
                            {
                                if (carInSide.IsOnline && (!carOutSide.IsOnline))
                                {
                                    TreeNode tnOutSide = tn.Nodes[i];
                                    TreeNode tnInSide = tn.Nodes[j];
                                    tn.Nodes.Remove(tnInSide);
                                    tn.Nodes.Insert(i, tnInSide);
                                }
                            }
                        }
                    }
                }
            }
            if (tn.Tag is Car)
            {
                Car car = tn.Tag as Car;
                int endKey = 0;
                // Under FormMain.excSmsCheckSyncObj, a car in excSmsCheck but not yet in
                // excSmsChecked is marked and its node checked once, which through AfterCheck
                // starts monitoring. Beyond 5 entries the oldest is dropped from both lists and,
                // outside the lock, its car node unchecked; endKey 0 means nothing was dropped.
                // Example: a sixth ID pushes out the first and unchecks that car.
                lock (FormMain.excSmsCheckSyncObj)
                {
                    if (!tn.Checked)
                    {
                        if (FormMain.excSmsCheck.Contains(car.CarID))
                        {
                            if (!FormMain.excSmsChecked.Contains(car.CarID))
                            {
                                FormMain.excSmsChecked.Add(car.CarID);
                                car.Node.Checked = true;
                            }
                        }
                    }
                    if (FormMain.excSmsCheck.Count > 5)
                    {
                        endKey = FormMain.excSmsCheck[0];
                        FormMain.excSmsCheck.RemoveAt(0);
                        FormMain.excSmsChecked.Remove(endKey);
                    }
                }
                if (endKey != 0)
                {
                    Car ec = FormMain.user.GetCarByID(endKey, false);
                    if (ec != null)
                    {
                        ec.Node.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps SelectNewNode with isLoading raised so the reordering and check changes it makes
        /// do not start expand requests; a null node does nothing.
        /// </summary>
        public void showNode(TreeNode node, bool isEnsureVisable)
        {
            try
            {
                if (node != null)
                {
                    isLoading = true;
                    SelectNewNode(node, isEnsureVisable);
                    isLoading = false;
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
                isLoading = false;
            }
        }

        /// <summary>
        /// Reveals a car: when its node is in the main car list view's tree it is shown there;
        /// otherwise a spinner appears and the car's ancestor chain is requested, ending in
        /// updateMissing, which hides the spinner. The spinner's corner goes to half the control's
        /// size, (261, 285) at 522 by 571.
        /// </summary>
        public void showCarNode(int carId)
        {
            Car car = FormMain.user.GetCarByID(carId, false);
            if (car != null && car.Node != null &&
                car.Node.TreeView == FormMain.m_mainform.carListView.treeViewTeams)
            {
                FormMain.m_mainform.carListView.showNode(car.Node, true);
            }
            else
            {
                pictureBoxRefresh.Location = new Point(this.Size.Width / 2, this.Size.Height / 2);
                pictureBoxRefresh.Visible = true;
                FormMain.C_Info_Get_All_Parent((int)Policy.SearchResult.car, carId);
            }
        }

        public void showTeamNode(int teamID)
        {
            // The team must already be loaded, since GetTeamByID's result is used without a check.
            Team team = FormMain.user.GetTeamByID(teamID);
            showNode(team.TeamNode, true);
        }

        /// <summary>
        /// 更新车队树上车队节点状况
        /// </summary>
        /// <param name="parentTeam"></param>
        /// <param name="dataType">0|1.只显示车辆节点(不显示车队节点)0只更新车辆，1只更新车队</param>
        /// <param name="isRefreshTeamNodeText"></param>
        /// <param name="isShowNode"></param>
        public void updateTeamNode(Team parentTeam, int dataType, bool isRefreshTeamNodeText, bool isShowNode)
        {
            // Mounts a team's children into the tree after sorting teams and cars. dataType 1 or 2
            // mounts child teams and 0 or 2 mounts cars, setting isChildTeamsMount or
            // isChildCarsMount. An existing team node is cleared and refreshed; a new one is
            // created and becomes the tree's root when the tree is empty. With child teams and
            // cars, cars go under a car node at index 0; without child teams, directly under the
            // team node. parentTeam.isLoading is held throughout so BeforeExpand ignores the team.
            try
            {
                parentTeam.isLoading = true;
                //排序service
                parentTeam.children.Sort(new Team.TeamCompare());
                parentTeam.cars.Sort(new Car.CarCompare());

                List<Team> _childTeamList = parentTeam.children;
                List<Car> _childCarList = parentTeam.cars;

                if (parentTeam.TeamNode != null)
                {
                    // For dataType 0 the team node keeps its child-team nodes and only car nodes
                    // are cleared, unless the team has no child teams at all.
                    if (dataType != 0)
                    {
                        parentTeam.TeamNode.Nodes.Clear();
                        if (parentTeam.CarNode != null)
                        {
                            parentTeam.CarNode.Nodes.Clear();
                        }
                    }
                    else
                    {
                        if (_childTeamList.Count == 0)
                        {
                            parentTeam.TeamNode.Nodes.Clear();
                        }
                        if (parentTeam.CarNode != null)
                        {
                            parentTeam.CarNode.Nodes.Clear();
                        }
                    }
                    updateTeamNode(parentTeam, false);
                }
                else
                {
                    parentTeam.TeamNode = createTeamNode(parentTeam, false);
                    if (treeViewTeams.Nodes.Count == 0)
                    {
                        treeViewTeams.Nodes.Add(parentTeam.TeamNode);
                    }
                }

                // No child teams means no car node; with child teams but carNum 0, any existing
                // car node is removed.
                if (_childTeamList.Count == 0)
                {
                    parentTeam.CarNode = null;
                }
                else if (parentTeam.carNum != 0)
                {
                    if (parentTeam.CarNode == null)
                    {
                        parentTeam.CarNode = createTeamNode(parentTeam, true);
                    }
                    else
                    {
                        updateTeamNode(parentTeam, true);
                    }
                    if (!getTeamText(parentTeam, true).Equals(parentTeam.CarNode.Text))
                    {
                        SetNodeText(parentTeam.CarNode, getTeamText(parentTeam, true), false);
                    }
                    if (parentTeam.CarNode.Parent != parentTeam.TeamNode)
                    {
                        if (parentTeam.CarNode.TreeView != null)
                        {
                            parentTeam.CarNode.Remove();
                        }
                        parentTeam.TeamNode.Nodes.Insert(0, parentTeam.CarNode);
                    }
                    // With dataType 1 cars are not mounted, so the car node gets a refresh
                    // placeholder that gives it an expand box; opening it then loads cars with
                    // type 0.
                    if (dataType == 1)
                    {
                        createRefreshNode(parentTeam.CarNode);
                    }
                }
                else
                {
                    if (parentTeam.CarNode != null)
                    {
                        parentTeam.CarNode.Remove();
                    }
                    parentTeam.CarNode = null;
                }

                // Each child team node is detached if it is in a tree and appended in sorted
                // order; new nodes get a placeholder so they can be opened before their own
                // children load.
                if (dataType == 1 || dataType == 2)
                {
                    foreach (Team pt in _childTeamList)
                    {
                        if (pt.TeamNode == null)
                        {
                            pt.TeamNode = createTeamNode(pt, false);
                            createRefreshNode(pt.TeamNode);
                        }
                        else
                        {
                            updateTeamNode(pt, false);
                        }
                        if (pt.TeamNode.TreeView != null)
                        {
                            pt.TeamNode.Remove();
                        }
                        parentTeam.TeamNode.Nodes.Add(pt.TeamNode);
                    }
                    parentTeam.isChildTeamsMount = true;
                }
                if (dataType == 0 || dataType == 2)
                {
                    foreach (Car car in _childCarList)
                    {
                        if (car.Node == null)
                        {
                            car.Node = createCarNode(car);
                        }
                        else
                        {
                            RefreshCarNode(car);
                        }
                        // A TreeNode cannot be added while it still belongs to a tree, so an
                        // existing node is detached before it is appended under this parent.
                        if (car.Node.TreeView != null)
                        {
                            car.Node.Remove();
                        }
                        int imageIndex = getCarImageIndex(car);
                        if (car.Node.ImageIndex != imageIndex)
                        {
                            car.Node.StateImageIndex = car.Node.SelectedImageIndex = car.Node.ImageIndex = imageIndex;
                        }
                        if (parentTeam.CarNode != null)
                        {
                            parentTeam.CarNode.Nodes.Add(car.Node);
                        }
                        else
                        {
                            parentTeam.TeamNode.Nodes.Add(car.Node);
                        }
                    }
                    parentTeam.isChildCarsMount = true;
                }
                if (isRefreshTeamNodeText)
                {
                    if (!parentTeam.TeamNode.Text.Equals(getTeamText(parentTeam, false)))
                    {
                        SetNodeText(parentTeam.TeamNode, getTeamText(parentTeam, false), false);
                    }
                }

                if (isShowNode)
                {
                    if (dataType == 0)
                    {
                        if (parentTeam.CarNode != null)
                        {
                            parentTeam.CarNode.Expand();
                            showNode(parentTeam.CarNode, false);
                        }
                        else
                        {
                            parentTeam.TeamNode.Expand();
                            showNode(parentTeam.TeamNode, false);
                        }
                    }
                    else
                    {
                        parentTeam.TeamNode.Expand();
                        showNode(parentTeam.TeamNode, false);
                    }
                }
                // During pick mode, children mounted now are tinted like the nodes tinted when the
                // pick started.
                if (enterTeamSelection)
                {
                    setTeamSelectingState(parentTeam);
                }
                // A check made before the children loaded is applied now, cascading to the new
                // nodes; the car node takes precedence over the team node.
                if (parentTeam.CarNode != null&&parentTeam.CarNode.Checked==true)//set checked after added to list.
                {
                    afterCheckHandle(parentTeam.CarNode);
                }
                else if (parentTeam.TeamNode.Checked)
                {
                    afterCheckHandle(parentTeam.TeamNode);
                }
                parentTeam.isLoading = false;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
                parentTeam.isLoading = false;
            }
        }

        public void createRefreshNode(TreeNode tn)
        {
            // Placeholder child whose Tag is the team and whose image is 16; it only gives an
            // unloaded node an expand box and is cleared when real children are mounted.
            TreeNode twn = new TreeNode(FormStartup.lc.GetStringRes("str_refresh_nodetext"));
            twn.Tag = tn.Tag as Team;
            twn.ImageIndex = twn.SelectedImageIndex = 16;
            tn.Nodes.Add(twn);
        }

        /// <summary>
        /// 更新车队和车辆列表树
        /// </summary>
        /// <param name="rec"></param>
        public void refreshTeamsTree(string rec)
        {
            // Handles a tree reply: rec[0] is the result, rec[1] the request type digit, rec[2]
            // the data type digit, then '\0'-separated fields. On '1' the team (the root for root
            // requests) is parsed, child teams from field 1 and cars from field 2 are merged by
            // data type, root totals are recounted when its TeamID is -1, and updateTeamNode
            // rebuilds the node. '\0' deletes a team by ID; any other result rebuilds a known team
            // whose children are not both mounted.
            char result = rec[0];
            int requestType = int.Parse(rec.Substring(1, 1));
            int dataType = int.Parse(rec.Substring(2, 1));
            string[] data = rec.Substring(3).Split('\0');
            if (result == '1')
            {
                Team team = null;
                if (requestType == (int)Policy.PolicyGet.root_and_root_child || requestType == 1)
                {
                    FormMain.user.Update(data[0]);
                    team = FormMain.user.TeamRoot;
                }
                else
                {
                    Team pt = Team.Parse_V4(data[0], true);
                    team = user.GetTeamByID(pt.TeamID);
                    team.Clone_V4(pt, true);
                }

                List<Team> teamList = null;
                List<Car> carList = null;
                if (dataType == (int)Policy.PolicyGet.team || dataType == (int)Policy.PolicyGet.both)
                {
                    teamList = Team.getTeamList(data[1], true);
                    FormMain.user.addTeamsToParent(team, teamList);
                }
                if (dataType == (int)Policy.PolicyGet.cars || dataType == (int)Policy.PolicyGet.both)
                {
                    carList = Car.getCarsList(data[2], true);
                    FormMain.user.addCarsToParent(team, carList);
                    team.childCarsState = dataType;
                }
                if (FormMain.user.TeamRoot.TeamID == -1)
                {
                    //根目录更新车辆数目
                    FormMain.user.TeamRoot.carAllNum = FormMain.user.TeamRoot.getAllCarCount();
                    FormMain.user.TeamRoot.OnlineAllCount = FormMain.user.TeamRoot.getAllOnlineCount();
                }

                updateTeamNode(team, dataType, true, true);
            }
            else if (result == '\0')
            {
                int delTeamID = int.Parse(data[0]);
                Team team = FormMain.user.GetTeamByID(delTeamID);
                team.TeamNode.Remove();
                user.teamsTable.Remove(team.TeamID);
                user.TeamList.Remove(team);
                // Also out of its parent's children, or the parent's next rebuild mounts it again.
                Team parentTeam = user.GetTeamByID(team.ParentTeamID);
                if (parentTeam != null)
                {
                    parentTeam.children.Remove(team);
                }
                for (int i = 0, l = team.cars.Count; i < l; i++)
                {
                    user.carsTable.Remove(team.cars[i].CarID);
                }
            }
            else//update one team
            {
                Team team = FormMain.user.GetTeamByID(int.Parse(data[0]));
                if (!team.isChildTeamsMount || !team.isChildCarsMount)
                {
                    updateTeamNode(team, dataType, true, true);
                }
            }
        }

        //设置选择车队状态 改变节点文本
        public void setTeamSelectingState(Team targetTeam)
        {
            // Tints children of targetTeam mounted during pick mode. A team move rebuilds the
            // filter from the source on the team menu's Tag, a car move from the source saved in
            // the oTeam field. Teams are added to the filter only when absent, so repeated calls
            // do not duplicate them. For car moves targetTeam's own car node is tinted too.
            Team oTeam = null;
            if (moveTeam)
            {
                oTeam = contextMenuStripTeam.Tag as Team;
                if (oTeam == null)
                {
                    return;
                }
                if (oTeam.ParentTeamID != -1)
                {
                    if (!filterTeams.Contains(user.GetTeamByID(oTeam.ParentTeamID)))
                        filterTeams.Add(user.GetTeamByID(oTeam.ParentTeamID));
                }
                else
                {
                    if (!filterTeams.Contains(user.TeamRoot))
                        filterTeams.Add(user.TeamRoot);
                }
                Team.EmunGetSubTeam(oTeam, ref filterTeams);
                foreach (Team team in targetTeam.children)
                {
                    if (!filterTeams.Contains(team))
                    {
                        team.TeamNode.BackColor = Color.FromArgb(199, 237, 204);
                    }
                }
            }
            else
            {
                // A car move reads the source team saved when selection began, which stays set
                // until selection ends.
                oTeam = this.oTeam;
                if (!filterTeams.Contains(oTeam))
                    filterTeams.Add(oTeam);
                if (user.Type == 0 || user.Type == 1)
                {
                    if (!filterTeams.Contains(user.TeamRoot))
                        filterTeams.Add(user.TeamRoot);
                }
                foreach (Team team in targetTeam.children)
                {
                    if (!filterTeams.Contains(team))
                    {
                        try
                        {
                            if (team.CarNode != null)
                            {
                                team.CarNode.BackColor = Color.FromArgb(199, 237, 204);
                            }
                            else
                            {
                                team.TeamNode.BackColor = Color.FromArgb(199, 237, 204);
                            }
                        }
                        catch (Exception ex)
                        {
                            FormMain.logger.AddErr(ex);
                        }
                    }
                }
                targetTeam.CarNode.BackColor = Color.FromArgb(199, 237, 204);
            }
        }
       
        //填充车辆迁移的车辆列表
        public void fillCarsInfo(string rec)
        {
            // Reply to a cars request: rec[0] is the result and rec[1] equal to '0' sets subCars,
            // which is passed to Car.getCarsList and decides childCarsState; then come '\0' fields
            // with the team ID and the cars. Cars are merged and sorted, and onFillCar, set by the
            // menu action that asked, receives the team. A result other than '1' shows a message
            // naming the team.
            char result = rec[0];
            bool subCars = rec.Substring(1, 1).Equals("0") ? true : false;
            string[] data = rec.Substring(2).Split('\0');
            Team team = FormMain.user.GetTeamByID(int.Parse(data[0]));
            if (result == '1')
            {
                List<Car> carList = null;
                if (data[1] != string.Empty)
                {
                    carList = Car.getCarsList(data[1], subCars);
                    FormMain.user.addCarsToParent(team, carList);
                    team.childCarsState = subCars ? (int)Policy.PolicyGet.root_and_root_child : (int)Policy.PolicyGet.team;
                    //排序service
                    team.cars.Sort(new Car.CarCompare());
                }
                if (FormMain.m_mainform.onFillCar != null)
                {
                    FormMain.m_mainform.onFillCar(team);
                }
            }
            else
            {
                MessageBox.Show("车队" + team.TeamName + "不可见");
            }
        }

        /// <summary>
        /// Lists car hits above the tree. The splitter grows with the hits up to 10 rows:
        /// min(count, 10) * 20 + 26, so 3 hits give 86 and 25 hits give 226. The first item is
        /// selected and the list focused; with no hits the pane closes.
        /// </summary>
        public void fillSerchCarResult(List<Car> searchCarList)
        {
            int count = searchCarList.Count;
            if (count > 0)
            {
                clearResult();
                foreach (Car car in searchCarList)
                {
                    ListViewItem item = new ListViewItem();
                    item.SubItems.Add(car.CarNO);
                    item.SubItems.Add(car.ownerMobile1);
                    item.Tag = car;
                    item.ImageIndex = 6;
                    listViewResult.Items.Add(item);
                }
                splitContainerResultAndList.Panel1Collapsed = false;
                splitContainerResultAndList.SplitterDistance= ((count > 10 ? 10 : count)) * 20 + 20 + 6;
                listViewResult.Items[0].Selected = true;
                listViewResult.Select();
            }
            else
            {
                splitContainerResultAndList.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Same layout for team hits, with the team name and ID and image 15.
        /// </summary>
        public void fillSearchTeamResult(List<Team> searchTeamList)
        {
            int count = searchTeamList.Count;
            if (count > 0)
            {
                clearResult();
                foreach (Team team in searchTeamList)
                {
                    ListViewItem item = new ListViewItem();
                    item.SubItems.Add(team.TeamName);
                    item.SubItems.Add(team.TeamID.ToString());
                    item.Tag = team;
                    item.ImageIndex = 15;
                    listViewResult.Items.Add(item);
                }
                splitContainerResultAndList.Panel1Collapsed = false;
                splitContainerResultAndList.SplitterDistance= ((count > 10 ? 10 : count)) * 20 + 20 + 6;
                listViewResult.Items[0].Selected = true;
                listViewResult.Select();
            }
            else
            {
                splitContainerResultAndList.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Handles the quick search reply: the first digit is the SearchResult kind and the rest
        /// the data. An empty result shows a balloon tip under the keyword box for 2000 ms. Car
        /// hits are also handed to the advanced search form fcs, whose DialogResult is set to OK,
        /// before being listed. Focus returns to the box with the caret at the end.
        /// </summary>
        public  void showSearchResult(object obj)
        { 
            string rec = obj as string;
            int result = int.Parse(rec.Substring(0, 1));
            string searchData = rec.Substring(1);
            if (result == (int)Policy.SearchResult.car)
            {
                List<Car> cList = new List<Car>();
                cList = Car.getCarsList(searchData, false);
                if (cList.Count == 0)
                {
                    string tips = FormStartup.lc.GetStringRes("str_tip_tongji_4");
                    tips = Pub.InsertNR(tips, 40);
                    ToolTip tooltip = new ToolTip();
                    tooltip.IsBalloon = true;
                    tooltip.ShowAlways = true;
                    tooltip.BackColor = Color.White;
                    tooltip.Show(tips, comboBoxExKey, comboBoxExKey.Width - 20, -50, 2000);
                }
                fcs.cList = cList;
                fcs.pictureBoxRefresh.Visible = false;
                if (fcs != null)
                    fcs.DialogResult = DialogResult.OK;
                fillSerchCarResult(fcs.cList);
            }
            else if (result == (int)Policy.SearchResult.team)
            {
                List<Team> tList = new List<Team>();
                tList = Team.getTeamList(searchData, false);
                if (tList.Count == 0)
                {
                    string tips = FormStartup.lc.GetStringRes("str_tip_tongji_4");
                    tips = Pub.InsertNR(tips, 40);
                    ToolTip tooltip = new ToolTip();
                    tooltip.IsBalloon = true;
                    tooltip.ShowAlways = true;
                    tooltip.BackColor = Color.White;
                    tooltip.Show(tips, comboBoxExKey, comboBoxExKey.Width - 20, -50, 2000);
                }
                fillSearchTeamResult(tList);
            }
            comboBoxExKey.Focus();
            comboBoxExKey.SelectionStart = comboBoxExKey.Text.Length;
        }

        public void getAllParentTeam(string rec)
        {
            string[] dataresult = rec.Split('\u000E');
            int searchType = int.Parse(dataresult[0]);
            int searchTeamId = int.Parse(dataresult[1]);
            int destTeamId = 0;
            int missTeamId = 0;
            string[] teamsId = dataresult[2].Split('|');
            for (int i = teamsId.Length - 1; i >= 0; i--)
            {
                destTeamId = int.Parse(teamsId[i]);
                if (FormMain.user.GetTeamByID(destTeamId) == null)
                {
                    destTeamId = missTeamId;
                    break;
                }
                missTeamId = destTeamId;
            }
            FormMain.C_Info_Get_All_Missing(searchType, searchTeamId, destTeamId);
        }

        /// <summary>
        /// Mounts the fetched missing teams and cars, then reveals the target. Each received team
        /// is mounted under its parent when the parent's child teams are not yet mounted: with both
        /// kinds when the parent has loaded cars or carNum is 0, with teams only when it has cars
        /// but none loaded. isLoading blocks expand requests meanwhile.
        /// </summary>
        public void updateMissing(string rec)
        {
            string[] datas=rec.Split('\0');
            string[] searchdata = datas[0].Split('\u000E');
            int searchType = int.Parse(searchdata[0]);
            int searchId = int.Parse(searchdata[1]);
            List<Team> teamList = Team.getTeamList(datas[1], true);
            FormMain.user.updateTeamsToParent(teamList);
            List<Car> carList = Car.getCarsList(datas[2], true);
            FormMain.user.updateCarsToParent(carList);

            //将得到的team数据连接到对应的parentTeam上
            isLoading = true;
            for (int i = 0, l = teamList.Count; i < l; i++)
            {
                Team _t = FormMain.user.GetTeamByID(teamList[i].ParentTeamID);
                if (!_t.isChildTeamsMount)
                {
                    if (_t.cars.Count != 0 && _t.carNum != 0)
                    {
                        updateTeamNode(_t, (int)Policy.PolicyGet.both, true, false);
                    }
                    else if (_t.carNum == 0)
                    {
                        updateTeamNode(_t, (int)Policy.PolicyGet.both, true, false);
                    }
                    else
                    {
                        updateTeamNode(_t, (int)Policy.PolicyGet.team, true, false);
                    }
                }
            }
            // For a team, its parent's children are mounted if needed and the team shown; for a
            // car, its team is rebuilt with both kinds, the car shown, a roll-call sent and the
            // spinner from showCarNode hidden.
            if (searchType == (int)Policy.SearchResult.team)
            {
                Team tm = FormMain.user.GetTeamByID(searchId);
                Team team = FormMain.user.GetTeamByID(tm.ParentTeamID);
                if (!team.isChildTeamsMount)
                {
                    updateTeamNode(team, (int)Policy.PolicyGet.team, true, true);
                }
                showNode(tm.TeamNode, true);
            }
            else
            {
                Car car= FormMain.user.GetCarByID(searchId, false);
                Team team = FormMain.user.GetTeamByID(car.TeamID);
                updateTeamNode(team, (int)Policy.PolicyGet.both, true, true);
                showNode(car.Node, true);
                CheckOnline(team, true);
                pictureBoxRefresh.Visible = false;
            }
            isLoading = false;      
        }

        #endregion
    }
}
