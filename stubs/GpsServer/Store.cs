// Part of the plain stand-in for the platform server (stubs/GpsServer): the in-memory store, seeded from
// seed.json. Every reply is computed from what is held here; callers take Store.Sync around any access.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace GpsServer
{
    public static class Store
    {
        public static readonly object Sync = new object();

        public static DateTime StartTime;
        public static List<Account> Accounts = new List<Account>();
        public static List<Team> Teams = new List<Team>();
        public static List<Car> Cars = new List<Car>();
        public static Dictionary<string, string> DefaultParams = new Dictionary<string, string>();
        public static List<Alarm> Alarms = new List<Alarm>();
        public static List<Stolen> StolenList = new List<Stolen>();
        public static List<Order> Orders = new List<Order>();
        public static List<Operation> Operations = new List<Operation>();
        public static List<OfflineOrder> OfflineOrders = new List<OfflineOrder>();
        public static List<Factory> Factories = new List<Factory>();
        public static List<Geo> Geos = new List<Geo>();
        public static List<OtherServer> Servers = new List<OtherServer>();
        public static List<Place> Places = new List<Place>();
        public static List<ConstStr> Consts = new List<ConstStr>();
        // userPermission switches, key "type,id,permissionType".
        public static Dictionary<string, bool> Switches = new Dictionary<string, bool>();

        // Bumped on every change; sent as the teams' update time.
        public static int Version;

        static int nextAlarmNo = 1;
        static int nextOrderId = 1;
        static int nextOpId = 1;
        static int nextRecordId = 1;
        static int nextCarId = 1001;

        public const int TrackPoints = 144;
        public const int TrackStepMinutes = 10;
        // A gap between two fixes longer than this counts as offline.
        public const int OfflineGapSeconds = 20 * 60;

        public static void Load(string file)
        {
            Seed seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(file, System.Text.Encoding.UTF8));
            StartTime = Util.BjNow();
            Version = Util.ToInt(StartTime);

            Accounts = seed.accounts;
            foreach (Account a in Accounts)
                a.joinTime = Util.SeedTime(a.joinTime, StartTime);
            Teams = seed.teams;
            foreach (Team t in Teams)
                t.joinTime = Util.SeedTime(t.joinTime, StartTime);
            DefaultParams = seed.defaultParams;
            Cars = seed.cars;
            nextCarId = Cars.Count == 0 ? 1001 : Cars.Max(c => c.carId) + 1;
            foreach (Car c in Cars)
            {
                c.joinTime = Util.SeedTime(c.joinTime, StartTime);
                c.serviceTime = Util.SeedTime(c.serviceTime, StartTime);
                c.buyTime = Util.SeedTime(c.buyTime, StartTime);
                FillParams(c);
                GenerateTrack(c);
            }
            foreach (AlarmSeed s in seed.alarms)
            {
                Car c = GetCar(s.carId);
                if (c == null || s.index < 0 || s.index >= c.track.Count)
                    continue;
                c.track[s.index].acode = s.acode;
                AddAlarm(c, c.track[s.index]);
            }
            StolenList = seed.stolen;
            foreach (Stolen s in StolenList)
                s.stolenTime = Util.SeedTime(s.stolenTime, StartTime);
            Factories = seed.factories;
            foreach (Factory f in Factories)
                f.joinTime = Util.SeedTime(f.joinTime, StartTime);
            Geos = seed.geos;
            Servers = seed.servers;
            Places = seed.places;
            Consts = seed.consts;
        }

        public static void FillParams(Car c)
        {
            if (c.parameters == null)
                c.parameters = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kv in DefaultParams)
            {
                if (!c.parameters.ContainsKey(kv.Key))
                    c.parameters[kv.Key] = kv.Value;
            }
            if (c.parameters.ContainsKey("CID") && c.parameters["CID"] == "")
                c.parameters["CID"] = (c.carId * 7919 % 100000000).ToString("D8");
        }

        /// <summary>
        /// One fix every 10 minutes over the 24 hours before the car's last fix: the car drives back
        /// and forth along its heading, turning every two hours, and stands still for one hour in
        /// every six.
        /// </summary>
        public static void GenerateTrack(Car c)
        {
            c.track.Clear();
            DateTime end = StartTime.Date.AddMinutes((int)(StartTime.TimeOfDay.TotalMinutes / TrackStepMinutes) * TrackStepMinutes).AddHours(-c.hoursAgo);
            double lo = c.lo, la = c.la, km = 0;
            int stopped = 0;
            for (int i = 0; i < TrackPoints; i++)
            {
                double heading = ((i / 12) % 2 == 0) ? c.heading : (c.heading + 180) % 360;
                bool stop = (i % 36) >= 30;
                int speed = stop ? 0 : 30 + ((i * 37 + c.carId * 13) % 90);
                if (i > 0 && !stop)
                {
                    double dist = speed / 6.0;
                    km += dist;
                    la += dist / 111.0 * Math.Cos(heading * Math.PI / 180);
                    lo += dist / (111.0 * Math.Cos(la * Math.PI / 180)) * Math.Sin(heading * Math.PI / 180);
                }
                stopped = stop ? stopped + TrackStepMinutes * 60 : 0;
                Pos p = new Pos();
                p.time = end.AddMinutes(-TrackStepMinutes * (TrackPoints - 1 - i));
                p.lo = Math.Round(lo, 6);
                p.la = Math.Round(la, 6);
                p.speed = speed;
                p.direction = (int)heading;
                p.scode = stop ? "s:0" : "s:4:5";
                p.mileage = c.mileage0 + (int)km;
                p.stopTime = stopped;
                c.track.Add(p);
            }
        }

        public static Alarm AddAlarm(Car c, Pos p)
        {
            Alarm a = new Alarm();
            a.no = nextAlarmNo++;
            a.carId = c.carId;
            a.pos = p;
            Alarms.Add(a);
            return a;
        }

        public static void Changed()
        {
            Version++;
        }

        public static void AddOp(string user, string remark)
        {
            Operation op = new Operation();
            op.operationID = (nextOpId++).ToString();
            op.opUser = user ?? "";
            op.remark = remark ?? "";
            op.opDate = Util.BjNow();
            Operations.Add(op);
        }

        public static Order AddOrder(Account a, Car c, string msg)
        {
            Order o = new Order();
            o.orderID = nextOrderId++;
            o.carId = c.carId;
            o.carNO = c.carNO;
            o.msg = msg;
            o.opUser = a.name;
            o.remark = "";
            o.sendTime = Util.BjNow();
            Orders.Add(o);
            return o;
        }

        public static int NextRecordId()
        {
            return nextRecordId++;
        }

        /// <summary>
        /// Ids of removed cars are not given out again.
        /// </summary>
        public static int NextCarId()
        {
            return nextCarId++;
        }

        /// <summary>
        /// Gives the car the next id, fills in the default parameters and stores it.
        /// </summary>
        public static void AddCar(Car c)
        {
            c.carId = NextCarId();
            FillParams(c);
            Cars.Add(c);
            Changed();
        }

        #region lookups and visibility

        public static Team GetTeam(int id)
        {
            return Teams.FirstOrDefault(t => t.id == id);
        }

        public static Car GetCar(int id)
        {
            return Cars.FirstOrDefault(c => c.carId == id);
        }

        public static Car GetCarByMno(string mno)
        {
            return Cars.FirstOrDefault(c => c.machineNO == mno);
        }

        public static Account FindAccount(int type, string name, string password)
        {
            return Accounts.FirstOrDefault(a => a.type == type && a.name == name && a.password == password);
        }

        /// <summary>
        /// A request's team id with -1 meaning the account root.
        /// </summary>
        public static int Resolve(Account a, int teamId)
        {
            return teamId == -1 ? a.teamId : teamId;
        }

        public static List<Team> ChildTeams(int parentId)
        {
            return Teams.Where(t => t.parentId == parentId).OrderBy(t => t.id).ToList();
        }

        public static List<Car> CarsOf(int teamId)
        {
            return Cars.Where(c => c.teamId == teamId).OrderBy(c => c.carId).ToList();
        }

        /// <summary>
        /// Ids of the team and every team below it; -1 gives every team.
        /// </summary>
        public static List<int> Subtree(int teamId)
        {
            List<int> ids = new List<int>();
            if (teamId == -1)
            {
                ids.AddRange(Teams.Select(t => t.id));
                return ids;
            }
            if (GetTeam(teamId) == null)
                return ids;
            ids.Add(teamId);
            for (int i = 0; i < ids.Count; i++)
            {
                foreach (Team t in Teams)
                {
                    if (t.parentId == ids[i] && !ids.Contains(t.id))
                        ids.Add(t.id);
                }
            }
            return ids;
        }

        public static List<Car> SubtreeCars(int teamId)
        {
            List<int> ids = Subtree(teamId);
            return Cars.Where(c => ids.Contains(c.teamId)).OrderBy(c => c.carId).ToList();
        }

        public static bool SeesTeam(Account a, int teamId)
        {
            if (GetTeam(teamId) == null)
                return false;
            return a.teamId == -1 || Subtree(a.teamId).Contains(teamId);
        }

        public static bool SeesCar(Account a, Car c)
        {
            return c != null && SeesTeam(a, c.teamId);
        }

        public static List<Car> VisibleCars(Account a)
        {
            return SubtreeCars(a.teamId);
        }

        /// <summary>
        /// Team ids from the account's top down to the given team, the team itself last.
        /// </summary>
        public static List<int> Chain(Account a, int teamId)
        {
            List<int> chain = new List<int>();
            Team t = GetTeam(teamId);
            while (t != null)
            {
                chain.Insert(0, t.id);
                if (t.id == a.teamId)
                    break;
                t = GetTeam(t.parentId);
            }
            return chain;
        }

        #endregion

        #region positions and state

        public static Pos Last(Car c)
        {
            return c.track.Count > 0 ? c.track[c.track.Count - 1] : null;
        }

        public static bool IsOnline(Car c)
        {
            return c.hoursAgo == 0 && c.serviceStatus == 0 && c.track.Count > 0;
        }

        public static int OnlineCount(IEnumerable<Car> cars)
        {
            return cars.Count(IsOnline);
        }

        public static string TeamName(int teamId)
        {
            Team t = GetTeam(teamId);
            return t == null ? "" : t.name;
        }

        public static List<Pos> Window(Car c, DateTime from, DateTime to)
        {
            return c.track.Where(p => p.time >= from && p.time <= to).ToList();
        }

        /// <summary>
        /// Offline spans of the car inside [from, to], cut at now: whatever is not covered by two
        /// fixes less than 20 minutes apart (or by the time since the last fix, while online).
        /// </summary>
        public static List<DateTime[]> OfflineSpans(Car c, DateTime from, DateTime to)
        {
            DateTime now = Util.BjNow();
            if (to > now)
                to = now;
            List<DateTime[]> covered = new List<DateTime[]>();
            for (int i = 0; i + 1 < c.track.Count; i++)
            {
                if ((c.track[i + 1].time - c.track[i].time).TotalSeconds <= OfflineGapSeconds)
                    covered.Add(new DateTime[] { c.track[i].time, c.track[i + 1].time });
            }
            if (IsOnline(c))
                covered.Add(new DateTime[] { Last(c).time, now });
            List<DateTime[]> spans = new List<DateTime[]>();
            DateTime cursor = from;
            foreach (DateTime[] cv in covered.OrderBy(x => x[0]))
            {
                if (cv[1] <= cursor)
                    continue;
                if (cv[0] >= to)
                    break;
                if (cv[0] > cursor)
                    spans.Add(new DateTime[] { cursor, cv[0] });
                cursor = cv[1];
            }
            if (cursor < to)
                spans.Add(new DateTime[] { cursor, to });
            return spans;
        }

        #endregion
    }
}
