using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa {
    public class Team{
        public const string ClassName = "Team";
        public int TeamID=-1;
        public int ParentTeamID=-1;
        public string Password="";
        public string TeamName="";
        public string TeamAddress="";
        public string TeamTel="";
        public string TeamLinkman="";
        public string JoinTime="";
        public int PolicyModCar;
        public int PolicyOrder;
        public int PolicyTeamMgr;
        public int PolicyOverTime;
        public List<Team> children=new List<Team>();
        public List<Car> cars = new List<Car>();
        /// <summary>
        /// Stays at -1 until it is parsed or copied in, and resetUpdateTimeVersions puts it back to
        /// -1.
        /// </summary>
        public int LastUpdateTime =-1;   //unix time long
        public int carNum;
        public int OnlineCount;
        /// <summary>
        /// Shared by all teams; it stays empty until LoadStr has been called.
        /// </summary>
        public static string CarNodeName = "";
        public static void LoadStr()
        {
            CarNodeName = FormStartup.lc.GetStringRes("str_unloca_car");
        }
        public int carAllNum;   //子车辆总数
        public int OnlineAllCount;  //子车辆在线总数

        public int deepth;
        public TreeNode TeamNode;
        public TreeNode CarNode;
        public bool isLoading;
        /// <summary>
        /// Starts at 2, and resetUpdateTimeVersions sets it back to 2.
        /// </summary>
        public int childCarsState = 2; //0，表示还没载入，1，表示正在载入，2，表示载入完毕 
        public bool isChildCarsMount;
        public bool isChildTeamsMount;
        public TeamRegion m_Region;
        public int Unitbalance;     //年费余额(次)，其它版本的信息面板(TeamInfo)读取
        public int Lifebalance;     //终身余额(次)
        public float Lng;           //车队位置(FormPosMap 修改，Ajax_team_updateTeam 的 Pos 发送)
        public float Lat;
        public Team() { }
        public Team(Team team) {
            Clone(team, true);
        }
        /// <summary>
        /// Copies only the scalar profile fields. children, cars, tree nodes, totals, balances and
        /// position are left as they are, and LastUpdateTime is copied only when the flag is true.
        /// </summary>
        public void Clone(Team team, bool isUpdateTimeVersions) {
            this.TeamID = team.TeamID;
            this.ParentTeamID = team.ParentTeamID;
            this.Password = team.Password;
            this.TeamName = team.TeamName;
            this.TeamLinkman = team.TeamLinkman;
            this.TeamTel = team.TeamTel;
            this.TeamAddress = team.TeamAddress;
            this.PolicyModCar = team.PolicyModCar;
            this.PolicyOrder = team.PolicyOrder;
            this.PolicyTeamMgr = team.PolicyTeamMgr;
            this.PolicyOverTime = team.PolicyOverTime;
            this.JoinTime = team.JoinTime;
            this.carNum = team.carNum;
            this.OnlineCount = team.OnlineCount;
            if (isUpdateTimeVersions) {
                this.LastUpdateTime = team.LastUpdateTime;
            }
        }
        /// <summary>
        /// Copies just the fields that Parse_V4 fills, plus the child totals carAllNum and
        /// OnlineAllCount; Password, contact details and policies are not touched.
        /// </summary>
        public void Clone_V4(Team team, bool isUpdateTime)
        {
            this.TeamID = team.TeamID;
            this.ParentTeamID = team.ParentTeamID;
            this.TeamName = team.TeamName;
            this.carNum = team.carNum;
            this.OnlineCount = team.OnlineCount;
            if (isUpdateTime)
            {
                this.LastUpdateTime = team.LastUpdateTime;
            }

            this.carAllNum = team.carAllNum;
            this.OnlineAllCount = team.OnlineAllCount;
        }
        public override string ToString() {
            // A copy is converted to Beijing time, so the team's own local JoinTime is left
            // unchanged and each call gives the same text.
            string joinTime = JoinTime;
            // "".Equals(null) is false, so a null or empty JoinTime skips conversion and is
            // written as it is.
            if ((!"".Equals(JoinTime)) && JoinTime != null) {
                joinTime = Pub.localToBj(DateTime.Parse(JoinTime)).ToString(Pub.strDateTimeFormat);
            }
            // Writes 12 fields in the order TeamID, Password, name, linkman, tel, address, join
            // time, the four policies, then ParentTeamID. The password is not encoded and
            // LastUpdateTime is not included.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(TeamID.ToString()).Append('\u000E').Append(Password).Append('\u000E').Append(TeamName).Append('\u000E');
            sb.Append(TeamLinkman).Append('\u000E').Append(TeamTel).Append('\u000E');
            sb.Append(TeamAddress).Append('\u000E').Append(joinTime).Append('\u000E');
            sb.Append(PolicyModCar).Append('\u000E').Append(PolicyOrder).Append('\u000E');
            sb.Append(PolicyTeamMgr).Append('\u000E').Append(PolicyOverTime).Append('\u000E');
            sb.Append(ParentTeamID);
            return sb.ToString();
        }
        /// <summary>
        /// Produces the layout ParseLocal reads: the password goes through Pub.encode and
        /// LastUpdateTime is the twelfth field (index 11). ParentTeamID and counts are not saved.
        /// </summary>
        public string ToSaveString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(TeamID.ToString()).Append('\u000E');
            try {
                sb.Append(Pub.encode(Password)).Append('\u000E');
                sb.Append(TeamName).Append('\u000E');
                sb.Append(TeamLinkman).Append('\u000E');
                sb.Append(TeamTel).Append('\u000E');
                sb.Append(TeamAddress).Append('\u000E');
                // A copy is converted so the team's own local JoinTime is left unchanged, as in
                // ToString.
                string joinTime = JoinTime;
                if (!"".Equals(JoinTime) && JoinTime != null) {
                    joinTime = Pub.localToBj(DateTime.Parse(JoinTime)).ToString(Pub.strDateTimeFormat);
                }    
                sb.Append(joinTime).Append('\u000E');
                sb.Append(PolicyModCar).Append('\u000E');
                sb.Append(PolicyOrder).Append('\u000E');
                sb.Append(PolicyTeamMgr).Append('\u000E');
                sb.Append(PolicyOverTime).Append('\u000E');
                sb.Append(LastUpdateTime);
            }
            catch (Exception err) {
                FormMain.logger.AddErr(err, null);
                return "";
            }
            return sb.ToString();
        }
        /// <summary>
        /// Fields 0 to 10 are required, and a missing or non-numeric one logs the error and returns
        /// null. Fields 11 to 14 are optional.
        /// </summary>
        public static Team Parse(string s, bool isUpdateTime) {
            Team team = new Team();
            string[] items = s.Split(new char[]{'\u000E'});
            try {
                team.TeamID = int.Parse(items[0]);
                team.Password = items[1];
                team.TeamName = items[2];
                team.TeamLinkman = items[3];
                team.TeamTel = items[4];
                team.TeamAddress = items[5];
                // An empty join time is kept as it is; any other value is read as Beijing time and
                // stored as local time.
                if ("".Equals(items[6])||items[6] == null) {
                    team.JoinTime = items[6];
                }
                else {
                    team.JoinTime = Pub.bjToLocal(DateTime.Parse(items[6])).ToString(Pub.strDateTimeFormat);
                }
                team.PolicyModCar = int.Parse(items[7]);
                team.PolicyOrder = int.Parse(items[8]);
                team.PolicyTeamMgr = int.Parse(items[9]);
                team.PolicyOverTime = int.Parse(items[10]);
                // Each optional trailing field has its own try, so a short record only leaves that
                // field at its default (LastUpdateTime -1, others 0) without losing the team.
                try {
                    if (isUpdateTime) {
                        team.LastUpdateTime = int.Parse(items[11]);
                    }
                }
                catch { }
                try {
                    team.ParentTeamID = int.Parse(items[12]);
                }
                catch{}
                try {
                    team.carNum = int.Parse(items[13]);
                }
                catch{}
                try {
                    if (items.Length > 13) {
                        team.OnlineCount = int.Parse(items[14]);
                    }
                } catch { }
                return team;
            }
            catch (Exception err) {
                FormMain.logger.AddErr(err, null);
                return null;
            }
        }
        /// <summary>
        /// 获取子机构集合
        /// </summary>
        /// <param name="strTeams">子机构集合的字符串</param>
        /// <param name="isBaseInfo">是否基本信息，V4版本强制为true，其他版本为false</param>
        /// <returns></returns>
        public static List<Team> getTeamList(String strTeams, bool isBaseInfo) {
            String[] teamsArr = strTeams.Split(new char[] { '\u000F' });
            List<Team> teams = new List<Team>();
            for (int i = 0; i < teamsArr.Length; i++) {
                if (teamsArr[i].Length > 0) {
                    Team childT = null;
                    if (isBaseInfo) {
                        // isUpdateTime is passed as false, so teams from a list keep
                        // LastUpdateTime at -1.
                        childT = Parse_V4(teamsArr[i], false);
                    } else {
                        childT = Parse(teamsArr[i], false);
                    }
                    // Records that fail to parse come back as null and are dropped, so the list
                    // may be shorter than the number of segments.
                    if (childT != null) {
                        teams.Add(childT);
                    }
                }
            }
            return teams;
        }
        /// <summary>
        /// 进入机构时都重置时间标签
        /// </summary>
        public void resetUpdateTimeVersions()
        {
            this.LastUpdateTime = -1;
            this.isChildCarsMount = false;
            this.isChildTeamsMount = false;
            this.childCarsState = 2;
        }
        //基本更新时带上LastUpdateTime
        public static Team Parse_V4(string s, bool isUpdateTimeVersions)
        {
            if (s != null)
            {
                Team team = new Team();
                string[] items = s.Split(new char[] { '\u000E' });
                try
                {
                    int index = 0;
                    team.TeamID = int.Parse(items[index++]);
                    try
                    {
                        // index++ runs before int.Parse can throw, so a bad field still moves
                        // index on and the fields after it stay aligned.
                        team.ParentTeamID = int.Parse(items[index++]);
                    }
                    catch { }
                    team.TeamName = items[index++];


                    try
                    {
                        team.carNum = int.Parse(items[index++]);
                    }
                    catch
                    {
                    }

                    try
                    {
                        team.OnlineCount = int.Parse(items[index++]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (isUpdateTimeVersions)
                        {
                            team.LastUpdateTime = int.Parse(items[index++]);
                        }
                        else
                        {
                            // Steps over the LastUpdateTime slot so carAllNum is still read from
                            // its own position.
                            index++;
                        }
                    }
                    catch { }
                    try
                    {
                        team.carAllNum = int.Parse(items[index++]);
                    }
                    catch { }
                    try
                    {
                        team.OnlineAllCount = int.Parse(items[index++]);
                    }
                    catch { }

                    return team;
                }
                catch (Exception err)
                {
                    FormMain.logger.AddErr(err, null);
                    return null;
                }
            }
            else
            {
                // A null input returns null without logging.
                return null;
            }
        }
        /// <summary>
        /// Reads a record written by ToSaveString. All 12 fields are required, including
        /// LastUpdateTime, and any bad one logs and returns null.
        /// </summary>
        public static Team ParseLocal(string s) {
            Team team = new Team();
            string[] items = s.Split(new char[] {'\u000E'});
            try {
                team.TeamID = int.Parse(items[0]);
                // Reverses the Pub.encode applied in ToSaveString.
                team.Password = Pub.decode(items[1]);
                team.TeamName = items[2];
                team.TeamLinkman = items[3];
                team.TeamTel = items[4];
                team.TeamAddress = items[5];
                if ("".Equals(items[6]) || items[6] == null) {
                    team.JoinTime = items[6];
                }
                else {
                    team.JoinTime = Pub.bjToLocal(DateTime.Parse(items[6])).ToString(Pub.strDateTimeFormat);
                }
                team.PolicyModCar = int.Parse(items[7]);
                team.PolicyOrder = int.Parse(items[8]);
                team.PolicyTeamMgr = int.Parse(items[9]);
                team.PolicyOverTime = int.Parse(items[10]);
                team.LastUpdateTime = int.Parse(items[11]);
                return team;
            }
            catch (Exception err) {
                FormMain.logger.AddErr(err, null);
                return null;
            }
        }
        //获取某个机构下所有子机构
        public static void EmunGetSubTeam(Team team, ref List<Team> tList) {
            if (!tList.Contains(team)) {
                tList.Add(team);
            }
            foreach (Team t in team.children) {
                EmunGetSubTeam(t, ref tList);
            }
        }
        //获取某个机构下的所有车辆（包含子机构）
        public static void EmunGetSubCars(Team team, ref List<Car> cList) {
            // There is no duplicate check here, so calling it twice on the same list adds the cars
            // twice.
            cList.AddRange(team.cars);
            foreach (Team t in team.children) {
                EmunGetSubCars(t, ref cList);
            }
        }
        /// <summary>
        /// Builds a new list on each call: this team's cars first, then each child's cars, depth
        /// first.
        /// </summary>
        public List<Car> getAllCar() {
            List<Car> cs = new List<Car>();
            cs.AddRange(cars);
            foreach (Team t in children) {
                cs.AddRange(t.getAllCar());
            }
            return cs;
        }
        /// <summary>
        /// Does not recurse; it relies on each direct child's carAllNum already holding that
        /// child's total. For example, carNum 3 with children whose carAllNum are 5 and 2 gives 10.
        /// </summary>
        public int getAllCarCount() {
            int num = this.carNum;
            foreach (Team t in children) {
                num += t.carAllNum;
            }
            return num;
        }
        /// <summary>
        /// Uses the same scheme as getAllCarCount: its own OnlineCount plus each direct child's
        /// OnlineAllCount.
        /// </summary>
        public int getAllOnlineCount() {
            int num = this.OnlineCount;
            foreach (Team t in children) {
                num += t.OnlineAllCount;
            }
            return num;
        }
        /// <summary>
        /// Searches only this team's own cars, not child teams, and returns the first match or
        /// null.
        /// </summary>
        public Car GetCarByMNO(string no) {
            foreach (Car c in cars) {
                if (c.MachineNO.Equals(no)) {
                    return c;
                }
            }
            return null;
        }
        //机构排序
        public class TeamCompare : IComparer<Team> {
            /// <summary>
            /// Orders teams by TeamName using string.CompareTo, which is culture-sensitive.
            /// </summary>
            public int Compare(Team x, Team y) {
                return x.TeamName.CompareTo(y.TeamName);
            }
        }
    }

    public class OverServerInfo {

        public int carId = 0;

        public int status = 0;

        public String carNO = "";

        //签订时间
        public String joinTime = "";
        //到期时间
        public String endTime = "";
        /// <summary>
        /// Copies the five fields across; any exception is logged and null is returned.
        /// </summary>
        public static OverServerInfo ParseJson(JsonOverServer jos) {
            try {
                OverServerInfo osInfo = new OverServerInfo();
                osInfo.carNO = jos.carNO;
                osInfo.carId = jos.carId;
                osInfo.joinTime = jos.joinTime;
                osInfo.status = jos.status;
                osInfo.endTime = jos.endTime;
                return osInfo;
            } catch (Exception e) {
                FormMain.logger.AddErr(e, null);
            }
            return null;
        }
        /// <summary>
        /// Overwrites all five fields in place, so callers holding this instance see the new
        /// values.
        /// </summary>
        public void Clone(OverServerInfo osInfo) {
            this.carNO = osInfo.carNO;
            this.carId = osInfo.carId;
            this.joinTime = osInfo.joinTime;
            this.status = osInfo.status;
            this.endTime = osInfo.endTime;
        }
    }
}
