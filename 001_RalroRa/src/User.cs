using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace RalroRa
{
    /// <summary>
    /// 当前登录用户：登录参数、权限，以及已下载的车队和车辆。
    /// </summary>
    public class User : Account
    {
        public string Host = "";
        public int iPort = 8800;
        public string WebHost = "";
        public int iWebPort = 80;

        public int PolicyModCar;
        public int PolicyModTeam;
        public int PolicyOrder;
        public int PolicyOverTime;
        public bool bHideTeamPsw;
        public int teamAllCount;

        public List<Account> accountList = new List<Account>();

        public Team TeamRoot;
        public List<Team> TeamList = new List<Team>();
        public Hashtable teamsTable = new Hashtable();
        public Hashtable carsTable = new Hashtable();

        // 同步等待服务器回复(CQ/CN)
        private AutoResetEvent replyEvent = new AutoResetEvent(false);
        private string replyBody;
        private const int REPLY_TIMEOUT = 5000;

        /// <summary>
        /// 用户记录：id␎type␎name␎password␎tel␎email␎joinTime␎PolicyModCar␎PolicyModTeam␎PolicyOrder␎PolicyOverTime
        /// </summary>
        public void Update(string rec)
        {
            string[] items = rec.Split('\u000E');
            Id = int.Parse(items[0]);
            Type = int.Parse(items[1]);
            Name = items[2];
            Pw = items[3];
            Tel = items[4];
            Email = items[5];
            JoinTime = items[6];
            PolicyModCar = int.Parse(items[7]);
            PolicyModTeam = int.Parse(items[8]);
            PolicyOrder = int.Parse(items[9]);
            PolicyOverTime = int.Parse(items[10]);
        }

        /// <summary>
        /// 车队账号的权限取自其车队
        /// </summary>
        public void Update(Team team)
        {
            Id = team.TeamID;
            PolicyModCar = team.PolicyModCar;
            PolicyModTeam = team.PolicyTeamMgr;
            PolicyOrder = team.PolicyOrder;
            PolicyOverTime = team.PolicyOverTime;
        }

        public Team GetTeamByID(int id)
        {
            if (TeamRoot != null && TeamRoot.TeamID == id)
            {
                return TeamRoot;
            }
            return teamsTable[id] as Team;
        }

        public Car GetCarByID(int id)
        {
            return carsTable[id] as Car;
        }

        /// <summary>
        /// bFetch 为 true 时先向服务器取完整的车辆信息(CQ)，等待回复后返回。
        /// </summary>
        public Car GetCarByID(int id, bool bFetch)
        {
            if (bFetch)
            {
                string rec = Request("CQ", id.ToString());
                if (rec != null && rec.Length > 0 && rec[0] == '1')
                {
                    Car car = Car.Parse(rec.Substring(1), false, false);
                    if (car != null)
                    {
                        updateCarsToParent(new List<Car> { car });
                    }
                }
            }
            return GetCarByID(id);
        }

        public Car GetCarByMachineNO(string no)
        {
            foreach (Team team in TeamList)
            {
                Car car = team.GetCarByMNO(no);
                if (car != null)
                {
                    return car;
                }
            }
            foreach (Car car in carsTable.Values)
            {
                if (car.MachineNO == no)
                {
                    return car;
                }
            }
            return null;
        }

        public Car GetCarByNO(string carNO)
        {
            foreach (Car car in carsTable.Values)
            {
                if (car.CarNO == carNO)
                {
                    return car;
                }
            }
            return null;
        }

        /// <summary>
        /// 按终端编号从服务器取完整车辆信息(CN)，放入车辆表，之后 GetCarByMachineNO 可找到。
        /// </summary>
        public void getCarsByMnosFromWeb(List<string> mnos)
        {
            if (mnos.Count == 0)
            {
                return;
            }
            string rec = Request("CN", string.Join("\u000E", mnos.ToArray()));
            if (rec != null)
            {
                updateCarsToParent(Car.getCarsList(rec, false));
            }
        }

        /// <summary>
        /// 发送请求并等待 FormMain 收到同类回复后调用 SetReply
        /// </summary>
        private string Request(string type, string body)
        {
            replyBody = null;
            replyEvent.Reset();
            if (!FormMain.Send(type, body))
            {
                return null;
            }
            replyEvent.WaitOne(REPLY_TIMEOUT);
            return replyBody;
        }

        public void SetReply(string body)
        {
            replyBody = body;
            replyEvent.Set();
        }

        public void addTeamsToParent(Team parent, List<Team> teams)
        {
            foreach (Team t in teams)
            {
                Team team = teamsTable[t.TeamID] as Team;
                if (team == null)
                {
                    team = t;
                    teamsTable.Add(team.TeamID, team);
                    TeamList.Add(team);
                }
                else
                {
                    team.Clone_V4(t, true);
                }
                team.deepth = parent.deepth + 1;
                if (!parent.children.Contains(team))
                {
                    parent.children.Add(team);
                }
            }
        }

        /// <summary>
        /// 车辆放入车辆表和其所属车队(按车辆的 TeamID 查找，不用 parent)；所属车队未下载时只放入车辆表
        /// </summary>
        public void addCarsToParent(Team parent, List<Car> cars)
        {
            foreach (Car c in cars)
            {
                Team team = GetTeamByID(c.TeamID);
                Car car = carsTable[c.CarID] as Car;
                if (car == null)
                {
                    car = c;
                    carsTable.Add(car.CarID, car);
                }
                else
                {
                    car.Clone(c);
                }
                if (team == null)
                {
                    // 所属车队还没下载(CI 的回复含下级车队的车辆)：只放入车辆表，不挂到别的车队下
                    continue;
                }
                if (car.Team != team && car.Team != null)
                {
                    car.Team.cars.Remove(car);
                }
                car.Team = team;
                if (!team.cars.Contains(car))
                {
                    team.cars.Add(car);
                }
            }
        }

        /// <summary>
        /// 把查找时补下载的车队挂到各自的上级车队下（上级在前）
        /// </summary>
        public void updateTeamsToParent(List<Team> teams)
        {
            foreach (Team t in teams)
            {
                Team parent = GetTeamByID(t.ParentTeamID) ?? TeamRoot;
                addTeamsToParent(parent, new List<Team> { t });
            }
        }

        /// <summary>
        /// 车辆放入其所属车队；所属车队未下载时只放入车辆表
        /// </summary>
        public void updateCarsToParent(List<Car> cars)
        {
            addCarsToParent(null, cars);
        }

        /// <summary>
        /// 新增车辆；bRefresh 为 true 时刷新车队计数和车队树
        /// </summary>
        public void AddCar(Car car, bool bRefresh)
        {
            Team team = GetTeamByID(car.TeamID);
            if (team == null)
            {
                return;
            }
            if (GetCarByID(car.CarID) == null)
            {
                team.carNum++;
            }
            addCarsToParent(team, new List<Car> { car });
            if (bRefresh)
            {
                RefreshTeamCount(team);
                if (team.isChildCarsMount || team.TeamNode != null)
                {
                    FormMain.m_mainform.carListView.updateTeamNode(team, (int)Policy.PolicyGet.cars, true, false);
                }
            }
        }

        /// <summary>
        /// 修改后的车辆信息写回已下载的车辆，车队变化时移到新车队
        /// </summary>
        public void UpdateCar(Car car)
        {
            Car old = GetCarByID(car.CarID);
            if (old == null)
            {
                AddCar(car, true);
                return;
            }
            Team oldTeam = old.Team;
            updateCarsToParent(new List<Car> { car });
            if (old.Team != oldTeam && old.Node != null)
            {
                old.Node.Remove();
                old.Node = null;
                oldTeam.carNum--;
                old.Team.carNum++;
                RefreshTeamCount(oldTeam);
                RefreshTeamCount(old.Team);
                FormMain.m_mainform.carListView.updateTeamNode(old.Team, (int)Policy.PolicyGet.cars, true, false);
            }
            else
            {
                FormMain.m_mainform.carListView.RefreshCarNode(old);
            }
        }

        /// <summary>
        /// 删除车辆，同时删除车辆树节点
        /// </summary>
        public void DelCar(int carId)
        {
            Car car = GetCarByID(carId);
            if (car == null)
            {
                return;
            }
            carsTable.Remove(carId);
            if (car.Node != null)
            {
                car.Node.Remove();
            }
            if (car.Team != null)
            {
                car.Team.cars.Remove(car);
                car.Team.carNum--;
                if (car.IsOnline)
                {
                    car.Team.OnlineCount--;
                }
                RefreshTeamCount(car.Team);
            }
        }

        /// <summary>
        /// 服务器划拨车队成功后，把车队移到目标车队下，并刷新两边的车队树
        /// </summary>
        public void moveTeam(Team team, Team dTeam)
        {
            Team oParent = GetTeamByID(team.ParentTeamID);
            if (oParent != null)
            {
                oParent.children.Remove(team);
            }
            team.ParentTeamID = dTeam.TeamID;
            dTeam.children.Add(team);
            if (team.TeamNode != null)
            {
                team.TeamNode.Remove();
            }
            if (oParent != null)
            {
                RefreshTeamCount(oParent);
                FormMain.m_mainform.carListView.updateTeamNode(oParent, (int)Policy.PolicyGet.team, true, false);
            }
            RefreshTeamCount(dTeam);
            FormMain.m_mainform.carListView.updateTeamNode(dTeam, (int)Policy.PolicyGet.team, true, false);
        }

        /// <summary>
        /// 服务器划拨车辆成功后，把车辆移到目标车队
        /// </summary>
        public void moveCar(Car car, Team dTeam)
        {
            Team oTeam = car.Team;
            if (oTeam != null)
            {
                oTeam.cars.Remove(car);
                oTeam.carNum--;
            }
            car.TeamID = dTeam.TeamID;
            car.Team = dTeam;
            dTeam.cars.Add(car);
            dTeam.carNum++;
            if (car.Node != null)
            {
                car.Node.Remove();
                car.Node = null;
            }
            if (oTeam != null)
            {
                RefreshTeamCount(oTeam);
            }
            RefreshTeamCount(dTeam);
            FormMain.m_mainform.carListView.updateTeamNode(dTeam, (int)Policy.PolicyGet.cars, true, false);
        }

        /// <summary>
        /// 重新计算车队及其上级的车辆总数和在线总数，并刷新节点文字
        /// </summary>
        public void RefreshTeamCount(Team team)
        {
            for (Team t = team; t != null; t = (t == TeamRoot ? null : GetTeamByID(t.ParentTeamID)))
            {
                t.carAllNum = t.getAllCarCount();
                t.OnlineAllCount = t.getAllOnlineCount();
                FormMain.m_mainform.carListView.updateTeamNode(t, false);
                // 车队没有车辆节点(CarNode)时 updateTeamNode 直接返回
                FormMain.m_mainform.carListView.updateTeamNode(t, true);
            }
        }
    }
}
