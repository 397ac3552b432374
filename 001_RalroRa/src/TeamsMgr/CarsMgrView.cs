/*
 * Builds and maintains a WinForms tree of the logged-in account's team hierarchy with one leaf
 * node per car, and routes context-menu, mouse and search actions on that tree to the main form
 * and to Ajax requests. EmunTeam builds team nodes recursively and rolls up car counts. MountCars
 * then hangs car nodes under each team's NodeForCar, which is a separate "unassigned vehicles"
 * child whenever a team has both cars and subteams. A right-click stores the clicked Team or Car
 * in the matching menu's Tag, and every menu handler reads it back from there. A two-second timer
 * debounces keyword search into listViewResult, and showNode highlights the chosen tree node,
 * restoring the colours of the node highlighted before it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebServClient;
using RalroRa.ServiceMgr;


namespace RalroRa.TeamsMgr
{
    public partial class CarsMgrView : UserControl
    {
        /// <summary>
        /// Both this static field and FormMain.user are read throughout the class, so replacing one
        /// without the other splits which account the menus and the tree refer to. SetLoginStatus
        /// is the only place here that reassigns it.
        /// </summary>
        public static User user = FormMain.user;
        /// <summary>
        /// While true, treeViewTeams_MouseDown treats every left click as a possible destination
        /// choice and ignores every other click; EnterTeamSelectingState sets it and
        /// ExitTeamSelectingState clears it.
        /// </summary>
        private bool enterTeamSelection = false;
        /// <summary>
        /// Records which node set was highlighted on entry: Team.Node for a team move,
        /// Team.NodeForCar for a car move. Both the click check in MouseDown and the colour reset
        /// in ExitTeamSelectingState branch on it, so it must not change while selection mode is
        /// active.
        /// </summary>
        private bool moveTeam = false;
        /// <summary>
        /// Invoked by DestTeamSelected with the destination team the user clicked; it is assigned
        /// only in EnterTeamSelectingState.
        /// </summary>
        private TeamSelect callback_TeamSelect;

        /// <summary>
        /// Orders tree nodes by text length first and only then by string.Compare. For example,
        /// "T9" sorts before "T10" because its text is shorter, which gives numeric-looking order
        /// to names that share a prefix. Both arguments must be TreeNode instances, because the
        /// casts use `as` and the Text properties are read without a null check.
        /// </summary>
        public class NodeSorter : IComparer
        {
                public int Compare(object x, object y)
                {
                    TreeNode nx = x as TreeNode;
                    TreeNode ny = y as TreeNode;
                    if (nx.Text.Length != ny.Text.Length)
                    {
                        return nx.Text.Length - ny.Text.Length;
                    }
                    else
                    {
                        return string.Compare(nx.Text, ny.Text);
                    }
                }
        }

        /// <summary>
        /// Teams that may not be chosen as the destination while selection mode is active.
        /// EnterTeamSelectingState rebuilds it on each entry, and MouseDown rejects clicks on any
        /// team it contains.
        /// </summary>
        private List<Team> filterTeams = new List<Team>();
        public CarsMgrView()
        {
            InitializeComponent();
            // The search result list stays collapsed until a search returns at least one row.
            splitContainerResultAndList.Panel1Collapsed = true;
        }

        /// <summary>
        /// Recursively builds the node for a team and all its descendants, recording each team's
        /// depth. When a team has both cars and subteams, an extra "unassigned vehicles" child is
        /// created and becomes NodeForCar, so car nodes sit under that child and are not mixed with
        /// subteam nodes. NAllSubCars accumulates carNum across the whole subtree. For example, a
        /// team with 3 cars whose two children total 2 and 4 ends with 9. Because the label is
        /// first drawn before the children are counted, UpdateTeamNode rewrites it at the end using
        /// the final total.
        /// </summary>
        private TreeNode EmunTeam(Team team, int deepth)
        {
            team.deepth = deepth;
            TreeNode tn = createTeamNode(team, team.children.Count > 0,false);
            team.NodeForCar = tn;
            if (team.Cars.Count > 0 && team.children.Count > 0)
            {
                // The unassigned node gets the same Team as its Tag, and callers tell it apart by
                // image index 4 (see isUnsignedTeamNode).
                TreeNode tnUnsign = createTeamNode(team, false,true);
                tn.Nodes.Add(tnUnsign);
                team.NodeForCar = tnUnsign;
            }
            tn.Tag = team;
            team.Node = tn;
            // The count starts from the team's own cars; each child's subtree total is added as
            // the child returns from recursion.
            team.NAllSubCars = team.carNum;
            foreach (Team to in team.children)
            {
                TreeNode tnChild = EmunTeam(to,deepth+1);
                tn.Nodes.Add(tnChild);
                team.NAllSubCars += to.NAllSubCars;
            }
            // Runs after the children loop so that a parent team's label shows the completed
            // NAllSubCars. It also resets NodeNameForCar to the team name, overwriting the value
            // createTeamNode stored for the unassigned node.
            UpdateTeamNode(tn, team, team.children.Count > 0,false);
            return tn;
        }


        //建立车队树
        private void CreateTeamsTree()
        {
            // Rebuilds the whole team tree from FormMain.user.TeamRoot, adds it as the single top
            // node, then sorts it. Callers clear treeViewTeams.Nodes first.
            TreeNode tn=null;

            // Accounts of Type 2 start their depth count at 1; all other types start at 0.
            if(FormMain.user.Type==2)
            {
                tn = EmunTeam(FormMain.user.TeamRoot,1);
            }
            else
            {
                tn = EmunTeam(FormMain.user.TeamRoot,0);
            }
            treeViewTeams.Nodes.Add(tn);
            // TreeView.Sort with no custom sorter assigned orders sibling nodes by their text, and
            // that text includes the bracketed counts.
            treeViewTeams.Sort();
        }

        //创建车队树节点;
        private TreeNode createTeamNode(Team team, bool hasSubTeam,bool isUnsigned)
        {
            // Creates the node for a team or for its unassigned-vehicles child, choosing label,
            // font and icon. It also writes team.NodeNameForCar, as UpdateTeamNode does, so
            // whichever of them ran last decides the base text that MountCars, SetOnlineState and
            // InsertCarNode reuse when they relabel NodeForCar.
            string nodeName = team.TeamName;
            if (isUnsigned)
            {
                nodeName = " 未分配车辆";
            }
            team.NodeNameForCar = nodeName;
            // A leaf team, and every unassigned node, shows online/total; a parent team shows its
            // subtree total. For example, a leaf named "A" with 2 of 5 cars online becomes
            // "A[2/5]", while a parent with 12 cars in its subtree becomes "A[12]". The single |
            // evaluates both bools and gives the same result as ||.
            if (!hasSubTeam | isUnsigned)
            {
                nodeName = nodeName + "[" + team.OnlineCount + "/" + team.carNum + "]";
            }
            else
            {
                nodeName = nodeName + "[" + team.NAllSubCars + "]";
            }
            
            TreeNode tn = new TreeNode(nodeName);
            if (isUnsigned)
            {
                // Index 4 is the "teamTmp.bmp" image in imageListTeam. isUnsignedTeamNode
                // identifies the unassigned node only by this index, so no other team node may be
                // given index 4.
                tn.ImageIndex = tn.SelectedImageIndex = 4;
                tn.NodeFont = new System.Drawing.Font("SimSun", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                // Bold text marks a team whose cars are loaded; UpdateTeamCars(Team) applies the
                // same font when a team finishes loading later.
                if (team.loadState == Team.LOADSTATE.LOADED)
                {
                    tn.NodeFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                }
                // Icon 6 is used when only policyOverTime is set, 7 when only Policy_Add_Car is
                // set, 8 when both are set, and 1 when neither is set.
                if (team.policyOverTime && !team.Policy_Add_Car)
                {
                    tn.ImageIndex = tn.SelectedImageIndex = 6;
                }
                else if (!team.policyOverTime && team.Policy_Add_Car)
                {
                    tn.ImageIndex = tn.SelectedImageIndex = 7;
                }
                else if (team.policyOverTime && team.Policy_Add_Car)
                {
                    tn.ImageIndex = tn.SelectedImageIndex = 8;
                }
                else
                {
                    tn.ImageIndex = tn.SelectedImageIndex = 1;
                }
            }
            tn.Tag = team;
            return tn;
        }

        /// <summary>
        /// Recomputes only the label and NodeNameForCar, using the same bracket rules as
        /// createTeamNode; the font and icon are left unchanged.
        /// </summary>
        public void UpdateTeamNode(TreeNode tn, Team team, bool hasSubTeam, bool isUnsigned)
        {
            string nodeName = team.TeamName;
            if (isUnsigned)
            {
                nodeName = " 未分配车辆";
            }
            team.NodeNameForCar = nodeName;
            if (!hasSubTeam | isUnsigned)
            {
                nodeName = nodeName + "[" + team.OnlineCount + "/" + team.carNum + "]";
            }
            else
            {
                nodeName = nodeName + "[" + team.NAllSubCars + "]";
            }
            tn.Text = nodeName;
            
        }


        private void DestTeamSelected(Team team)
        {
            // Requires callback_TeamSelect to have been set by EnterTeamSelectingState; calling
            // this before any entry invokes a null delegate.
            callback_TeamSelect(team);
        }

        /// <summary>
        /// Switches the tree into destination-picking mode. It fills filterTeams with forbidden
        /// destinations, paints every other team's node light green, shows the status bar, sets a
        /// hand cursor, and removes the team context menu. For a team move, the forbidden set is
        /// the current parent (or the root when there is no parent) plus ot and its whole subtree
        /// from Team.EmunGetSubTeam, so a team cannot be dropped where it already is or under
        /// itself. For a car move, it is ot itself, plus the root for account Types 0 and 1.
        /// </summary>
        private void EnterTeamSelectingState(TeamSelect ts,bool mt,Team ot)
        {
            labelTeamTreeStatus.Text = "正在移动车队:" + ot.TeamName;
            panelTreeStatus.Visible = true;
            filterTeams.Clear();
            if (mt)
            {
                filterTeams.Clear();
                if (ot.ParentTeamID != -1)
                {
                    filterTeams.Add(user.GetTeamByID(ot.ParentTeamID));
                    
                    if (user.TeamRoot != null)
                    {
                        // When a parent exists, the root node is painted here explicitly,
                        // separately from the TeamList loop below.
                        user.TeamRoot.Node.BackColor = Color.FromArgb(199, 237, 204);
                    }
                }
                else
                {
                    filterTeams.Add(user.TeamRoot);
                }
                Team.EmunGetSubTeam(ot,ref filterTeams);
                foreach (Team xt in FormMain.user.TeamList)
                {
                    if (!filterTeams.Contains(xt))
                    {
                        
                        // An exception while painting one team, for example one whose Node was
                        // never created, is swallowed so that the remaining teams are still
                        // highlighted.
                        try
                        {
                            xt.Node.BackColor = Color.FromArgb(199, 237, 204);
                        }
                        catch(Exception e)
                        {

                        }
                    }
                }
            }
            else
            {
                filterTeams.Add(ot);
                if (user.Type == 0 || user.Type == 1)
                    filterTeams.Add(user.TeamRoot);
                foreach (Team xt in FormMain.user.TeamList)
                {
                    if (!filterTeams.Contains(xt))
                    {
                        try
                        {
                            // Car moves highlight NodeForCar because car nodes hang there, and
                            // MouseDown accepts only a click on that exact node in this mode.
                            xt.NodeForCar.BackColor = Color.FromArgb(199, 237, 204);
                        }
                        catch (Exception e)
                        {

                        }
                        
                    }
                        
                }
            }
            callback_TeamSelect = ts;
            enterTeamSelection = true;
            moveTeam = mt;
            treeViewTeams.Cursor = Cursors.Hand;
            // The context menu is taken away for the duration of selection mode. No restore is
            // needed, because each right-click outside selection mode assigns ContextMenuStrip
            // again in treeViewCars_MouseButtonDown_Right.
            treeViewTeams.ContextMenuStrip = null;

            MyMessageBox.Show("选择目标车队,请单击候选车队（绿色高亮）进行选择");
        }

        private void ExitTeamSelectingState()
        {
            // Undoes EnterTeamSelectingState by painting white on black the same node set that was
            // highlighted, which depends on moveTeam. The filter list and callback are left as
            // they are, and the next entry replaces them.
            panelTreeStatus.Visible = false;
            if (moveTeam)
            {
                if (user.TeamRoot != null)
                {
                    user.TeamRoot.Node.BackColor = Color.White;
                    user.TeamRoot.Node.ForeColor = Color.Black;
                }
                foreach (Team xt in FormMain.user.TeamList)
                {
                    xt.Node.BackColor = Color.White;
                    xt.Node.ForeColor = Color.Black;
                }
            }
            else
            {
                foreach (Team xt in FormMain.user.TeamList)
                {
                    xt.NodeForCar.BackColor = Color.White;
                    xt.NodeForCar.ForeColor = Color.Black;
                }
            }
            treeViewTeams.Cursor = Cursors.Default;
            enterTeamSelection = false;
        }

        #region 挂载车辆 车队树
        private void MountCars()
        {
            // Creates a fresh node for every car of every team under that team's NodeForCar and
            // stores it in car.Node. It relies on CreateTeamsTree having just produced new, empty
            // team nodes, otherwise car nodes would be duplicated. Afterwards it asks the main
            // form to prune watch entries for cars that no longer exist and to refresh the status
            // bar.
            foreach (Team team in FormMain.user.TeamList)
            {

                foreach (Car car in team.Cars)
                {
                    car.Node = null;
                    TreeNode cn = createCarNode(car);
                    car.Node = cn;
                    team.NodeForCar.Nodes.Add(cn);

                }

            }
            FormMain.m_mainform.ClearNotExistWatchingList();
            FormMain.m_mainform.refressStateBar();
        }

        private void MountCars(Team team)
        {
            // Clear removes every child of NodeForCar before the cars are re-added, so reloading a
            // team does not duplicate its nodes. When the team has subteams, NodeForCar must
            // already be the unassigned child rather than team.Node, or the subteam nodes would be
            // cleared too; UpdateTeamCars(Team) sets this up before calling here.
            team.NodeForCar.Nodes.Clear();
                foreach (Car car in team.Cars)
                {
                    car.Node = null;
                    TreeNode cn = createCarNode(car);
                    car.Node = cn;
                    team.NodeForCar.Nodes.Add(cn);
                }
                // The label is rebuilt from NodeNameForCar with the online/total counts, for
                // example "[3/8]".
                team.NodeForCar.Text = team.NodeNameForCar + "[" + team.OnlineCount + "/" + team.carNum + "]";
                team.Node.Expand();
                team.NodeForCar.Expand();
                FormMain.m_mainform.refressStateBar();
        }
        #endregion
        #region 鼠标按键处理
        /// <summary>
        /// 左侧车队树的右键菜单
        /// </summary>
        private bool isUnsignedTeamNode(TreeNode tn)
        {
            // A team node counts as the unassigned-vehicles node purely by having image index 4,
            // which createTeamNode assigns only to that node.
            if (tn.ImageIndex == 4)
                return true;
            return false;
        }

        private void treeViewCars_MouseButtonDown_Right(MouseEventArgs e)
        {
            // Selects the node under the cursor and attaches the car or team menu to the tree,
            // storing the node's Tag in the menu's Tag so the click handlers can retrieve it.
            // Right-clicking empty space removes the menu, so nothing pops up.
            TreeNode tn = treeViewTeams.GetNodeAt(e.X, e.Y);
            if (tn == null)
            {
                treeViewTeams.ContextMenuStrip = null;
                return;
            }
            treeViewTeams.SelectedNode = tn;
            // This compares the exact runtime type name, so only nodes whose Tag type is named
            // Car.ClassName get the car menu; every other node is treated as a team.
            if (tn.Tag.GetType().Name == Car.ClassName)
            {
                treeViewTeams.ContextMenuStrip = contextMenuStripCar;
                contextMenuStripCar.Tag = tn.Tag;

                contextMenuStripCar_Setting(tn, tn.Tag as Car);
            }
            else
            {
                treeViewTeams.ContextMenuStrip = contextMenuStripTeam;
                contextMenuStripTeam.Tag = tn.Tag;

                contextMenuStripTeam_Setting(tn, tn.Tag as Team);
            }

        }
        #endregion


        /// <summary>
        /// 左侧车队树的车辆右键菜单
        /// </summary>
        TreeNode m_curNode;
        private TreeNode createCarNode(Car car)
        {
            // Builds a car label of the form number, then "(driver)" when a driver is set, then a
            // service suffix, then "(锁定:route)" when a route is locked; the colour depends on the
            // service state. For example, a car "A1" with driver "X" and 10 days left becomes
            // "A1(X)[剩余10天]" in the 0–15 colour. updateCarNodeText repeats these exact rules for
            // existing nodes, so a change here must be mirrored there.
            string stext = car.CarNO;
            Color color = Constant.COLOR_CAR_NORMAL;
            if (car.Driver != null && car.Driver.Length > 0)
            {
                stext = stext + "(" + car.Driver + ")";
            }
            if (car.isOverService())
            {
                stext += "[服务过期]";
                color = Constant.COLOR_CAR_OVER_SERVICE;
            }
            else
            {
                // Days 1–14 take the 0_15 colour and days 15–29 the 15_30 colour. Zero, negative
                // values and 30 or more add no suffix and keep the normal colour.
                int iDay = car.getServiceDay();
                if (iDay > 0 && iDay < 15)
                {
                    stext += string.Format("[剩余{0}天]", iDay);
                    color = Constant.CAR_OVER_TIME_REMAIN_0_15;
                }
                else if (iDay >= 15 && iDay < 30)
                {
                    stext += string.Format("[剩余{0}天]", iDay);
                    color = Constant.CAR_OVER_TIME_REMAIN_15_30;
                }
            }
            if (car.m_lockRoute != null)
            {
                stext = stext + "(锁定:" + car.m_lockRoute.m_name + ")";
            }
            TreeNode node = new TreeNode(stext);
            // The tooltip tells the user that checking the node adds the car to the monitor list;
            // treeViewTeams_AfterCheck performs that through MonitorCar.
            node.ToolTipText = "勾选进入监控列表";

            node.ForeColor = color;
            setCarImage(node, car);
            node.Tag = car;
            return node;
        }

        private int getCarImage(Car car)
        {
            // Picks an imageListTeam index from three states: online and running, online and
            // stopped, and offline. Ttype 2 uses 11/12/10 ("man_1/2/0"). VehicleType 1 uses
            // 14/15/13 ("moto_1/2/0"). All other cars use 3/9/2 ("monitor_1/2/0"), which is the
            // set shown in the legend as moving, stopped, and offline or asleep. An offline car
            // with an empty JoinTime gets 5 ("uninstall.png").
            int iImg = 5;
            if (car.IsOnline)
            {
                if (car.IsRun)
                {
                    if (car.Ttype == 2)//摩托车
                        iImg = 11;
                    else
                        iImg = car.VehicleType == 1 ? 14 : 3;
                }
                else
                {

                    if (car.Ttype == 2)//摩托车
                        iImg = 12;
                    else
                        iImg = car.VehicleType == 1 ? 15 : 9;

                }
            }
            else if (car.JoinTime == "")
            {
                iImg = 5;
            }
            else
            {
                if (car.Ttype == 2)//摩托车
                    iImg = 10;
                else
                    iImg = car.VehicleType == 1 ? 13 : 2;
            }
            return iImg;
        }
        //左侧车队树的车辆的显示图片，根据车辆类型,
        //在线/停止/离线的不同组合来设置对应类型的图片
        private void setCarImage(TreeNode cn, Car car)
        {
            try
            {
                // Failures are reported in a message box rather than thrown, so one bad car does
                // not stop MountCars or SetOnlineState.
                cn.ImageIndex = cn.SelectedImageIndex = getCarImage(car);

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        //设置车辆节点的显示字符串[]内容以及前面红色字体:车辆过期与否
        public static void updateCarNodeText(Car car)
        {
            // Static twin of createCarNode's text logic, rewriting an existing node in place.
            // car.Node must already exist; it is called, for example, after a route lock is
            // removed.
            string stext = car.CarNO;
            Color color = Constant.COLOR_CAR_NORMAL;
            if (car.Driver != null && car.Driver.Length > 0)
            {
                stext = stext + "(" + car.Driver + ")";
            }
            if (car.isOverService())
            {
                stext += "[服务过期]";
                color = Constant.COLOR_CAR_OVER_SERVICE;
            }
            else
            {
                int iDay = car.getServiceDay();
                if (iDay > 0 && iDay < 15)
                {
                    stext += string.Format("[剩余{0}天]", iDay);
                    color = Constant.CAR_OVER_TIME_REMAIN_0_15;
                }
                else if (iDay >= 15 && iDay < 30)
                {
                    stext += string.Format("[剩余{0}天]", iDay);
                    color = Constant.CAR_OVER_TIME_REMAIN_15_30;
                }
            }
            if (car.m_lockRoute != null)
            {
                stext = stext + "(锁定:" + car.m_lockRoute.m_name + ")";
            }
            car.Node.Text = stext;
            car.Node.ForeColor = color;
            
        }
        #region 左侧车队树的右键菜单处理
        /// <summary>
        ///左侧树中车辆菜单项
        /// </summary>
        /// <param name="tn"></param>
        private void contextMenuStripCar_Setting(TreeNode tn, Car car)
        {

            //查看历史轨迹及报警
            toolStripMenuItemHisTrace.Enabled = true;

            // Prepares the car menu each time it opens. Edit, command, service-date and join-date
            // items are enabled only when the matching user policy value equals 1. Delete is
            // enabled and the SMS command item shown for account Types 0 and 1, and the SMS item
            // is hidden for every other type.
            toolStripMenuItemMileage.Enabled = true;

            toolStripMenuItemEdit.Enabled = user.PolicyModCar == 1 ? true : false;
            if (user.Type == 0 || user.Type == 1)
            {
                toolStripMenuItemDelete.Enabled = true;
                toolStripMenuItemSmsCmd.Visible = true;
                
            }
            else
            {
                toolStripMenuItemSmsCmd.Visible = false;
            }

            toolStripMenuItemCmd.Enabled = user.PolicyOrder == 1 ? true : false;

            toolStripMenuItemDeadline.Enabled = user.PolicyOverTime == 1 ? true : false;
            toolStripMenuItemJoinTime.Enabled = user.PolicyOverTime == 1 ? true : false;

            toolStripMenuItemLocate.Enabled = true;

            // Syncs the check mark with the car's current switch. Because this item has
            // CheckOnClick, a click flips Checked before the Click handler runs, and the handler
            // then compares the new mark against the car.
            ToolStripMenuItemCellidSwitch.Checked = car.CellidSwitch;
            

        }
        //左侧车队树菜单处理 定位
        private void toolStripMenuItemLocate_Click(object sender, EventArgs e)
        {
            // When Config.AutoWatchOnPoint is set, the car is first added to watching through
            // C_Pos_Watch; then a "locate" remote command is sent for a one-car list.
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                if (Config.AutoWatchOnPoint)
                {
                    FormMain.m_mainform.C_Pos_Watch(car);
                }
                List<Car> clist = new List<Car>();
                clist.Add(car);
                Ajax.Ajax_gpsRemote_control(clist, "locate", "");
            }
        }
        //左侧车队树菜单处理 轨迹回放
        private void toolStripMenuItemHisTrace_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenHistoryApp(car);
            }
        }
        private void ToolStripMenuItemYXTJ_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // Starts IEXPLORE.EXE on a statistics page under FormMain.WebServiceUrl, passing
                // the car id, car number, client id and client code as query parameters.
                System.Diagnostics.Process.Start("IEXPLORE.EXE", FormMain.WebServiceUrl + "client/statistic/Index.jsp?cid=" + car.CarID + "&cno=" + car.CarNO + "&wcid=" + FormMain.clientId + "&wccode=" + FormMain.clientCode);
            }
        }
        //左侧车队树菜单处理 里程统计
        private void toolStripMenuItemMileage_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenHisMileage(car);
            }
        }
        //左侧车队树菜单处理 周边搜索
        private void toolStripMenuItemAround_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenAroundSearch(car);
            }
        }
        //左侧车队树菜单处理 历史区域搜索
        private void toolStripMenuItemCarHisRangeSearch_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.SearchHisRegion(car, null);
            }
        }
        private void treeViewTeams_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking a car node pans the map to that car; double-clicks on team nodes do
            // nothing here.
            if (e.Node.Tag.GetType().Name == Car.ClassName)
            {
                FormMain.m_mainform.MoveMap(e.Node.Tag as Car);
            }
        }
        //左侧车队树菜单处理 下发指令
        private void toolStripMenuItemCmd_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.openCarOrder(car);
            }
        }

        //左侧车队树菜单处理SMS云端指令
        private void toolStripMenuItemSmsCmd_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.openCarSmsOrder(car);
            }
        }

        //T11定时唤醒
        private void ToolStripMenuItem_T11AccOn_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // Opens the FormA5 operation form for this car, with this control passed to Open.
                FormA5 OperateForm = new FormA5(car);
                OperateForm.Open(this);
            }
        }
        #region
        //左侧车队树菜单处理 修改
        private void toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenCarSetting(car);
            }
        }
        //左侧车队树菜单处理 修改车辆用途
        private void toolStripMenuItemUsage_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenCarUsage(car);
            }
        }

        //左侧车队树菜单处理 远程充值
        private void toolStripMenuItemRenewals_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {

                // Asks the server whether this car has a renewal pending;
                // On_Ajax_GetRenewalsWaiting picks the form once the reply arrives.
                Ajax.Ajax_balance_getRenewalsWaiting(car.CarID, new ResponseMessage(On_Ajax_GetRenewalsWaiting));
                
            }
        }

        public void On_Ajax_GetRenewalsWaiting(string json, object obj)
        {
            // The car is read from contextMenuStripCar.Tag when the reply arrives, not from the
            // callback's obj argument. A true result opens the pending-renewal form with the
            // returned time, price type and remark; otherwise the first-renewal form opens.
            Car car = contextMenuStripCar.Tag as Car;
            GetRenewalsWaitingRsp oRenewalsWaiting = Newtonsoft.Json.JsonConvert.DeserializeObject<GetRenewalsWaitingRsp>(json);
            if (oRenewalsWaiting.result == true)
            {
                //重新充值
                new FormCarRenewalsWaiting(car, oRenewalsWaiting.info.time, oRenewalsWaiting.info.pricetype, oRenewalsWaiting.info.remark).ShowDialog(this);
            }
            else
            {
                //首次充值
                new FormCarRenewals(car).ShowDialog(this);
            }
        }


        //左侧车队树菜单处理 修改服务到期日
        private void toolStripMenuItemDeadline_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                new FormCarServiceTime(car).ShowDialog(this);
            }
        }


        //左侧车队树菜单处理 修改入网日期
        private void toolStripMenuItemJoinTime_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                new FormCarJoinTime(car).ShowDialog(this);
            }
        }


        //左侧车队树菜单处理 SIM卡余额
        private void toolStripMenuItemSimMessage_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // OnGetSimMessage receives this car back as obj and uses it for the dialog.
                Ajax.Ajax_gps_getSimMessage(car, new ResponseMessage(OnGetSimMessage));
            }
        }

        /// <summary>
        /// JSON shape of the SIM reply: the SIM message text and a balance string, passed unchanged
        /// to FormCarSimInfo.
        /// </summary>
        private class CarInfo
        {
            public string simmessage;
            public string yue;
        }

        public void OnGetSimMessage(string json, object obj)
        {
            // Deserializes the reply and shows it modally; the car comes from the callback
            // argument.
            Car car = obj as Car;
            CarInfo info = JsonConvert.DeserializeObject<CarInfo>(json);
            FormCarSimInfo f = new FormCarSimInfo(car, info.simmessage, info.yue);
            f.ShowDialog(this);
        }
        //左侧车队树菜单处理 设置出窃标志
        private void toolStripMenuItemStolened_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenCarStolen(car);
            }
        }
        #endregion
        //左侧车队树菜单处理 锁定行驶路线
        private void toolStripMenuItemLockRoute_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenRouteList(car);
            }
        }
        //左侧车队树菜单处理 取消锁定行驶路线
        private void toolStripMenuItemUnlockRoute_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                if (car.m_lockRoute != null)
                {
                    // Detaches the car from the route's car list before clearing its link, saves
                    // route assignments locally for the current user id, and only then refreshes
                    // the node text so that the "(锁定:…)" suffix disappears.
                    car.m_lockRoute.m_Cars.Remove(car);
                    car.m_lockRoute = null;
                    FormMain.m_MonitorRoute.SaveTeamPostToLocal(FormMain.user.Id);  
                    MyMessageBox.Show("清除车辆锁定行程成功!");
                    CarsMgrView.updateCarNodeText(car);
                }
            }
        }
        //左侧车队树菜单处理 历史路线报警记录
        private void ToolStripMenuItemHisRouteAlarm_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                FormMain.m_mainform.OpenHisRouteAlarmList(car);
            }
        }
        
        //左侧车队树菜单处理 划拨
        List<Car> ocarList;
        /// <summary>
        /// Source team for the move dialogs; paired with ocarList and cleared after each dialog
        /// closes.
        /// </summary>
        Team oTeam = null;
        private void toolStripMenuItemCarMove_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // A single-car move reuses the batch path: a one-item list plus the car's current
                // team goes to TeamSelectForCarMove, which opens FormMoveCars.
                ocarList = new List<Car>();
                ocarList.Add(car);
                oTeam = car.Team;
                TeamSelectForCarMove();
            }
        }

        //左侧车队树菜单处理 删除
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            if (car != null)
            {
                // The delete request is sent only after the user confirms; the reply is handled in
                // OnTeamMgr_RemoveCar.
                if (DialogResult.OK == MyMessageBox.Show(this, "确实要删除" + car.CarNO+"?删除车辆将同时删除其所有其定位信息!!!", "警告",MessageBoxButtons.OKCancel))
                {
                    Ajax.Ajax_team_removeGps(car, new ResponseMessage(OnTeamMgr_RemoveCar));
                }
            }
        }
        //添加或删除车辆回应处理 
        public void OnTeamMgr_RemoveCar(string json, object tag)
        {
            // On success the result is logged, shown, and passed to FormMain.user.RemoveCar; this
            // handler does not edit the tree itself. The cast at the next step requires "success"
            // to be present in the reply as a boolean.
            Car car = tag as Car;
            JObject o = JObject.Parse(json);
            Boolean success = (Boolean)o["success"];
            if (success)
            {
                FormMain.m_mainform.LogRsp("车辆删除成功" + car.CarNO);
                MyMessageBox.Show("车辆删除成功" + car.CarNO);
                FormMain.user.RemoveCar(car.CarID);
            }
            else
            {
                FormMain.m_mainform.LogRsp("车辆删除失败：" + car.CarNO);
                MyMessageBox.Show("车辆删除失败：" + car.CarNO);
            }
        }

        private void OnUpdateToServer(string rspJson, object obj)
        {
            // Stores the state the server reports in `open`, not the state that was requested.
            // When success is false, the car is left unchanged and no message is shown.
            CellidSwitchResult response = JsonConvert.DeserializeObject<CellidSwitchResult>(rspJson);
            Car car = obj as Car;
            if (response.success)
            {
                car.CellidSwitch = response.open;
                MessageBox.Show(car.CarNO+"的小区定位开关已经"+(car.CellidSwitch?"打开":"关闭"));
            }
        }

        /// <summary>
        /// JSON shape of the cell-positioning switch reply.
        /// </summary>
        private class CellidSwitchResult
        {
            public bool success;
            public bool open;
        }

        private void ToolStripMenuItemCellidSwitch_Click(object sender, EventArgs e)
        {
            Car car = contextMenuStripCar.Tag as Car;
            // CheckOnClick has already flipped Checked, so a mismatch with car.CellidSwitch means
            // the user asked for a change. The request carries the new mark, and the car itself is
            // updated only in OnUpdateToServer.
            if (car.CellidSwitch != ToolStripMenuItemCellidSwitch.Checked)
            { 
                Ajax.Ajax_gps_setCellidSwitch(car,ToolStripMenuItemCellidSwitch.Checked, new ResponseMessage(OnUpdateToServer));
            }
        }

        #endregion

        #region 左侧车队树的车队右键菜单
        /// <summary>
        /// 左侧树中车队菜单项
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="team"></param>
        /// 
        private void contextMenuStripTeam_Setting(TreeNode tn, Team team)
        {

            // Prepares the team menu each time it opens. Most items are gated by PolicyModTeam or
            // PolicyModCar equal to 1, and Sync is shown only for account Type 0. The root (TeamID
            // -1) then loses move, delete, add-car, batch, region and service items. Other teams
            // get region sub-items by whether m_Region exists. The unassigned node loses add-team,
            // delete, modify and move.
            toolStripMenuItemTeamAddTeam.Enabled = user.PolicyModTeam == 1 ? true : false;

            toolStripMenuItemTeamMove.Enabled = user.PolicyModTeam == 1 ? true : false;
            toolStripMenuItemTeamModify.Enabled = user.PolicyModTeam == 1 ? true : false;
            toolStripMenuItemTeamDel.Enabled = user.PolicyModTeam == 1 ? true : false;
            toolStripMenuItemTeamAddCar.Enabled = user.PolicyModCar == 1 ? true : false;
            toolStripMenuItemSync.Visible = user.Type == 0 ? true : false;
            toolStripMenuItemCarsBat.Enabled = user.PolicyModCar == 1 ? true : false;
            toolStripMenuItemRegion.Enabled = user.PolicyModTeam == 1 ? true : false;
            toolStripMenuItemTeamServiceMgr.Enabled = true;

            if (team != null)
            {
                if (team.TeamID == -1)
                {
                    toolStripMenuItemTeamMove.Enabled = false;
                    toolStripMenuItemTeamDel.Enabled = false;
                    toolStripMenuItemTeamAddCar.Enabled = false;
                    toolStripMenuItemCarsBat.Enabled = false;
                    toolStripMenuItemRegion.Enabled = false;

                    toolStripMenuItemTeamServiceMgr.Enabled = false;
                }
                else
                {
                    if (team.m_Region == null)
                    {
                        toolStripMenuItemAddRegion.Enabled = true;
                        toolStripMenuItemDeleteRegion.Enabled = false;
                        toolStripMenuItemShowRegion.Enabled = false;
                    }
                    else
                    {
                        toolStripMenuItemAddRegion.Enabled = false;
                        toolStripMenuItemDeleteRegion.Enabled = true;
                        toolStripMenuItemShowRegion.Enabled = true;
                    }
                }
            }

            if (isUnsignedTeamNode(tn))
            {
                toolStripMenuItemTeamAddTeam.Enabled = false;
                toolStripMenuItemTeamDel.Enabled = false;
                toolStripMenuItemTeamModify.Enabled = false;

                toolStripMenuItemTeamMove.Enabled = false;
            }
            // Handlers such as the order, export and batch items read m_curNode to know whether
            // the unassigned node or the team node itself was clicked.
            m_curNode = tn;
        }

        //左侧车队树菜单处理 历史区域搜索
        private void toolStripMenuItemSearchHisRegion_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // Opens history-region search for the team with no car passed.
                if (team.TeamID == -1)
                    FormMain.m_mainform.SearchHisRegion(null,team);
                else
                    FormMain.m_mainform.SearchHisRegion(null, team);
            }
        }

        //左侧车队树菜单处理 修改
        private void toolStripMenuItemTeamModify_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // TeamID -1 is the account's own root node, so "modify" here edits the account
                // after a password check instead of a team.
                if (team.TeamID == -1)//个人信息
                {
                    if (FormMain.CheckPw())
                    {
                        // A new Account built from user is what the form edits. FormAccount is
                        // used for Type 0 and FormUserInfo for Type 1; other types get no form.
                        // Only an OK result sends the edited object to the server.
                        Account account = new Account((Account)user);
                        Form frm = null;
                        if (user.Type == 0)
                        {

                            frm = new FormAccount(account);
                        }
                        else if (user.Type == 1)
                        {
                            frm = new FormUserInfo(account);

                        }
                        if (frm != null)
                        {
                            if ((int)frm.ShowDialog() == (int)System.Windows.Forms.DialogResult.OK)
                            {
                                Ajax.Ajax_account_edit(account.ToJObject());
                            }
                        }
                    }
                }
                else//车队
                {
                    FormMain.m_mainform.AjaxOpenTeamSetting(team);
                }

            }
        }

        //左侧车队树菜单处理 管理
        private void toolStripMenuItemTeamServiceMgr_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            // Balance management is not offered for the root node (TeamID -1).
            if (team != null && team.TeamID != -1)
            {
                FormMain.m_mainform.OpenTeamServiceMgr(team,user);
            }
        }

        //左侧车队树菜单处理 删除
        private void toolStripMenuItemTeamDel_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;

            // Deleting a team needs two separate OK confirmations before the request is sent.
            if (team != null && DialogResult.OK == MyMessageBox.Show(this, "确实要删除" + team.TeamName + "?删除车队将同时删除其下的所有车辆及其定位信息!!!", "警告", MessageBoxButtons.OKCancel))
            {
                if (DialogResult.OK == MyMessageBox.Show(this, "请再次确认删除车队" + team.TeamName, "警告", MessageBoxButtons.OKCancel))
                {
                    Ajax.Ajax_team_removeTeam(team, new ResponseMessage(OnTeamMgr_RemoveTeam));
                }
            }
        }

        //添加或删除车队回应处理 
        public void OnTeamMgr_RemoveTeam(string json, object tag)
        {
            // Same pattern as OnTeamMgr_RemoveCar: on success the team is removed from
            // FormMain.user through RemoveTeam, and the tree is not edited here.
            Team team = tag as Team;
            JObject o = JObject.Parse(json);
            Boolean success = (Boolean)o["success"];
            if (success)
            {
                FormMain.m_mainform.LogRsp("车队删除成功" + team.TeamName);
                MyMessageBox.Show("车队删除成功" + team.TeamName);
                FormMain.user.RemoveTeam(team.TeamID);
            }
            else
            {

                FormMain.m_mainform.LogRsp("车队删除失败：" + team.TeamName);
                MyMessageBox.Show("车队删除失败：" + team.TeamName);
            }
        }

        private delegate void TeamSelect(Team team);
        /// <summary>
        /// Destination callback for a team move made through selection mode. If FormMoveTeam
        /// returns OK, the source is cleared and selection mode ends; otherwise the tree stays in
        /// selection mode so another destination can be clicked.
        /// </summary>
        public void TeamSelectForTeamMove(Team dTeam)
        {
            FormMoveTeam fm = new FormMoveTeam(oTeam,dTeam);
            fm.ShowDialog(this);
            if (fm.DialogResult == DialogResult.OK)
            {
                oTeam = null;
                ExitTeamSelectingState();
            }
        }

        //左侧车队树菜单处理 划拨
        private void toolStripMenuItemTeamMove_Click(object sender, EventArgs e)
        {
            // Moves a team by opening FormMoveTeams with the account and the team, then clears
            // both move fields once the dialog closes.
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                oTeam = team;
                FormMoveTeams f = new FormMoveTeams(FormMain.user, oTeam);
                f.ShowDialog(this);
                ocarList = null;
                oTeam = null;
            }
        }
        /// <summary>
        /// Leaves destination-picking mode without choosing anything.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ExitTeamSelectingState();
        }

        //左侧车队树菜单处理 群发指令
        private void ToolStripMenuItemOrderSelected_Click(object sender, EventArgs e)
        {
            // From the unassigned node, only the checked cars directly in this team are used; from
            // a team node, the checked cars of every team User.EmunTeam collects for it. An empty
            // list shows a message and opens no order form.
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                List<Car> carlist = null;
                if (isUnsignedTeamNode(m_curNode))
                {
                    carlist = getSubSelectedCars(team);
                }
                else
                {
                    carlist = getAllSubSelectedCars(team);
                }

                if (carlist.Count == 0)
                {
                    MyMessageBox.Show("没有车辆");
                    return;
                }
                FormMain.m_mainform.openCarOrder(carlist);
            }
        }

        /// <summary>
        /// Same scope rule as ToolStripMenuItemOrderSelected_Click, but with every car instead of
        /// only checked ones.
        /// </summary>
        private void ToolStripMenuItemOrderAll_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                List<Car> carlist = null;
                if (isUnsignedTeamNode(m_curNode))
                {
                    carlist = getSubCars(team);
                }
                else
                {
                    carlist = getAllSubCars(team);
                }

                if (carlist.Count == 0)
                {
                    MyMessageBox.Show("没有车辆");
                    return;
                }
                FormMain.m_mainform.openCarOrder(carlist);
            }
        }
        //左侧车队树菜单处理 添加车队
        private void toolStripMenuItemTeamAddTeam_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // Only the parent id is set on the new team; OpenTeamNew collects the rest.
                Team newTeam = new Team();
                newTeam.ParentTeamID = team.TeamID;
                FormMain.m_mainform.OpenTeamNew(newTeam);
            }
        }

        //左侧车队树菜单处理 添加车辆实体
        private void toolStripMenuItemTeamAddCar_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenAddGps(team);
            }
        }

        //左侧车队树菜单处理 同步参数
        private void toolStripMenuItemSync_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.AjaxOpenTeamSync(team);
            }
        }

        //左侧车队树菜单处理 地图定位
        private void ToolStripMenuItemPosMap_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.AjaxOpenTeamPos(team);
            }
        }

        //左侧车队树菜单处理 批量添加车辆(文件)
        private void ToolStripMenuItemBatAddCars_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenBatAddCars(team);
            }
        }
        //批量划拨指定车辆到目标车队
        public void TeamSelectForCarMove()
        {
            // Opens FormMoveCars with oTeam and ocarList and then clears both, so callers must set
            // them immediately before calling.
            FormMoveCars f = new FormMoveCars(FormMain.user, oTeam, ocarList);
            f.ShowDialog(this);
            ocarList = null;
            oTeam = null;
        }
        private void ToolStripMenuItemBatMoveCars_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // A batch move takes only the checked cars directly in this team, not in its
                // subteams, and an empty list is passed on as it is.
                ocarList = getSubSelectedCars(team);
                oTeam = team;
                TeamSelectForCarMove();
            }
        }
        //左侧车队树菜单处理 批量导出车辆(文件)
        private void ToolStripMenuItemBatOutput_Click(object sender, EventArgs e)
        {
            // Exports cars to a spreadsheet file. The scope is this team alone from the unassigned
            // node, or every team User.EmunTeam collects from a team node. Each car becomes one
            // row of 23 text columns.
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                List<Car> carlist = null;
                if (isUnsignedTeamNode(m_curNode))
                {
                    carlist = getSubCars(team);
                }
                else
                {
                    carlist = getAllSubCars(team);
                }

                if (carlist.Count == 0)
                {
                    MyMessageBox.Show("没有车辆");
                    return;
                }
                DataTable booksInfoTable = new DataTable();
                booksInfoTable.Columns.Add("设备串号");
                booksInfoTable.Columns.Add("设备SIM卡号");
                booksInfoTable.Columns.Add("ICCID");
                booksInfoTable.Columns.Add("登录密码");
                booksInfoTable.Columns.Add("车主手机");
                booksInfoTable.Columns.Add("终端型号");
                booksInfoTable.Columns.Add("入网日期");
                booksInfoTable.Columns.Add("服务日期");
                booksInfoTable.Columns.Add("车牌号");
                booksInfoTable.Columns.Add("车辆类型");
                booksInfoTable.Columns.Add("车辆品牌");
                booksInfoTable.Columns.Add("车身颜色");
                booksInfoTable.Columns.Add("安装人员");
                booksInfoTable.Columns.Add("安装地点");
                booksInfoTable.Columns.Add("业务人员");
                booksInfoTable.Columns.Add("车辆备注");
                booksInfoTable.Columns.Add("车主姓名");
                booksInfoTable.Columns.Add("车主公司");
                booksInfoTable.Columns.Add("传真");
                booksInfoTable.Columns.Add("家庭地址");
                booksInfoTable.Columns.Add("购车日期");
                booksInfoTable.Columns.Add("特殊要求");
                booksInfoTable.Columns.Add("车主备注");
                foreach (Car xt in carlist)
                {
                    // Device number, SIM number and ICCID are written with a leading apostrophe.
                    // The order of these 23 values must match the column order added above.
                    string[] plusProsData = new string[] { "'"+xt.Mno, "'"+xt.SimNO, "'"+xt.ICCID, xt.ControlPassword, xt.DriverPhone, xt.MachineType, 
                xt.JoinTime, xt.OverServiceTime, xt.CarNO,xt.CarType, xt.CarBrand, xt.CarColor,xt.InstallPerson,xt.InstallPlace,xt.BusinessPerson,xt.CarRemark,
                xt.Driver,xt.DriverCompany,xt.DriverFax,xt.DriverAddress,xt.BuyTime,xt.SpecialRequest,xt.DriverRemark};
                    booksInfoTable.Rows.Add(plusProsData);

                }
                // The file name is APP_PATH plus the team name plus a fixed suffix, so exporting
                // the same team again writes to the same path.
                Pub.ExportExcel(booksInfoTable, Config.APP_PATH + team.TeamName + "所属追踪器信息列表.xls");
            }
        }

        private List<Car> getAllSubCars(Team team)
        {
            // Concatenates the Cars lists of every team User.EmunTeam places in atl for this team.
            List<Car> cl = new List<Car>();
            List<Team> atl = new List<Team>();
            User.EmunTeam(team, atl);
            foreach (Team t in atl)
            {
                cl.AddRange(t.Cars);
            }
            return cl;
        }

        private List<Team> getAllSubTeams(Team team)
        {
            // Returns the team list User.EmunTeam fills for this team.
            List<Team> atl = new List<Team>();
            User.EmunTeam(team, atl);
            return atl;
        }
        //左侧车队树菜单处理 批量导出下级车队(文件)
        private void toolStripMenuItemBatOutputSubTeams_Click(object sender, EventArgs e)
        {
            // Exports team id and name rows. From the unassigned node only the team itself is
            // exported; otherwise the User.EmunTeam list is used.
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                List<Team> lteam = null;
                if (isUnsignedTeamNode(m_curNode))
                {
                    lteam = new List<Team>();
                    lteam.Add(team);
                }
                else
                {
                    lteam = getAllSubTeams(team);
                }
                
                if (lteam.Count == 0)
                {
                    MyMessageBox.Show("没有车辆");
                    return;
                }
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("车队ID");
                dataTable.Columns.Add("车队名称");

                foreach (Team t in lteam)
                {   
                    string[] plusProsData = new string[] { t.TeamID.ToString(), t.TeamName };
                    dataTable.Rows.Add(plusProsData);

                }
                Pub.ExportExcel(dataTable, Config.APP_PATH + team.TeamName + "所属车队信息列表.xls");
            }
        }

        //批量修改车辆
        private void ToolStripMenuItemButtonChange_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenBatChangeCars(team);
            }
        }

        //左侧车队树菜单处理 添加所属区域
        private void toolStripMenuItemAddRegion_Click(object sender, EventArgs e)
        {
            // The region sent is the four-corner polygon built from these fixed Lnglat points;
            // Ajax_region_addTeamRegion attaches it to the team from the menu Tag.
            List<Lnglat> lm = new List<Lnglat>();
            lm.Add(new Lnglat(113.23, 23.23));
            lm.Add(new Lnglat(114.23, 23.23));
            lm.Add(new Lnglat(114.23, 24.23));
            lm.Add(new Lnglat(113.23, 24.23));
            if (lm.Count == 0)
            {
                MyMessageBox.Show("您还没有绘制区域,请在'综合监控'应用中使用'区域绘制'工具绘制区域");
                return;
            }
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                Ajax.Ajax_region_addTeamRegion(team,lm);
            }
        }
        //左侧车队树菜单处理 删除所属区域
        private void toolStripMenuItemDeleteRegion_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // A delete request is sent only when the team already has a region.
                if(team.m_Region!=null)
                    Ajax.Ajax_region_delTeamRegion(team);
            }
        }
        //左侧车队树菜单处理 显示所属区域
        private void toolStripMenuItemShowRegion_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                // The check mark belongs to the shared menu item, not to a team, so it reflects
                // the last show or hide toggled from any team.
                if (toolStripMenuItemShowRegion.Checked)
                {
                    toolStripMenuItemShowRegion.Checked = false;
                    FormMain.m_mainform.server_showTeamRegion(team.m_Region,false);
                }
                else
                {
                    FormMain.m_mainform.server_showTeamRegion(team.m_Region, true);
                    toolStripMenuItemShowRegion.Checked = true; 
                }
            }
        }

        private List<Car> getSubCars(Team team)
        {
            // Returns the team's own Cars list rather than a new list, so any change a caller
            // makes would alter the team's data.
            return team.Cars;

        }

        private List<Car> getSubSelectedCars(Team team)
        {
            // Reads car.Node.Checked, so every car of the team must already be mounted in the
            // tree.
            List<Car> l = new List<Car>();
            foreach (Car c in team.Cars)
            {
                if (c.Node.Checked)
                {
                    l.Add(c);
                }
            }
            return l;
        }

        private List<Car> getAllSubSelectedCars(Team team)
        {
            // Gathers the checked cars of each team that User.EmunTeam collects, in that list's
            // order.
            List<Car> cl = new List<Car>();
            List<Team> atl = new List<Team>();
            User.EmunTeam(team, atl);
            foreach (Team t in atl)
            {
                cl.AddRange(getSubSelectedCars(t));
            }
            return cl;
        }

        //左侧车队树菜单处理 关键点
        private void toolStripMenuItemLockKeyPoints_Click(object sender, EventArgs e)
        {
            Team team = contextMenuStripTeam.Tag as Team;
            if (team != null)
            {
                FormMain.m_mainform.OpenKeyPointList(team);
            }
        }


        #endregion



        #region 左侧树的查找功能

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Only radioButton2 is wired, but its Checked flips on every switch between the two
            // buttons, so this runs on each change of search target. It clears results and
            // restarts the delayed search, then rebuilds the columns: four car columns with cloud
            // search enabled, or three team columns with it disabled.
            clearResult();
            startLocalSearch();
            ColumnHeader[] headers;
            if (this.radioButtonSearchObj.Checked)
            {
                headers = new ColumnHeader[4];
                headers[0] = new ColumnHeader();
                headers[0].Text = "";
                headers[0].Width = 30;
                headers[1] = new ColumnHeader();
                headers[1].Text = "车辆编号";
                headers[1].Width = 72;
                headers[2] = new ColumnHeader();
                headers[2].Text = "所属车队";
                headers[2].Width = 70;
                headers[3] = new ColumnHeader();
                headers[3].Width = 80;
                headers[3].Text = "车主号码";

                this.listViewResult.Columns.Clear();

                this.listViewResult.Columns.AddRange(headers);
                this.buttonCloudQuery.Enabled = true;
            }
            else
            {
                headers = new ColumnHeader[3];
                headers[0] = new ColumnHeader();
                headers[0].Text = "";
                headers[0].Width = 30;
                headers[1] = new ColumnHeader();
                headers[1].Text = "车队名称";
                headers[1].Width = 72;
                headers[2] = new ColumnHeader();
                headers[2].Text = "车队ID";
                headers[2].Width = 70;

                this.listViewResult.Columns.Clear();

                this.listViewResult.Columns.AddRange(headers);
                this.buttonCloudQuery.Enabled = false;
            }

        }

        private void comboBoxExKey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Calls ImeManager.ChangeIme with the combo box handle on every key press before the
            // key is processed.
            ImeManager.ChangeIme(((Control)sender).Handle);
        }

        private void comboBoxExKey_TextChanged(object sender, EventArgs e)
        {
            // Each edit restarts the two-second delay, so searching waits until typing pauses.
            startLocalSearch();
        }

        private void modifyKeyHisList()
        {
            // Keeps a keyword history of at most 10 entries, newest first. A new keyword is
            // inserted at 0 and the 11th entry dropped. An existing one is moved to the top with
            // TextChanged unhooked, so selecting it does not restart the search. For example, with
            // history [a, b, c] and key "c" (i = 2), the insert gives [c, a, b, c], and removing
            // index i + 1 = 3 leaves [c, a, b].
            int i = comboBoxExKey.FindStringExact(comboBoxExKey.Text);
            if (i < 0)
            {
                comboBoxExKey.Items.Insert(0, comboBoxExKey.Text);
                if (comboBoxExKey.Items.Count > 10)
                {
                    comboBoxExKey.Items.RemoveAt(10);
                }
            }
            else
            {//将已经存在的查询提到第一个
                comboBoxExKey.TextChanged -= new EventHandler(comboBoxExKey_TextChanged);
                comboBoxExKey.Items.Insert(0, comboBoxExKey.Text);
                comboBoxExKey.SelectedIndex = 0;
                comboBoxExKey.SelectionStart = comboBoxExKey.Text.Length;
                comboBoxExKey.Items.RemoveAt(i + 1);
                comboBoxExKey.TextChanged += new EventHandler(comboBoxExKey_TextChanged);
            }
        }
        private void startLocalSearch()
        {
            // Disabling and re-enabling the timer restarts its 2000 ms interval from zero.
            this.timerKeySearch.Enabled = false;
            this.timerKeySearch.Enabled = true;
        }
        private void stopLocalSearch()
        {
            this.timerKeySearch.Enabled = false;
        }

        private void timerKeySearch_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each restart produces exactly one search.
            stopLocalSearch();
            clearResult();
            // Matching is case-insensitive: the key is lowercased here and the fields are
            // lowercased in SearchCars and SearchTeams.
            string fkey = comboBoxExKey.Text.ToLower();
            //搜索车队树中的车辆或分组
            int num = 0;
            if (this.radioButtonSearchObj.Checked)//车辆
            {
                num = SearchCars(fkey);
            }
            else
            {
                num = SearchTeams(fkey);
            }
            if (num > 0)
            {
                this.splitContainerResultAndList.Panel1Collapsed = false;
                // The result pane shows at most 10 rows of 20 px plus 26 px for header and
                // borders. For example, 3 hits give 86 px and 15 hits give 226 px. Only searches
                // with hits are added to the history.
                this.splitContainerResultAndList.SplitterDistance = (num > 10 ? 10 : num) * 20 + 20 + 6;
                modifyKeyHisList();
            }
            else
            {
                this.splitContainerResultAndList.Panel1Collapsed = true;
            }
        }

        private int SearchCars(string fkey)
        {
            // An empty key matches nothing. Otherwise a car matches when the key is a substring of
            // its number, device number or driver phone, all of which must be non-null. Column 0
            // holds only the car's icon, and the row's Tag is the car's tree node.
            int num = 0;
            foreach (Team t in FormMain.user.TeamList)
            {
                foreach (Car c in t.Cars)
                {
                    if (fkey != "")
                    {
                        if (c.CarNO.ToLower().IndexOf(fkey) >= 0 || c.Mno.ToLower().IndexOf(fkey) >= 0 || c.DriverPhone.ToLower().IndexOf(fkey) >= 0)
                        {
                            ListViewItem item = new ListViewItem();

                            item.SubItems.Add(c.CarNO);
                            item.SubItems.Add(c.Team.TeamName);
                            item.SubItems.Add(c.DriverPhone);
                            item.Tag = c.Node;
                            item.ImageIndex = c.Node.ImageIndex;
                            listViewResult.Items.Add(item);
                            num++;
                        }
                    }
                }
            }
            return num;
        }

        private void buttonQueryCar_Click(object sender, EventArgs e)
        {
            FormComplexSearch fs = new FormComplexSearch();
            // Reads fs.cList.Cars after the dialog closes, whatever its result. With no hits the
            // previous results stay in place. With hits the first row is selected and its node
            // highlighted without being checked.
            fs.ShowDialog();
            //搜索车队树中的车辆或分组
            int num = fs.cList.Cars.Count;
            if (num > 0)
            {
                clearResult();
                foreach (Car c in fs.cList.Cars)
                {
                    ListViewItem item = new ListViewItem();

                    item.SubItems.Add(c.CarNO);
                    item.SubItems.Add(c.Team.TeamName);
                    item.Tag = c.Node;
                    item.ImageIndex = c.Node.ImageIndex;
                    listViewResult.Items.Add(item);
                }
                this.splitContainerResultAndList.Panel1Collapsed = false;
                this.splitContainerResultAndList.SplitterDistance = (num > 10 ? 10 : num) * 20 + 20 + 6;
                this.listViewResult.Items[0].Selected = true;
                this.listViewResult.Select();
                showNode(this.listViewResult.Items[0].Tag as TreeNode,false);
            }
        }
        /// <summary>
        /// 云端搜索
        /// </summary>
        /// <param name="json"></param>
        /// <param name="obj"></param>
        private void OnQueryCars(string json, object obj)
        {
            // Each result row is positional. ll[0] is looked up with GetTeamByID, ll[1] with
            // GetCarByID, ll[2] is the car number, and ll[3]–ll[8] fill an UnloadCar when the car
            // is not known locally. Rows whose team is unknown locally are skipped.
            CarsList carslist = Newtonsoft.Json.JsonConvert.DeserializeObject<CarsList>(json);
            if (carslist != null)
            {
                //搜索车队树中的车辆或分组
                int num = 0;
                foreach (Object[] ll in carslist.result)
                {
                    int carid = int.Parse(ll[0].ToString());
                    string carno = ll[2].ToString();
                    
                    Team team = user.GetTeamByID(carid);
                    if (team != null)
                    {
                        int cid = int.Parse(ll[1].ToString());
                        Car car = user.GetCarByID(cid);
                        if (car != null)
                        {
                            ListViewItem item = new ListViewItem();

                            item.SubItems.Add(car.CarNO);
                            item.SubItems.Add(car.Team.TeamName);
                            item.SubItems.Add(car.DriverPhone);
                            item.Tag = car.Node;
                            item.ImageIndex = car.Node.ImageIndex;
                            listViewResult.Items.Add(item);
                        }
                        else
                        {
                            // A car not present in memory gets a row holding an UnloadCar with the
                            // team's icon; selecting the row creates the car (see
                            // listViewResult_SelectedIndexChanged).
                            ListViewItem item = new ListViewItem();

                            item.SubItems.Add(carno);
                            item.SubItems.Add(team.TeamName);
                            item.SubItems.Add("");
                            UnloadCar uc = new UnloadCar();
                            uc.carid = cid;
                            uc.team = team;
                            uc.item = item;
                            // Parsing stops silently at the first bad or missing field, so a short
                            // row keeps only the values set before that field. ll[8] counts as on
                            // only when it is exactly "1".
                            try
                            {
                                uc.CarNO = carno;
                                uc.MachineNO = ll[3].ToString();
                                uc.JoinTime = ll[4].ToString();
                                uc.OverServiceTime = ll[5].ToString();
                                uc.UsageType = int.Parse(ll[6].ToString());
                                uc.Driver = ll[7].ToString();
                                uc.CellidSwitch = ll[8].ToString().Equals("1");
                            }
                            catch (Exception e)
                            {
                            }
                            
                            item.Tag = uc;
                            item.ImageIndex = team.Node.ImageIndex;
                            listViewResult.Items.Add(item);
                        }
                        
                        num++;
                    }
                }
                // The pane is opened even when no row was added, and is then sized to 26 px.
                this.splitContainerResultAndList.Panel1Collapsed = false;
                this.splitContainerResultAndList.SplitterDistance = (num > 10 ? 10 : num) * 20 + 20 + 6;
                if (this.listViewResult.Items.Count > 0)
                {
                    this.listViewResult.Items[0].Selected = true;
                    this.listViewResult.Select();
                    // When the first row holds an UnloadCar, `as TreeNode` yields null and
                    // showNode does nothing.
                    showNode(this.listViewResult.Items[0].Tag as TreeNode, false);
                }
                 
            }

        }
        //外部查询
        private void buttonCloudQuery_Click(object sender, EventArgs e)
        {
            // Cancels any pending local search and clears results before asking the server, using
            // the lowercased key.
            stopLocalSearch();
            clearResult();
            Ajax.Ajax_team_search(comboBoxExKey.Text.ToLower(), new ResponseMessage(OnQueryCars));
            
        }


        private int SearchTeams(string fkey)
        {
            int num = 0;
            foreach (Team t in FormMain.user.TeamList)
            {
                if (fkey != "")
                {
                    // A team matches by substring of its lowercased name or by exact id text. For
                    // example, key "12" matches id 12 through the id test but id 123 only if its
                    // name also contains "12".
                    if (t.TeamName.ToLower().IndexOf(fkey) >= 0 || t.TeamID.ToString().Equals(fkey))
                    {
                        ListViewItem item = new ListViewItem();
                        item.SubItems.Add(t.TeamName);
                        item.SubItems.Add(t.TeamID.ToString());
                        item.ImageIndex = t.Node.ImageIndex;
                        item.Tag = t.Node;
                        listViewResult.Items.Add(item);
                        num++;
                    }
                }
            }
            return num;
        }
        /// <summary>
        /// The node currently painted as the search hit, together with its colours from before the
        /// highlight, which clearResult or the next showNode restore.
        /// </summary>
        TreeNode locateNode;
        Color locateNodeLastBackColor = Color.White;
        Color locateNodeLastForeColor = Color.Black;
        private void clearResult()
        {
            // Restores the highlighted node's colours but keeps locateNode set, then empties and
            // collapses the result pane.
            if (locateNode != null)
            {
                locateNode.BackColor = locateNodeLastBackColor;
                locateNode.ForeColor = locateNodeLastForeColor;
                
            }
            this.listViewResult.Items.Clear();
            this.splitContainerResultAndList.Panel1Collapsed = true;
        }

        private void showNode(TreeNode node,bool pos)
        {
            // For a car under a collapsed team, online state is refreshed first. With pos set the
            // car node is checked, which through AfterCheck adds it to monitoring. Clearing
            // SelectedNode keeps the tree's own selection colouring off the node. The node's
            // current colours are saved before it is painted CadetBlue on white, and EnsureVisible
            // expands its ancestors and scrolls to it.
            if (node != null)
            {
                if (node.Tag.GetType().Name == Car.ClassName)
                {
                    if (node.Parent != null && node.Parent.IsExpanded == false)
                    {
                        Team team = node.Parent.Tag as Team;
                        if (team != null)
                        {
                            CheckOnline(team);
                        }
                    }
                    if(pos)
                        node.Checked = true;
                }
                if (locateNode !=null && locateNode != node)
                {
                    locateNode.BackColor = locateNodeLastBackColor;
                    locateNode.ForeColor = locateNodeLastForeColor;
                }
                this.treeViewTeams.SelectedNode = null;
                locateNodeLastBackColor = node.BackColor;
                locateNodeLastForeColor = node.ForeColor;
                node.BackColor = Color.CadetBlue;
                node.ForeColor = Color.White;
                node.EnsureVisible();
                
                locateNode = node;
            }
        }

        private object getSelectedResultNodeTag(MouseEventArgs e)
        {
            // Returns the Tag of the result row under the mouse point, or null when no row is
            // there.
            object res = null;
            ListViewItem item = this.listViewResult.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                res = item.Tag;
            }
            return res;
        }

        private ListViewItem getSelectedResultItem()
        {
            // Returns the first selected row, or null; the list view does not allow multiple
            // selection.
            ListViewItem item = null;
            if (this.listViewResult.SelectedItems.Count > 0)
            {
                item = this.listViewResult.SelectedItems[0];
            }
            return item;
        }
        /// <summary>
        /// The search row whose car is still being loaded; UpdateSearcher resolves it once
        /// UpdateTeamCars reports that its team has finished loading.
        /// </summary>
        UnloadCar g_uc;
        private void listViewResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A TreeNode tag highlights and checks that node. An UnloadCar tag whose team is
            // UNLOAD gets a Car built from the row data, added through user.AddCar, and its node
            // then replaces the row's tag. When the team is already LOADED, UpdateSearcher looks
            // the car up instead. Types are told apart by their runtime type names.
            ListViewItem item = getSelectedResultItem();
            if (item != null && item.Tag != null)
            {
                Object oTag = item.Tag;
                if (oTag.GetType().Name == "TreeNode")
                {
                    TreeNode tn = oTag as TreeNode;
                    showNode(tn,true);
                }
                else if (oTag.GetType().Name == "UnloadCar")
                {
                    g_uc = oTag as UnloadCar;

                    if (g_uc.team.loadState == Team.LOADSTATE.UNLOAD)
                    {
                        Car c = new Car();
                        if (c != null)
                        {
                            c.CarID = g_uc.carid;
                            c.CarNO = g_uc.CarNO;
                            c.Mno = g_uc.MachineNO;
                            c.Team = g_uc.team;
                            c.TeamID = g_uc.team.TeamID;

                            try
                            {
                                c.CarID = g_uc.carid;
                                c.CarNO = g_uc.CarNO;
                                c.Mno = g_uc.MachineNO;
                                c.JoinTime = g_uc.JoinTime;
                                c.OverServiceTime = g_uc.OverServiceTime;

                                c.VehicleType = g_uc.UsageType;
                                c.Driver = g_uc.Driver;
                                c.CellidSwitch = g_uc.CellidSwitch;
                            }
                            catch (Exception ex)
                            {

                            }
                            // After AddCar the car is expected to have a tree node, because the
                            // row's tag is switched to c.Node at the next step.
                            user.AddCar(c, true);
                            CheckOnline(g_uc.team);
                            item.Tag = c.Node;
                        }
                    }
                    else if (g_uc.team.loadState == Team.LOADSTATE.LOADED)
                    {
                        UpdateSearcher(g_uc.team);
                    }
                }

            }
            
        }
        private void UpdateSearcher(Team team)
        {
            // Acts only when the pending row belongs to the team that just loaded. The car must
            // now exist, because its node is highlighted, stored in the row, and its phone copied
            // into column 3. g_uc is then cleared so that later loads do nothing.
            if (g_uc != null && g_uc.team == team)
            {
                Car c = user.GetCarByID(g_uc.carid);
                showNode(c.Node, false);
                g_uc.item.Tag = c.Node;
                g_uc.item.SubItems[3].Text = c.DriverPhone;
                g_uc = null;
            }
           
        }
        #endregion

        #region 提供给主程序接口

        /// <summary>
        /// Full rebuild: clears the tree, recreates team nodes, expands and reveals the root,
        /// mounts all cars, then restarts the delayed search so result rows point at the new nodes
        /// and not the discarded ones.
        /// </summary>
        public void InitTeamsTree()
        {
            treeViewTeams.Visible = true;
            treeViewTeams.Nodes.Clear();
            CreateTeamsTree();

            FormMain.user.TeamRoot.Node.Expand();
            FormMain.user.TeamRoot.Node.EnsureVisible();
            MountCars();
            startLocalSearch();
        }

        //本地自动刷新
        public void UpdateTeamCars()
        {
            // Same rebuild as InitTeamsTree, but it expands every node and does not restart the
            // search.
            treeViewTeams.Visible = true;
            treeViewTeams.Nodes.Clear();
            CreateTeamsTree();
            treeViewTeams.ExpandAll();
            FormMain.user.TeamRoot.Node.EnsureVisible();
            MountCars();
        }

        public void UpdateTeamCars(Team team)
        {
            // Runs after a team's cars arrive. A team with subteams first gets an unassigned node
            // inserted at index 0, which becomes NodeForCar, so MountCars(team) clears only car
            // nodes. The team is then made bold if loaded, revealed, any pending search row is
            // resolved, and an online-state check is requested.
            if (team.children.Count > 0)
            {
                TreeNode tnUnsign = null;
                tnUnsign = createTeamNode(team, false, true);
                team.Node.Nodes.Insert(0,tnUnsign);
                team.NodeForCar = tnUnsign;
            }
            MountCars(team);
            if (team.loadState == Team.LOADSTATE.LOADED)
            {
                team.Node.NodeFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                team.Node.Text = team.Node.Text;
            }

            treeViewTeams.Visible = true;
            team.Node.EnsureVisible();
            UpdateSearcher(team);
            CheckOnline(team);
        }

        public void SetLoginStatus(User u)
        {
            // Also applies the feature switches in Config to menu items, and sets a download
            // background on panel4; the tree itself stays hidden until InitTeamsTree.
            user = u;
            toolStripMenuItemAround.Visible = Config.fAroundSearch;
            if (!Config.fServiceOverTimeMgr)
            {
                toolStripMenuItemDeadline.Visible = false;
                toolStripMenuItemJoinTime.Visible = false;
            }
            panel4.BackgroundImage = Properties.Resources.download;
        }
        public void SetLogoutStatus()
        {
            // Clears search state, the background image and all tree nodes, and hides the tree.
            clearResult();
            panel4.BackgroundImage = null;
            treeViewTeams.Nodes.Clear();
            treeViewTeams.Visible = false;
        }
        public void RemoveWatching(Object obj)
        {
            return;
        }

        public void SetOnlineState(Team team)
        {
            // Recounts online cars from zero while refreshing each car's icon, then rewrites the
            // label. For example, 2 of 5 online gives "[2/5]", where the total is carNum and not
            // the count of the Cars list.
            team.OnlineCount = 0;
            foreach (Car car in team.Cars)
            {
                TreeNode cn = car.Node;
                setCarImage(cn, car);
                if (car.IsOnline)
                {
                    team.OnlineCount++;
                }

            }
            team.NodeForCar.Text = team.NodeNameForCar + "[" + team.OnlineCount + "/" + team.carNum + "]";
        }

        public bool IsCarSelect(Object obj)
        {
            // obj must be a TreeNode, because the result is read without a null check.
            TreeNode tn = obj as TreeNode;
            return tn.Checked;
        }

        public void RemoveNode(TreeNode node)
        {
            node.Remove();
        }

        public void InsertTeamNode(Team parent, Team team)
        {
            // A new team starts with NodeForCar equal to its own node. If the parent held its cars
            // directly under its node, the parent gets an unassigned child: the parent node's
            // children are cleared, and fresh car nodes are rebuilt under that child before the
            // new team node is appended.
            TreeNode tn = createTeamNode(team, team.children.Count > 0,false);
            tn.Tag = team;
            team.Node = tn;
            team.NodeForCar = tn;
            if (parent.NodeForCar == parent.Node && parent.Cars.Count > 0)
            {
                TreeNode tnUnsign = createTeamNode(parent, false, true);
                parent.NodeForCar = tnUnsign;
                parent.Node.Nodes.Clear();
                parent.Node.Nodes.Add(tnUnsign);
                foreach (Car car in parent.Cars)
                {
                    car.Node = null;
                    TreeNode cn = createCarNode(car);
                    car.Node = cn;
                    parent.NodeForCar.Nodes.Add(cn);

                }
            }
            parent.Node.Nodes.Add(tn);
            parent.Node.Expand();
        }

        public void InsertCarNode(Car car,bool show)
        {
            // Adds the car under its team's NodeForCar and refreshes the counts in the label. With
            // show set, showNode also checks it, which adds it to monitoring.
            car.Node = null;
            TreeNode cn = createCarNode(car);
            car.Node = cn;
            car.Team.NodeForCar.Nodes.Add(cn);
            car.Team.NodeForCar.Text = car.Team.NodeNameForCar + "[" + car.Team.OnlineCount + "/" + car.Team.carNum + "]";
            car.Team.NodeForCar.Expand();
            if (show)
            {
                showNode(car.Node, true);
            }
        }


        delegate void MessageMoveTeamNode(Team oTeam, Team dTeam);
        public void MoveTeamNode(Team oTeam, Team dTeam)
        {
            // Moves the existing node object under the destination, so its subtree and car nodes
            // move with it; oTeam.Node must have a parent.
            oTeam.Node.Parent.Nodes.Remove(oTeam.Node);
            dTeam.Node.Nodes.Add(oTeam.Node);
            oTeam.Node.EnsureVisible();
        }
        public void SubThread_MoveTeamNode(Team oTeam, Team dTeam)
        {
            try
            {
                // Queues the move on the UI thread and returns without waiting. Any exception from
                // BeginInvoke, such as a control without a handle, is swallowed, and that move is
                // then never applied.
                this.BeginInvoke(new MessageMoveTeamNode(this.MoveTeamNode), oTeam, dTeam);
            }
            catch
            {
            }
        }
        delegate void MessageMoveCarNode(Car car, Team dTeam);
        public void MoveCarNode(Car car, Team dTeam)
        {
            // Car nodes are moved into the destination's NodeForCar, which may be its unassigned
            // child.
            car.Node.Parent.Nodes.Remove(car.Node);
            dTeam.NodeForCar.Nodes.Add(car.Node);
            car.Node.EnsureVisible();
        }
        public void SubThread_MoveCarNode(Car car, Team dTeam)
        {
            try
            {
                // UI-thread counterpart of MoveCarNode, with the same asynchronous,
                // exception-swallowing behaviour as SubThread_MoveTeamNode.
                this.BeginInvoke(new MessageMoveCarNode(this.MoveCarNode), car, dTeam);
            }
            catch
            {
            }
        }

        public void showCarNode(Car car)
        {
            showNode(car.Node, false);
        }

        public void showTeamNode(Team team)
        {
            showNode(team.Node, false);
        }

        private void CbShowCarInfo(Car c)
        {
            // Callback for car.GetInfo: shows the info panel and scrolls the watch list to the car
            // when it has an entry there.
            FormMain.m_mainform.ShowInfoPanel(c);
            if (c.ItemInWatch != null)
                c.ItemInWatch.EnsureVisible();
        }
        private void CbShowTeamInfo(Team t)
        {
            FormMain.m_mainform.ShowInfoPanel(t);
        }

        private void treeViewTeams_AfterExpand(object sender, TreeViewEventArgs e)
        {

        }
        private void CheckOnline(Team team)
        {
            // Online state is requested only when Config.fCheckCarOnline is enabled.
            if (Config.fCheckCarOnline)
            {
                Ajax.Ajax_team_loadOnlines(team);
            }
        }

        private void ToolStripMenuRefresh_Click(object sender, EventArgs e)
        {
            // Both "re-download" menu items are wired here; this handler only disconnects
            // FormMain.dataSocket.
            FormMain.dataSocket.DisConnect();
        }

        private void ToolStripMenuItemLocalRefresh_Click(object sender, EventArgs e)
        {
            // Local refresh for both menus: clears search results, then rebuilds the tree from
            // data already in memory.
            clearResult();
            InitTeamsTree();
            
        }

        #endregion
        private void MonitorCar(Car car)
        {
            // Passes the node's current check state, so the main form adds or removes the car from
            // monitoring.
            FormMain.m_mainform.MonitorCar(car, car.Node.Checked);
        }

        private void treeViewTeams_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode curtn = e.Node;
            // Checking a team node sets each direct child's Checked, which raises AfterCheck again
            // for that child. The cascade therefore reaches every descendant, and each car node
            // reached calls MonitorCar once; a team holding 100 cars triggers 100 calls.
            if (curtn.Tag.GetType().Name == Team.ClassName)
            {
                foreach (Object n in curtn.Nodes)
                {
                    TreeNode ctn = n as TreeNode;
                    ctn.Checked = curtn.Checked;
                }
            }
            else if (curtn.Tag.GetType().Name == Car.ClassName)
            {
                Car car = curtn.Tag as Car;
                MonitorCar(car);

            }
        }


        private void treeViewTeams_MouseDown(object sender, MouseEventArgs e)
        {
            // In selection mode only a left click on a team-tagged node can choose a destination;
            // every other click is consumed. The node must not be filtered and must be the
            // highlighted kind. During a team move, clicking an unassigned node fails because
            // team.Node != tn.
            if (enterTeamSelection)
            {
                if (e.Button == MouseButtons.Left)
                {
                    TreeNode tn = treeViewTeams.GetNodeAt(e.X, e.Y);
                    if (tn != null && tn.Tag.GetType().Name == Team.ClassName)
                    {
                        Team team = tn.Tag as Team;
                        if (filterTeams.Contains(team))
                        {
                            return;
                        }
                        if (moveTeam)
                        {
                            if (team.Node != tn)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (team.NodeForCar != tn)
                            {
                                return;
                            }
                        }
                        DestTeamSelected(team);
                    }
                }
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // A left click does two independent things: it loads or refreshes the team, then
                // shows info for the clicked node.
                treeViewCars_MouseButtonDown_Left(e);
                treeViewCars_MouseButtonDown_Left_INFO(e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                treeViewCars_MouseButtonDown_Right(e);
            }
        }

        private void treeViewTeams_MouseLeave(object sender, EventArgs e)
        {
        }

        private void treeViewCars_MouseButtonDown_Left(MouseEventArgs e)
        {
            // Double clicks are ignored here; NodeMouseDoubleClick handles them separately.
            if (e.Clicks > 1)
            {
                return;
            }
            TreeNode tn = treeViewTeams.GetNodeAt(e.X, e.Y);
            if (tn == null)
            {
                return;
            }
            if (tn.Tag.GetType().Name == Team.ClassName)
            {
                Team team = tn.Tag as Team;
                // Root excluded. An unloaded team asks the main form to load its cars. A loaded
                // team requests online states only when its node is collapsed.
                if (team.TeamID != -1)
                {
                    if (team.loadState == Team.LOADSTATE.UNLOAD)
                    {
                        FormMain.m_mainform.ReloadTeamCars(team);
                    }
                    else if (team.loadState == Team.LOADSTATE.LOADED)
                    {
                        if(!tn.IsExpanded)
                            CheckOnline(team);
                    }
                }
            }
        }
        private void treeViewCars_MouseButtonDown_Left_INFO(MouseEventArgs e)
        {
            // A car click hides the team info form and requests car details for CbShowCarInfo. A
            // non-root team click hides the info panel and requests team details for
            // CbShowTeamInfo.
            TreeNode tn = treeViewTeams.GetNodeAt(e.X, e.Y);
            if (tn == null)
            {
                return;
            }
            if (tn.Tag.GetType().Name == Car.ClassName)
            {
                Car car = tn.Tag as Car;
                FormMain.frmTeamInfo.Hide();
                car.GetInfo(new Car.OnUpdated(CbShowCarInfo));
            }
            else if (tn.Tag.GetType().Name == Team.ClassName)
            {
                Team team = tn.Tag as Team;
                if (team.TeamID != -1)
                {
                    FormMain.m_mainform.HideInfoPanel();
                    team.GetInfo(new Team.OnUpdated(CbShowTeamInfo));
                }
            }
        }

        /// <summary>
        /// Holds a cloud search row's data until the car is created; item is the row, so its Tag
        /// can be swapped for the real node.
        /// </summary>
        private class UnloadCar
        {
            public int carid;
            public Team team;
            public ListViewItem item;
            public string MachineNO;
            public string CarNO;
            public string JoinTime;
            public string OverServiceTime;
            public int UsageType;
            public string Driver;
            public bool CellidSwitch;
        }

        /// <summary>
        /// JSON shape of the cloud search reply: one positional object array per car row.
        /// </summary>
        private class CarsList
        {
            public Object[][] result;
        }

        #region
        /// <summary>
        /// JSON shape of the pending-renewal reply; info is read only when result is true.
        /// </summary>
        private class GetRenewalsWaitingRsp
        {
            public bool result;
            public RenewalsWaitingInfo info;
            public class RenewalsWaitingInfo
            {
                public string time;
                public int pricetype;
                public string remark;
            }
        }
        #endregion
    }
}
