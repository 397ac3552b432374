/*
 * Runs the main window of a vehicle-monitoring client, connecting a socket protocol to a team/car
 * tree, a map, watch, alarm and stolen lists, and command views. Login builds a new static user
 * and starts the dispatcher, socket and web threads before connecting. Background threads report
 * through sendMessage, which marshals onto the UI thread into OnMessage; received packets go to
 * R_Message, which routes by their two-letter code to handlers that update the shared Car and Team
 * objects and their tree nodes. Outgoing packets are built by the static C_* helpers, each joining
 * its fields with U+000E and wrapping them through Send.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 主窗体：登录、通讯线程、车队树、地图监控、历史轨迹、统计、指令和各种列表。
    /// 通讯线程的消息经 sendMessage 转到界面线程处理。
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set in the constructor; static helpers such as C_Info_ModifyAccount and CheckPw go
        /// through it, so they need the main form to exist first.
        /// </summary>
        public static FormMain m_mainform;
        /// <summary>
        /// Replaced by a new User on every Login and null before the first one; sendMessage and
        /// FormMain_FormClosing check it for null.
        /// </summary>
        public static User user;
        public static Logger logger = new Logger();
        /// <summary>
        /// Reset to false by Login and by logout; ShowLogin reads it to decide whether cancelling
        /// the login dialog closes the program.
        /// </summary>
        public static bool hasLogin;

        /// <summary>
        /// The one protocol connection; every outgoing packet goes through Send to it, and Login
        /// and logout drive its ReConn flag and connection.
        /// </summary>
        public static ProtocolAnalyse dataSocket = new ProtocolAnalyse();
        public static SocketDataDispatch dataDis = new SocketDataDispatch();

        /// <summary>
        /// Shared history position list.
        /// </summary>
        public static List<Position> hisPosList = new List<Position>();
        /// <summary>
        /// Read by RefreshStolenList, which marks the car of each entry as stolen.
        /// </summary>
        public static List<StolenInfo> stolenList = new List<StolenInfo>();

        public static FormHisPos frmHisPos;
        public static FormCarInfo frmCarInfo;
        public static FormTeamInfo frmTeamInfo;
        public static FormBatService frmBatService;

        /// <summary>
        /// 报警车辆：第一次选中节点时自动勾选监控
        /// </summary>
        public static List<int> excSmsCheck = new List<int>();
        /// <summary>
        /// AddAlarm adds to excSmsCheck only inside excSmsCheckSyncObj, so other code touching
        /// these lists should take the same lock.
        /// </summary>
        public static List<int> excSmsChecked = new List<int>();
        public static object excSmsCheckSyncObj = new object();

        /// <summary>
        /// *_cs_*.do 接口(WebServClient)的地址与客户端标识
        /// </summary>
        public static string WebServiceUrl
        {
            // Built on every read, so a changed Config.WebRoot is used by the next request.
            get { return Config.WebRoot + "/WebServ/"; }
        }
        public static string CmdUrl
        {
            get { return Config.WebRoot + "/Cmd/"; }
        }
        /// <summary>
        /// Client identification for the web interface.
        /// </summary>
        public static int clientId;
        public static string clientCode = "";

        /// <summary>
        /// Tree colours for car states: normal, stopped, service expired and service near expiry.
        /// </summary>
        public static Color COLOR_CAR_NORMAL = Color.Black;
        public static Color COLOR_CAR_STOP = Color.Gray;
        public static Color COLOR_CAR_OVER_SERVICE = Color.Red;
        public static Color COLOR_CAR_NEAR_SERVICE = Color.DarkOrange;

        /// <summary>
        /// Callback signatures for CI/CS, CQ and car-modify replies.
        /// </summary>
        public delegate void onFillCarDelegate(object obj);
        public delegate void onShowCarDelegate(object obj);
        public delegate void onModifyCarDelegate(bool suc, string s);

        /// <summary>
        /// 车队车辆下载(CI)后的回调，由发起请求的菜单设置
        /// </summary>
        public onFillCarDelegate onFillCar;
        /// <summary>
        /// 搜索结果(CS)的回调
        /// </summary>
        public onFillCarDelegate onShowSearchResult;
        /// <summary>
        /// 车辆完整信息(CQ)的回调
        /// </summary>
        public onShowCarDelegate onShowCar;
        /// <summary>
        /// Callback for car modification results.
        /// </summary>
        public onModifyCarDelegate onModifyCar;

        public FormLogin m_FormLogin;
        public FormGeo m_FormGeo;
        public FormGeoList m_FormGeoList;

        /// <summary>
        /// Started in Login and stopped in FormMain_FormClosing when a user exists.
        /// </summary>
        private WebServerThread webServer = new WebServerThread();
        private SystemInfoView sysInfoView;
        private FormCar m_FormCar;
        /// <summary>
        /// Holds the account from the last AM request until its reply: on success its Pw, Tel and
        /// Email are copied into user, and it is cleared either way. A second request before the
        /// reply overwrites it.
        /// </summary>
        private Account m_ModifyAccount;
        /// <summary>
        /// 重新下载中的车队：收到它的 CG 后按新的总数重新计算上级车队、根目录和状态栏
        /// </summary>
        private Team m_ReloadTeam;

        /// <summary>
        /// Same signature as OnMessage so sendMessage can queue it through BeginInvoke.
        /// </summary>
        private delegate void InvokeMessage(T_MSG msg, object w, object l);

        public FormMain()
        {
            // m_mainform is set right after the designer controls exist, before anything can call
            // a static helper that uses it.
            InitializeComponent();
            m_mainform = this;

            // Applies the language strings to the dialog and to the system menu.
            FormStartup.lc.ChangeDialogStr(this, null);
            FormStartup.lc.ChangeMenuTool(menuSystem, null);

            // Helper windows are built once and kept for the lifetime of the main form.
            sysInfoView = new SystemInfoView();
            frmHisPos = new FormHisPos();
            frmCarInfo = new FormCarInfo();
            frmTeamInfo = new FormTeamInfo();

            // 车队树用节点的 BackColor/ForeColor 标出选中的节点(深蓝底白字)；Mono 画选中节点时不用节点的 BackColor，
            // 树没有焦点时就成了白底白字，所以节点文字按节点自己的颜色画
            carListView.treeViewTeams.DrawMode = TreeViewDrawMode.OwnerDrawText;
            carListView.treeViewTeams.DrawNode += new DrawTreeNodeEventHandler(treeViewTeams_DrawNode);

            // Row height setup for the three lists.
            Pub.InitListViewHeight(listViewWatch);
            Pub.InitListViewHeight(listViewAlarm);
            Pub.InitListViewHeight(listViewStolen);
            // The form starts in the logged-out state; Login and OnLogin switch it over.
            setLogoutStatus();
        }

        private void treeViewTeams_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // A node colour that IsEmpty falls back to the tree's own colour, so plain nodes look
            // normal and only coloured ones stand out.
            TreeView tv = (TreeView)sender;
            Color back = e.Node.BackColor.IsEmpty ? tv.BackColor : e.Node.BackColor;
            Color fore = e.Node.ForeColor.IsEmpty ? tv.ForeColor : e.Node.ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            // NoPrefix draws '&' in car numbers and team names literally instead of as a mnemonic
            // underline; the node font falls back to the tree font.
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? tv.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The login dialog opens on Shown, so the main window is already visible to own it.
            ShowLogin();
        }

        /// <summary>
        /// 登录对话框；取消时退出程序
        /// </summary>
        private void ShowLogin()
        {
            // m_FormLogin is kept only while the dialog is open, so OnMessage can report connect
            // failures to it and close it on login.
            m_FormLogin = new FormLogin(this);
            DialogResult dr = m_FormLogin.ShowDialog(this);
            // Cleared after the dialog returns, so later connection messages do not reach a closed
            // dialog.
            m_FormLogin = null;
            // Cancel closes the program only if no session is active; after a logout ShowLogin
            // runs again with hasLogin already false.
            if (dr != DialogResult.OK && !hasLogin)
            {
                Close();
            }
        }

        /// <summary>
        /// 登录对话框确定后：建立用户，启动通讯线程并连接服务器
        /// </summary>
        public void Login(string host, int port, string webHost, int webPort, int type, string name, string pw)
        {
            // Each login starts from a fresh User with an empty root team, so no cars or teams
            // from a previous session remain.
            user = new User();
            user.Host = host;
            user.iPort = port;
            user.WebHost = webHost;
            user.iWebPort = webPort;
            user.Type = type;
            user.Name = name;
            user.Pw = pw;
            user.TeamRoot = new Team();
            hasLogin = false;

            // All three workers are started before BeginConnect, so the MSG_CONNECT result has
            // somewhere to go.
            dataDis.Start(this);
            dataSocket.Start(this);
            webServer.Start(this);
            // ReConn is cleared before the first connect.
            dataSocket.ReConn = false;
            // The result comes back as MSG_CONNECT, which sends the AL login packet on success.
            dataSocket.BeginConnect(host, port);
        }

        #region 消息
        /// <summary>
        /// Same as the three-argument form with l null.
        /// </summary>
        public void sendMessage(T_MSG msg, object w)
        {
            sendMessage(msg, w, null);
        }

        /// <summary>
        /// 任何线程都可调用，消息在界面线程处理。同步等待的回复(CQ/CN)先交给用户对象。
        /// </summary>
        public void sendMessage(T_MSG msg, object w, object l)
        {
            // CQ and CN replies are handed to the user object on the calling thread, before
            // marshalling, with the two-letter code cut off: "CQ123" gives "123". CQ still
            // continues on to R_Message and onShowCar.
            if (msg == T_MSG.MSG_RECV && user != null)
            {
                string rec = w as string;
                if (rec != null && (rec.StartsWith("CQ") || rec.StartsWith("CN")))
                {
                    user.SetReply(rec.Substring(2));
                }
            }
            try
            {
                // Before the window handle exists BeginInvoke cannot be used, so messages arriving
                // then are dropped rather than queued.
                if (!IsHandleCreated)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    // BeginInvoke only queues the call; the calling thread does not wait for
                    // OnMessage.
                    BeginInvoke(new InvokeMessage(OnMessage), msg, w, l);
                }
                else
                {
                    OnMessage(msg, w, l);
                }
            }
            catch (Exception ex)
            {
                // Failures of marshalling are logged with the message name, not rethrown to the
                // worker thread.
                logger.AddErr(ex, msg.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread only; every exception from a handler, including bad casts or parse
        /// errors in packets, is caught and logged below.
        /// </summary>
        private void OnMessage(T_MSG msg, object w, object l)
        {
            try
            {
                switch (msg)
                {
                    case T_MSG.MSG_CONNECT:
                        // w is the connect result as a bool; success sends the login packet
                        // straight away.
                        if ((bool)w)
                        {
                            statusConn.Text = StrConst.CONN_HAS_CONN;
                            C_Conn_Login();
                        }
                        else if (m_FormLogin != null)
                        {
                            m_FormLogin.thread_showInfo(true, StrConst.CONN_DOWN);
                        }
                        break;
                    case T_MSG.MSG_DISCONN:
                        statusConn.Text = StrConst.CONN_DOWN;
                        break;
                    case T_MSG.MSG_LOGIN:
                        OnLogin();
                        break;
                    case T_MSG.MSG_UPDATE_TEAMNODE:
                        {
                            // l 为三个数字：数据类型、是否刷新文字、是否选中
                            string s = l as string;
                            // l holds three digit characters, for example "110": s[0] - '0' gives
                            // data type 1, text refresh true, selection false.
                            carListView.updateTeamNode(w as Team, s[0] - '0', s[1] == '1', s[2] == '1');
                        }
                        break;
                    case T_MSG.MSG_RECV:
                        R_Message(w as string);
                        break;
                    case T_MSG.MSG_SHOWCAR:
                        carListView.showCarNode((int)w);
                        break;
                    case T_MSG.MSG_ADD_ALARM:
                        // w is either one Position to add or a whole list that replaces the
                        // current alarms.
                        if (w is Position)
                        {
                            AddAlarm(w as Position);
                        }
                        else
                        {
                            // 网页登录(包括会话过期后的重新登录)后取到的是当前全部报警：替换列表，不重复添加
                            listViewAlarm.Items.Clear();
                            foreach (Position pos in (List<Position>)w)
                            {
                                AddAlarm(pos);
                            }
                        }
                        break;
                    case T_MSG.MSG_DEL_ALARM:
                        // w is a car id; all its alarm rows are removed.
                        DelAlarm((int)w);
                        break;
                    case T_MSG.MSG_STOLEN_LIST:
                        RefreshStolenList();
                        break;
                    case T_MSG.MSG_REFRESH_OVER_SERVER:
                        overSvrListView.getOverServer((int)w);
                        break;
                    case T_MSG.MSG_OVERSERVER_LIST:
                        // Shows the server's list of cars past their service time.
                        overSvrListView.showList((List<OverServerInfo>)w);
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.AddErr(ex, msg.ToString());
            }
        }

        /// <summary>
        /// 服务器下发的数据包（类型+子类型+内容）
        /// </summary>
        private void R_Message(string rec)
        {
            // The first two characters are the packet code and the rest is the body: "PD..." gives
            // cmd "PD". A packet shorter than two characters throws, and OnMessage logs it.
            string cmd = rec.Substring(0, 2);
            string body = rec.Substring(2);
            // 只在用到字段的类型里把内容按 ␎ 拆开
            switch (cmd)
            {
                case "CG":
                    // The tree is updated first, so the counts below see the new subteams.
                    carListView.refreshTeamsTree(body);
                    if (m_ReloadTeam != null && body.Substring(3).StartsWith(m_ReloadTeam.TeamID + "\u000E"))
                    {
                        user.RefreshTeamCount(m_ReloadTeam);
                        statusOnline.Text = user.TeamRoot.OnlineAllCount + "/" + user.TeamRoot.carAllNum;
                        m_ReloadTeam = null;
                    }
                    break;
                case "CI":
                    carListView.fillCarsInfo(body);
                    break;
                case "CS":
                    // Search results are dropped if no view has registered onShowSearchResult.
                    if (onShowSearchResult != null)
                    {
                        onShowSearchResult(body);
                    }
                    break;
                case "CP":
                    carListView.getAllParentTeam(body);
                    break;
                case "CM":
                    carListView.updateMissing(body);
                    break;
                case "CQ":
                    // Full car details go only to the registered onShowCar callback.
                    if (onShowCar != null)
                    {
                        onShowCar(body);
                    }
                    break;
                case "CV":
                    {
                        // Body is result, car id and team id; a non-numeric field throws and is
                        // logged by OnMessage.
                        string[] items = body.Split('\u000E');
                        R_MoveCar(int.Parse(items[0]), int.Parse(items[1]), int.Parse(items[2]));
                    }
                    break;
                case "CD":
                    {
                        string[] items = body.Split('\u000E');
                        // "0" means the team was deleted; any other value is an error code shown
                        // as text.
                        if (items[0] == "0")
                            Log(StrConst.INFO_TEAM_DEL_OK);
                        else
                            Log(StrConst.INFO_TEAM_DEL_FAIL + ERROR_CODE.GetErrorString(int.Parse(items[0])));
                    }
                    break;
                case "AM":
                    {
                        string[] items = body.Split('\u000E');
                        // "0" means success; only then are the new password and contact details
                        // copied from the pending m_ModifyAccount into the session user.
                        if (items[0] == "0")
                        {
                            if (m_ModifyAccount != null)
                            {
                                user.Pw = m_ModifyAccount.Pw;
                                user.Tel = m_ModifyAccount.Tel;
                                user.Email = m_ModifyAccount.Email;
                            }
                            Log(StrConst.INFO_ACCOUNT_MOD_OK);
                        }
                        else
                        {
                            Log(StrConst.INFO_ACCOUNT_MOD_FAIL + ERROR_CODE.GetErrorString(int.Parse(items[0])));
                        }
                        // Cleared on success and failure alike, so a late reply cannot apply an
                        // old account.
                        m_ModifyAccount = null;
                    }
                    break;
                case "PD":
                    R_Position(body);
                    break;
                case "PA":
                    {
                        // A body that does not parse as an alarm position is ignored.
                        Position pos = Position.ParseAlarmPosition(body);
                        if (pos != null)
                        {
                            AddAlarm(pos);
                        }
                    }
                    break;
                case "PO":
                    R_CheckOnline(body);
                    break;
                case "PP":
                    {
                        // Fields are result then car id; a car that is not downloaded is named by
                        // its raw id.
                        string[] items = body.Split('\u000E');
                        Car car = user.GetCarByID(int.Parse(items[1]));
                        string carNO = car != null ? car.CarNO : items[1];
                        Log((items[0] == "0" ? StrConst.POS_POINT_OK : StrConst.POS_POINT_FAIL) + carNO);
                    }
                    break;
                case "SR":
                    {
                        // Fields are car id and result code; replies for cars not downloaded are
                        // ignored.
                        string[] items = body.Split('\u000E');
                        Car car = user.GetCarByID(int.Parse(items[0]));
                        if (car != null)
                            m_carOrderView.RspSendCmd(car, int.Parse(items[1]));
                    }
                    break;
                case "SA":
                    {
                        string[] items = body.Split('\u000E');
                        Car car = user.GetCarByID(int.Parse(items[0]));
                        if (car == null)
                            break;
                        // items[1] selects the response kind: 0 query parameters, 1 modify config,
                        // 2 remote control, 3 tracker SMS (which skips items[3]). Other kinds are
                        // ignored.
                        switch (items[1])
                        {
                            case "0":
                                m_carOrderView.RspQueryParam(car, items[2], items[3], items[4]);
                                break;
                            case "1":
                                m_carOrderView.RspModifyConfig(car, items[2], items[3], items[4]);
                                break;
                            case "2":
                                m_carOrderView.RspRemoteCtrl(car, items[2], items[3], items[4]);
                                break;
                            case "3":
                                m_carOrderView.RspTrackerSMS(car, items[2], items[4]);
                                break;
                        }
                    }
                    break;
                case "SG":
                    {
                        // Only delivered while a car dialog is open (m_FormCar is set in
                        // OpenCarForm) and the car is known.
                        string[] items = body.Split('\u000E');
                        Car car = user.GetCarByID(int.Parse(items[0]));
                        if (m_FormCar != null && car != null)
                            m_FormCar.R_Set_GetInfo(car, items[1], items[2]);
                    }
                    break;
            }
        }

        /// <summary>
        /// 位置数据：carId \0 位置 \0 在线
        /// </summary>
        private void R_Position(string body)
        {
            // Fields are split on NUL: car id, position text, and an optional online flag.
            string[] data = body.Split('\0');
            Car car = user.GetCarByID(int.Parse(data[0]));
            // Positions for cars that are not downloaded are dropped.
            if (car == null)
            {
                return;
            }
            Position pos = Position.Parse(data[1]);
            if (pos == null)
            {
                return;
            }
            // The parsed position gets id, number and team name from the local car object.
            pos.CarID = car.CarID;
            pos.carNO = car.CarNO;
            if (car.Team != null)
            {
                pos.teamName = car.Team.TeamName;
            }
            car.Pos = pos;
            // With no third field the car counts as online; with one, only "1" means online.
            SetCarOnline(car, data.Length < 3 || data[2] == "1");
            carListView.RefreshCarNode(car);

            // Only watched cars are drawn on the map and updated in the watch list.
            if (car.IsWatched)
            {
                mapControl.ShowCar(pos, false);
                UpdateWatchItem(car);
            }
            // The status bar shows the latest position of any car, for example "A123 <GPS time>
            // 40km/h".
            statusPos.Text = car.CarNO + " " + pos.GpsTime + " " + pos.Speed + "km/h";
        }

        private void SetCarOnline(Car car, bool online)
        {
            // An unchanged state returns early, so team counts are not recounted on every
            // position.
            if (car.IsOnline == online)
            {
                return;
            }
            car.IsOnline = online;
            // 车队的在线数来自服务器，车辆的状态要等点名(PO)才知道：按已下载车辆的状态重新计数，不在原数上加减
            if (car.Team != null && car.Team.isChildCarsMount)
            {
                // Only a team whose cars are all downloaded is recounted, and the count is taken
                // from those cars, not adjusted by one: three cars with two online give
                // OnlineCount 2.
                car.Team.OnlineCount = car.Team.cars.FindAll(c => c.IsOnline).Count;
                user.RefreshTeamCount(car.Team);
            }
        }

        /// <summary>
        /// 点名结果：teamId \0 carId␎在线|carId␎在线...
        /// </summary>
        private void R_CheckOnline(string body)
        {
            // Body is team id, NUL, then "carId␎flag" pairs separated by '|'; an empty list
            // returns before the status bar is touched.
            string[] data = body.Split('\0');
            if (data.Length < 2 || data[1].Length == 0)
            {
                return;
            }
            foreach (string s in data[1].Split('|'))
            {
                string[] items = s.Split('\u000E');
                // Unknown car ids are skipped; each known car is redrawn with its new state.
                Car car = user.GetCarByID(int.Parse(items[0]));
                if (car != null)
                {
                    // 车队的在线数已按服务器的状态计入，这里只记下车辆的状态，再由 SetOnlineState 重新计数
                    car.IsOnline = items[1] == "1";
                    carListView.RefreshCarNode(car);
                }
            }
            Team team = user.GetTeamByID(int.Parse(data[0]));
            // The team is recounted only when its tree node exists, its cars are downloaded and
            // every one of them has a node, so SetOnlineState has a node for each car.
            if (team != null && team.TeamNode != null && team.isChildCarsMount && team.cars.TrueForAll(c => c.Node != null))
            {
                carListView.SetOnlineState(team);
                user.RefreshTeamCount(team);
            }
            // The root totals are shown as online/total, for example "12/40".
            statusOnline.Text = user.TeamRoot.OnlineAllCount + "/" + user.TeamRoot.carAllNum;
        }

        /// <summary>
        /// 车辆划拨结果：1 成功，否则错误码␎carId␎teamId
        /// </summary>
        private void R_MoveCar(int ret, int carId, int teamId)
        {
            // If either car or destination team is unknown, nothing is changed and nothing is
            // logged.
            Car car = user.GetCarByID(carId);
            Team dTeam = user.GetTeamByID(teamId);
            if (car == null || dTeam == null)
            {
                return;
            }
            // Here 1 means success, unlike CD and AM where "0" does.
            if (ret != 1)
            {
                Log(StrConst.INFO_CAR_MOVE_FAIL + car.CarNO + StrConst.COMMA + ERROR_CODE.GetErrorString(ret));
                return;
            }
            Team oTeam = car.Team;
            if (oTeam != null)
            {
                // The car leaves the old team's list and counts, and joins the new team's; its
                // online state moves with it.
                oTeam.cars.Remove(car);
                oTeam.carNum--;
                if (car.IsOnline)
                    oTeam.OnlineCount--;
            }
            car.Team = dTeam;
            car.TeamID = teamId;
            dTeam.cars.Add(car);
            dTeam.carNum++;
            if (car.IsOnline)
                dTeam.OnlineCount++;
            if (car.Node != null)
            {
                // With a car node under the destination the tree view moves it; otherwise the node
                // is detached and kept only if the destination team is expanded with its cars,
                // else the reference is dropped.
                if (dTeam.CarNode != null)
                {
                    carListView.MoveCarNode(car, dTeam);
                }
                else
                {
                    car.Node.Remove();
                    if (dTeam.TeamNode != null && dTeam.isChildCarsMount)
                        dTeam.TeamNode.Nodes.Add(car.Node);
                    else
                        car.Node = null;
                }
            }
            // Both teams are recounted after the move so parent totals follow.
            if (oTeam != null)
                user.RefreshTeamCount(oTeam);
            user.RefreshTeamCount(dTeam);
            Log(StrConst.INFO_CAR_MOVE_OK + car.CarNO + "->" + dTeam.TeamName);
        }

        private void OnLogin()
        {
            // Setting DialogResult on the modal login dialog closes it, and ShowLogin's ShowDialog
            // returns OK.
            if (m_FormLogin != null)
            {
                m_FormLogin.DialogResult = DialogResult.OK;
            }
            // Each view is switched to the logged-in state with the session user before the status
            // bar and log.
            carListView.SetLoginStatus(user);
            m_statisticView.setLoginStatus();
            m_carOrderView.setLoginStatus();
            statusUser.Text = user.Name;
            statusOnline.Text = user.TeamRoot.OnlineAllCount + "/" + user.TeamRoot.carAllNum;
            menuLogout.Enabled = true;
            Log(user.Name);
            // The web-side login follows the socket login.
            WebServerThread.WebServer_Login();
        }

        /// <summary>
        /// Empties every list and view so nothing from the last session remains after logout.
        /// </summary>
        private void setLogoutStatus()
        {
            carListView.SetLogoutStatus();
            m_statisticView.setLogoutStatus();
            m_carOrderView.setLogoutStatus();
            m_historyView.clearHistory(true);
            listViewWatch.Items.Clear();
            listViewAlarm.Items.Clear();
            listViewStolen.Items.Clear();
            overSvrListView.showList(new List<OverServerInfo>());
            statusUser.Text = StrConst.STATUS_NOT_LOGIN;
            statusOnline.Text = "";
            menuLogout.Enabled = false;
        }
        #endregion

        #region 日志
        public void Log(string s)
        {
            // Callable from any thread: off the UI thread the call requeues itself through
            // BeginInvoke and returns.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(Log), s);
                return;
            }
            sysInfoView.AddLog(s);
            statusInfo.Text = s;
        }

        /// <summary>
        /// Responses use the same log path.
        /// </summary>
        public void LogRsp(string s)
        {
            Log(s);
        }

        /// <summary>
        /// 历史里程查询(FormHisMileage)的结果写入日志：里程与位置点数
        /// </summary>
        public void UpdateMileage(Car car, int count)
        {
            // Example: "A123: 1520.5 km (340)", the car's total mileage and the number of
            // positions counted.
            Log(car.CarNO + ": " + car.TotalMileage + " km (" + count + ")");
        }
        #endregion

        #region 协议发送
        internal static bool Send(string type, string body)
        {
            // Every packet is HEAD + two-letter type + body + FOOT; the bool from dataSocket.Send
            // is returned.
            return dataSocket.Send(Constant.HEAD + type + body + Constant.FOOT);
        }

        /// <summary>
        /// 登录包：类型␎用户名␎密码␎客户端版本
        /// </summary>
        public void C_Conn_Login()
        {
            // Fields are account type, name, password and client version, joined by U+000E.
            Send("AL", string.Join("\u000E", user.Type, user.Name, user.Pw, VER_CTRL.AssemblyVersion));
        }

        public void C_Conn_Test()
        {
            // Connection test is delegated to the socket.
            dataSocket.C_Conn_Test();
        }

        public static void C_Info_Team_Get_Child(Team team, int mode)
        {
            // mode chooses what the server returns (ReloadTeamCars passes PolicyGet.both).
            Send("CG", string.Join("\u000E", team.TeamID, mode));
        }

        public static void C_Info_Team_Get_Cars_Info(Team team, int policy)
        {
            Send("CI", string.Join("\u000E", team.TeamID, policy));
        }

        public static void C_Info_Search_Data(List<QueryCondition> conds)
        {
            StringBuilder sb = new StringBuilder();
            foreach (QueryCondition qc in conds)
            {
                if (sb.Length > 0)
                    sb.Append('\u000F');
                sb.Append(string.Join("\u000E", qc.Label, qc.Type, qc.Keyword));
            }
            Send("CS", sb.ToString());
        }

        public static void C_Info_Get_All_Parent(int type, int id)
        {
            // The reply is handled as CP by carListView.getAllParentTeam.
            Send("CP", string.Join("\u000E", type, id));
        }

        public static void C_Info_Get_All_Missing(int type, int searchId, int destTeamId)
        {
            // The reply is handled as CM by carListView.updateMissing.
            Send("CM", string.Join("\u000E", type, searchId, destTeamId));
        }

        public static void C_Info_MoveCar(int carId, int teamId)
        {
            // The tree is changed only when the CV reply reports success, in R_MoveCar.
            Send("CV", string.Join("\u000E", carId, teamId));
        }

        public static void C_Info_DelTeam(int teamId)
        {
            // The reply is only logged as success or failure.
            Send("CD", teamId.ToString());
        }

        public static void C_Info_ModifyAccount(Account account)
        {
            // The account is stored before sending so the AM reply can apply it to the session
            // user.
            m_mainform.m_ModifyAccount = account;
            Send("AM", string.Join("\u000E", account.Id, account.Type, account.Name, account.Pw, account.Tel, account.Email));
        }

        public static void C_Pos_Point(Car car)
        {
            // The reply is logged with the car number.
            Send("PP", car.CarID.ToString());
        }

        public static void C_Pos_CheckOnline(int teamId)
        {
            // The reply is handled as PO by R_CheckOnline.
            Send("PO", teamId.ToString());
        }

        public static void C_Set_Order(int carId, int type, string a, string b)
        {
            // Command replies come back as SR or SA and go to m_carOrderView.
            Send("SO", string.Join("\u000E", carId, type, a, b));
        }

        public static void C_Set_GetInfo(int carId, string name)
        {
            // The reply comes back as SG and goes to the open car dialog.
            Send("SG", string.Join("\u000E", carId, name));
        }

        /// <summary>
        /// 再次输入登录密码
        /// </summary>
        public static bool CheckPw()
        {
            // Cancel returns false with no message; a wrong password shows the login failure text
            // and returns false.
            using (FormCheckPw frm = new FormCheckPw())
            {
                if (frm.ShowDialog(m_mainform) != DialogResult.OK)
                {
                    return false;
                }
                // Compared with the password of the current session user.
                if (frm.Password != user.Pw)
                {
                    MessageBox.Show(StrConst.CONN_LOGIN_FAIL);
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region 监控
        public void MonitorCar(Car car, bool bWatch)
        {
            // A request for the current state is a no-op, so no duplicate PW packet or duplicate
            // watch row is created.
            if (car.IsWatched == bWatch)
            {
                return;
            }
            car.IsWatched = bWatch;
            Send("PW", string.Join("\u000E", car.CarID, bWatch ? 1 : 0));
            if (bWatch)
            {
                ListViewItem item = new ListViewItem(car.CarNO);
                item.Tag = car;
                // Every column gets an empty subitem so UpdateWatchItem can write indexes 1 to 6;
                // the list needs at least seven columns.
                for (int i = 1; i < listViewWatch.Columns.Count; i++)
                {
                    item.SubItems.Add("");
                }
                // The row is kept on the car so later positions update it in place and unwatching
                // removes it.
                car.ItemInWatch = item;
                listViewWatch.Items.Add(item);
                UpdateWatchItem(car);
                if (car.Pos != null)
                {
                    mapControl.ShowCar(car.Pos, false);
                }
            }
            else
            {
                if (car.ItemInWatch != null)
                {
                    listViewWatch.Items.Remove(car.ItemInWatch);
                    car.ItemInWatch = null;
                }
                // Unwatching removes the car from the map as well as from the list.
                mapControl.RemoveCar(car);
            }
            // The status bar shows the number of watched cars.
            statusWatch.Text = listViewWatch.Items.Count.ToString();
        }

        private void UpdateWatchItem(Car car)
        {
            ListViewItem item = car.ItemInWatch;
            if (item == null)
            {
                return;
            }
            Position pos = car.Pos;
            // Column 1 is the team; columns 2 to 6 are GPS time, speed, "lon,lat" with six
            // decimals, status and alarm, left as they are while there is no position.
            item.SubItems[1].Text = car.Team != null ? car.Team.TeamName : "";
            if (pos != null)
            {
                item.SubItems[2].Text = pos.GpsTime;
                item.SubItems[3].Text = pos.Speed.ToString();
                item.SubItems[4].Text = pos.Lo.ToString("f6") + "," + pos.La.ToString("f6");
                item.SubItems[5].Text = pos.Status;
                item.SubItems[6].Text = pos.Alarm;
            }
        }

        public void MoveMap(Car car)
        {
            // The monitor tab is selected first so the map is visible before it is centred.
            SelectMonitorAll();
            if (car.Pos != null)
            {
                mapControl.SetCenter(new DPoint(car.Pos.Lo, car.Pos.La));
                // Centres on the last known position; a car without one only switches the tab.
                mapControl.ShowCar(car.Pos, true);
            }
        }

        public void ClearMap()
        {
            mapControl.ClearAll();
        }

        public void RefreshWatchingInMap()
        {
            // Redraws every watched car that has a position.
            foreach (ListViewItem item in listViewWatch.Items)
            {
                Car car = item.Tag as Car;
                if (car.Pos != null)
                {
                    mapControl.ShowCar(car.Pos, false);
                }
            }
        }

        private void listViewWatch_DoubleClick(object sender, EventArgs e)
        {
            if (listViewWatch.SelectedItems.Count > 0)
            {
                // Double-click centres the map on the car and selects its tree node.
                Car car = listViewWatch.SelectedItems[0].Tag as Car;
                MoveMap(car);
                carListView.showCarNode(car.CarID);
            }
        }
        #endregion

        #region 报警、失窃、服务到期
        private void AddAlarm(Position pos)
        {
            // The car number comes from the downloaded car if there is one, else from the
            // position.
            Car car = user.GetCarByID(pos.CarID);
            ListViewItem item = new ListViewItem(car != null ? car.CarNO : pos.carNO);
            item.SubItems.Add(pos.teamName);
            item.SubItems.Add(pos.GpsTime);
            item.SubItems.Add(pos.Alarm);
            item.SubItems.Add(pos.Lo.ToString("f6") + "," + pos.La.ToString("f6"));
            item.Tag = pos;
            // Inserted at the top, so the newest alarm is first.
            listViewAlarm.Items.Insert(0, item);
            lock (excSmsCheckSyncObj)
            {
                // Each alarming car id is recorded once, under the shared lock.
                if (!excSmsCheck.Contains(pos.CarID))
                {
                    excSmsCheck.Add(pos.CarID);
                }
            }
            statusAlarm.Text = listViewAlarm.Items.Count.ToString();
        }

        private void DelAlarm(int carId)
        {
            // Walks backwards so RemoveAt does not shift rows that are still to be checked.
            for (int i = listViewAlarm.Items.Count - 1; i >= 0; i--)
            {
                if ((listViewAlarm.Items[i].Tag as Position).CarID == carId)
                {
                    listViewAlarm.Items.RemoveAt(i);
                }
            }
            statusAlarm.Text = listViewAlarm.Items.Count.ToString();
        }

        /// <summary>
        /// 解除选中报警：服务器处理后下发 EB，收到后从列表删除
        /// </summary>
        private void menuFreeAlarm_Click(object sender, EventArgs e)
        {
            // Car ids are deduplicated, so several alarm rows of one car make one request.
            List<int> carIds = new List<int>();
            foreach (ListViewItem item in listViewAlarm.SelectedItems)
            {
                int carId = (item.Tag as Position).CarID;
                if (!carIds.Contains(carId))
                {
                    carIds.Add(carId);
                }
            }
            // With nothing selected no request is sent and the else branch finds nothing to
            // remove.
            if (carIds.Count > 0 && !WebServerThread.WebServer_DelAlarm(carIds))
            {
                Log(StrConst.ALARM_FREE_FAIL);
            }
            else
            {
                // 未下载的车辆收不到 EB 的处理(R_FreeAlarm 忽略它们)，解除成功后在这里删除
                carIds.FindAll(id => user.GetCarByID(id) == null).ForEach(DelAlarm);
            }
        }

        private void RefreshStolenList()
        {
            // All cars are unmarked first, so a car no longer in stolenList loses its stolen flag;
            // then each listed car is marked and shown.
            listViewStolen.Items.Clear();
            foreach (Car car in user.carsTable.Values)
            {
                car.IsStolen = false;
            }
            foreach (StolenInfo si in stolenList)
            {
                ListViewItem item = new ListViewItem(si.car.CarNO);
                // Theft time, receiver, handler and description follow the car number.
                item.SubItems.Add(si.stolentime.ToString(Pub.strDateTimeFormat));
                item.SubItems.Add(si.receiveman);
                item.SubItems.Add(si.handleman);
                item.SubItems.Add(si.description);
                item.Tag = si;
                listViewStolen.Items.Add(item);
                si.car.IsStolen = true;
            }
        }
        #endregion

        #region 页面切换与打开窗口
        public void SelectStatisticView()
        {
            // Tab switch only.
            tabControlMain.SelectedTab = tabPageStat;
        }

        public void SelectMonitorAll()
        {
            tabControlMain.SelectedTab = tabPageMonitor;
        }

        public void OpenHistoryApp(Car car, DateTime dtStart, DateTime dtEnd, bool autoStart)
        {
            // Switches to the history tab and passes the range on; autoStart is handed to the
            // history view.
            tabControlMain.SelectedTab = tabPageHistory;
            m_historyView.ViewHistory(car, dtStart, dtEnd, autoStart);
        }

        public void SearchHisRegion(Car car, Team team)
        {
            // Searches a region for one car or, when car is null, for a team.
            FormSearchHisRegion frm = car != null ? new FormSearchHisRegion(this, car) : new FormSearchHisRegion(this, team);
            frm.Show(this);
        }

        public void openCarOrder(Car car)
        {
            // The car is added to the command view after its tab is shown.
            tabControlMain.SelectedTab = tabPageOrder;
            m_carOrderView.addCar(car);
        }

        public void openCarOrder(List<Car> cars)
        {
            tabControlMain.SelectedTab = tabPageOrder;
            m_carOrderView.addCar(cars);
        }

        public void OpenCarAdd(Team team)
        {
            // A new car preset to the team, opened in the same dialog used for editing.
            Car car = new Car();
            car.TeamID = team.TeamID;
            car.Team = team;
            OpenCarForm(car);
        }

        public void OpenCarSetting(Car car)
        {
            OpenCarForm(car);
        }

        private void OpenCarForm(Car car)
        {
            // m_FormCar stays set only while the modal dialog is open, so SG replies reach it and
            // later ones are ignored.
            m_FormCar = new FormCar(this, car, user);
            m_FormCar.ShowDialog(this);
            m_FormCar = null;
        }

        public void OpenCarUsage(Car car)
        {
            // Modal usage dialog.
            new FormCarUsage(this, car).ShowDialog(this);
        }

        public void OpenCarStolen(Car car)
        {
            new FormCarStolen(car).ShowDialog(this);
        }

        public void OpenAroundSearch(Car car)
        {
            // Non-modal, like the region search.
            new FormAroundSearch(car).Show(this);
        }

        public void OpenBatAddCars(Team team)
        {
            // Batch dialogs are modal and owned by the main form.
            new FormBatAddCars(this, team).ShowDialog(this);
        }

        public void OpenBatChangeCars(Team team)
        {
            new FormBatModifyCars(this, team).ShowDialog(this);
        }

        public void OpenBatAddCarsInfo(Team team)
        {
            new FormBatAddCarsInfo(team).ShowDialog(this);
        }

        public void OpenTeamSetting(Team team, User u)
        {
            // Team settings dialog.
            new FormTeamSetting(team).ShowDialog(this);
        }

        /// <summary>
        /// 重新下载车队的下级车队和车辆
        /// </summary>
        public void ReloadTeamCars(Team team)
        {
            // Version stamps are reset before the request, and m_ReloadTeam is set before sending
            // so the CG reply can be matched to this team.
            team.resetUpdateTimeVersions();
            m_ReloadTeam = team;
            C_Info_Team_Get_Child(team, (int)Policy.PolicyGet.both);
        }

        private void menuSysSet_Click(object sender, EventArgs e)
        {
            // System settings dialog.
            new FormSysSet(this).ShowDialog(this);
        }

        private void menuLog_Click(object sender, EventArgs e)
        {
            // The log detail opens 200 pixels above the status strip, at the form's left edge,
            // half the form's width.
            Point pt = PointToScreen(new Point(0, statusStrip.Top));
            sysInfoView.ShowDetail(pt.Y - 200, pt.X + 1, Width / 2);
        }

        private void menuLogout_Click(object sender, EventArgs e)
        {
            // Flags are cleared and ReConn turned off before disconnecting, so the drop is not
            // treated as a lost connection to reconnect.
            hasLogin = false;
            WebServerThread.m_Login = false;
            dataSocket.ReConn = false;
            dataSocket.Disconnect();
            // The UI is cleared before the login dialog is shown again; cancelling it now closes
            // the program.
            setLogoutStatus();
            ShowLogin();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Closing goes through FormMain_FormClosing, which stops the workers.
            Close();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The workers were started only by Login, so they are stopped only when a user exists;
            // the logger is always stopped.
            if (user != null)
            {
                dataSocket.Stop();
                webServer.Stop();
                dataDis.Stop();
            }
            logger.Stop();
        }
        #endregion
    }
}
