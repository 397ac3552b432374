/*
 * Represents one node of a team hierarchy that also holds its own cars through its base class.
 * Parse fills a team's fields from a positional JSON array. GetInfo passes the team and OnInfoLoad
 * to Ajax.Ajax_team_getInfo; when OnInfoLoad receives the JSON reply, it parses it and calls the
 * stored callback. Permissions live in one integer bitmask that the flag properties read and
 * toggle one bit at a time. The static helpers walk the children list depth-first to flatten
 * sub-teams, gather cars or find a car by ID.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using WebServClient;

namespace RalroRa
{
    /// <summary>
    /// The parent link comes from parsed data as parentTeamID, while children must be filled by
    /// callers; the recursive helpers follow only children.
    /// </summary>
    public class Team : CarList
    {
        public static string ClassName = "Team";
        /// <summary>
        /// UNLOAD is 0, LOADING 1 and LOADED 2; loadState starts as UNLOAD because fields default
        /// to zero.
        /// </summary>
        public enum LOADSTATE : uint { UNLOAD = 0, LOADING, LOADED};
        /// <summary>
        /// Single-bit flags combined in policy. Value 8 has no constant here, and every flag setter
        /// leaves it alone because each one changes only its own bit. Example: with policy 97 (64 +
        /// 32 + 1), setting policyOrder false clears 32 and leaves 65.
        /// </summary>
        public const int POLICY_ADD_CAR = 1;		// 能否自行添加车辆
        public const int POLICY_PUBLIC_INFO = 2;	// 能否看全部车辆信息
        public const int POLICY_PUBLIC_SMS = 4;	// 能否发送短信
        public const int POLICY_CARMGR = 16;	// 能否车辆管理
        public const int POLICY_ORDER = 32;		// 能否调度管理
        public const int POLICY_TEAMMGR = 64;		// 能否修改机构
        public const int POLICY_OVERTIME = 128;	// 到期时间

        /// <summary>
        /// Parse never fills this, so callers must build the hierarchy before EmunGetSubTeam,
        /// EmunGetSubCars or GetCarByID can descend.
        /// </summary>
        public List<Team> children = new List<Team>();  //有子机构

        private int teamID = -1;
        private int parentTeamID = -1;
        private string nodeNameForCar = "";

        private string password = "";
        private string teamName = "";
        private string teamAddress = "";
        private string teamTel = "";
        private string teamLinkman = "";
        private string joinTime = "";

        private int policy;
        private TreeNode node;
        private TreeNode nodeForCar;
        private float lng;
        private float lat;
        private int unitbalance;
        private int lifebalance;
        private uint lastUpdateTime;
        /// <summary>
        /// teamNum and carNum come from elements 5 and 6 of the team array; Parse never sets
        /// nAllSubCars.
        /// </summary>
        public int teamNum;
        public int carNum;
        public int nAllSubCars;
        public int deepth;
        public LOADSTATE loadState;
        /// <summary>
        /// Raw text from element 15 of the full team array; the short form leaves it unchanged.
        /// </summary>
        public string sync = "";
        public TeamRegion m_Region;
        public List<CKeyPoint> m_keyPoints = new List<CKeyPoint>();

        public Team()
            : base()
        {
        }

        /// <summary>
        /// The getter tests one bit by comparing the masked value with the flag. The setter ORs the
        /// bit in or ANDs with its complement, keeping every other bit. The six flag properties
        /// below follow the same pattern.
        /// </summary>
        public bool Policy_Add_Car
        {
            get { return (this.policy & POLICY_ADD_CAR) == POLICY_ADD_CAR; }
            set
            {
                if (value)
                    this.policy |= POLICY_ADD_CAR;
                else
                    this.policy &= ~POLICY_ADD_CAR;
            }
        }
        public bool Policy_Public_Info
        {
            get { return (this.policy & POLICY_PUBLIC_INFO) == POLICY_PUBLIC_INFO; }
            set
            {
                if (value)
                    this.policy |= POLICY_PUBLIC_INFO;
                else
                    this.policy &= ~POLICY_PUBLIC_INFO;
            }
        }
        public bool Policy_Public_Sms
        {
            get { return (this.policy & POLICY_PUBLIC_SMS) == POLICY_PUBLIC_SMS; }
            set
            {
                if (value)
                    this.policy |= POLICY_PUBLIC_SMS;
                else
                    this.policy &= ~POLICY_PUBLIC_SMS;
            }
        }
        public bool policyCarMgr
        {
            get { return (this.policy & POLICY_CARMGR) == POLICY_CARMGR; }
            set
            {
                if (value)
                    this.policy |= POLICY_CARMGR;
                else
                    this.policy &= ~POLICY_CARMGR;
            }
        }
        public bool policyOrder
        {
            get { return (this.policy & POLICY_ORDER) == POLICY_ORDER; }
            set
            {
                if (value)
                    this.policy |= POLICY_ORDER;
                else
                    this.policy &= ~POLICY_ORDER;
            }
        }
        public bool policyTeamMgr
        {
            get { return (this.policy & POLICY_TEAMMGR) == POLICY_TEAMMGR; }
            set
            {
                if (value)
                    this.policy |= POLICY_TEAMMGR;
                else
                    this.policy &= ~POLICY_TEAMMGR;
            }
        }
        public bool policyOverTime
        {
            get { return (this.policy & POLICY_OVERTIME) == POLICY_OVERTIME; }
            set
            {
                if (value)
                    this.policy |= POLICY_OVERTIME;
                else
                    this.policy &= ~POLICY_OVERTIME;
            }
        }

        /// <summary>
        /// Copies identity, password, name, contact fields and four policy bits: car management,
        /// order, team management and overtime. The add-car, public-info and SMS bits stay as they
        /// were on this team, as do the join time, location, balances, sync text, children and
        /// cars.
        /// </summary>
        public void Clone(Team team)
        {
            this.TeamID = team.TeamID;
            this.ParentTeamID = team.ParentTeamID;
            this.password = team.password;
            this.TeamName = team.TeamName;
            this.TeamLinkman = team.TeamLinkman;
            this.TeamTel = team.TeamTel;
            this.teamAddress = team.teamAddress;
            this.policyCarMgr = team.policyCarMgr;
            this.policyOrder = team.policyOrder;
            this.policyTeamMgr = team.policyTeamMgr;
            this.policyOverTime = team.policyOverTime;
        }
        public int TeamID
        {
            get { return this.teamID; }
            set { this.teamID = value; }
        }
        public int ParentTeamID
        {
            get { return this.parentTeamID; }
            set { this.parentTeamID = value; }
        }
        public int Policy
        {
            get { return this.policy; }
            set { this.policy = value; }
        }
        


        public int Unitbalance
        {
            get { return this.unitbalance; }
            set { this.unitbalance = value; }
        }
        public int Lifebalance
        {
            get { return this.lifebalance; }
            set { this.lifebalance = value; }
        }
        public int NAllSubCars
        {
            get { return this.nAllSubCars; }
            set { this.nAllSubCars = value; }
        }
        
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }
        public string TeamName
        {
            get { return this.teamName; }
            set { this.teamName = value; }
        }
        public string TeamAddress
        {
            get { return this.teamAddress; }
            set { this.teamAddress = value; }
        }
        public string TeamTel
        {
            get { return this.teamTel; }
            set { this.teamTel = value; }
        }
        public string TeamLinkman
        {
            get { return this.teamLinkman; }
            set { this.teamLinkman = value; }
        }
        public string JoinTime
        {
            get { return this.joinTime; }
            set { this.joinTime = value; }
        }
        public float Lng
        {
            get { return this.lng; }
            set { this.lng = value; }
        }
        public float Lat
        {
            get { return this.lat; }
            set { this.lat = value; }
        }
        public uint LastUpdateTime
        {
            get { return this.lastUpdateTime; }
            set { this.lastUpdateTime = value; }
        }
        public TreeNode Node
        {
            get { return this.node; }
            set { this.node = value; }
        }
        public TreeNode NodeForCar
        {
            get { return this.nodeForCar; }
            set { this.nodeForCar = value; }
        }
        public string NodeNameForCar
        {
            get { return this.nodeNameForCar; }
            set { this.nodeNameForCar = value; }
        }

        public delegate void OnUpdated(Team t);

        /// <summary>
        /// Holds one callback at a time; a second GetInfo call before a reply arrives replaces it,
        /// so OnInfoLoad calls the latest callback for every later reply.
        /// </summary>
        private OnUpdated cbUpdated;
        /// <summary>
        /// The callback is stored before the Ajax call because OnInfoLoad reads cbUpdated when the
        /// reply is delivered.
        /// </summary>
        public void GetInfo(OnUpdated cb)
        {
            this.cbUpdated = cb;
            Ajax.Ajax_team_getInfo(this, new ResponseMessage(this.OnInfoLoad));
        }

        /// <summary>
        /// Parses the reply as the full team form, not the short one, and ignores obj. A reply that
        /// is not a JSON array throws before the callback runs, while a malformed array still
        /// reaches the callback because Parse swallows its errors.
        /// </summary>
        public void OnInfoLoad(string json, object obj)
        {
            JArray jsonResult = JArray.Parse(json);
            this.Parse(jsonResult);
            cbUpdated(this);
        }

        //PDU teamPDU = [1.TeamID 2.ParentID 3.TeamName 4.Linkman 5.updatetime 6.teams 7.cars 8.onlines 9.policy ]
        //9.policy = 1:add car; 2: info; 4: sms, 16: car mgr, 32 order, 64: team mgr
        //17.longitude  18.latitude]  (可选项, 当用户登录时出现)
        public void Parse(JArray ja, bool fShortTeamPDU = false)
        {
            // Indexes are zero-based: 0..8 are always read, 9..15 only for the full form, and 16
            // and 17 (longitude, latitude) only when present. Any failing cast is swallowed, so
            // fields before the failing index are updated and the rest keep their old values, and
            // the caller gets no signal.
            try
            {
                this.TeamID = (int)ja[0];
                this.parentTeamID = (int)ja[1];
                this.TeamName = (string)ja[2];
                this.TeamLinkman = (string)ja[3];
                this.lastUpdateTime = (uint)ja[4];
                this.teamNum = (int)ja[5];
                this.carNum = (int)ja[6];
                this.OnlineCount = (int)ja[7];
                this.policy = (int)ja[8];
                if (fShortTeamPDU == false)
                {
                    this.password = (string)ja[9];
                    this.TeamTel = (string)ja[10];
                    this.TeamAddress = (string)ja[11];
                    this.JoinTime = (string)ja[12];
                    this.unitbalance = (int)ja[13];
                    this.lifebalance = (int)ja[14];
                    this.sync = (string)ja[15];
                    // Coordinates are optional, so their indexes are checked against Count; a
                    // 16-element array parses fully and leaves lng and lat unchanged.
                    if (ja.Count > 16)
                    {
                        this.lng = (float)ja[16];
                    }
                    if (ja.Count > 17)
                    {
                        this.lat = (float)ja[17];
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Pre-order walk: the team itself first, then each child's subtree in list order. The list
        /// is only appended to, so a non-empty list passed in keeps its items. Example: A with
        /// children B (which has child C) and D yields A, B, C, D.
        /// </summary>
        public static void EmunGetSubTeam(Team team, ref List<Team> tList)
        {
            tList.Add(team);
            foreach (Team t in team.children)
            {
                EmunGetSubTeam(t, ref tList);
            }
        }
        /// <summary>
        /// Same pre-order walk collecting Cars, so a team's own cars come before those of its
        /// descendants.
        /// </summary>
        public static void EmunGetSubCars(Team team, ref List<Car> cList)
        {
            cList.AddRange(team.Cars);
            foreach (Team t in team.children)
            {
                EmunGetSubCars(t, ref cList);
            }
        }
        /// <summary>
        /// Checks this team's own cars first, then searches the children depth-first in list order
        /// and returns the first match. If an ID appears twice, the earliest in that order wins;
        /// null means no car in the whole subtree has that ID.
        /// </summary>
        public static Car GetCarByID(Team team, int cid)
        {
            foreach (Car c in team.Cars)
            {
                if (c.CarID == cid)
                    return c;
            }

            foreach (Team t in team.children)
            {
                Car found = GetCarByID(t, cid);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
