// Part of the plain stand-in for the platform server (stubs/GpsServer): the TCP protocol of the
// client's ProtocolAnalyse, Constant and FormMain C_* senders. Frames are HEAD + type + subtype + body
// + FOOT in UTF-8; a frame may come split over several reads or several frames in one read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GpsServer
{
    public class TcpServer
    {
        public const string HEAD = "\u0002";
        public const string FOOT = "\u0003";
        // Seconds between two watch positions.
        public const int WatchSeconds = 3;
        // Milliseconds before a command's result (SA) follows its SR.
        public const int CommandDelay = 1000;

        public static readonly List<TcpSession> Sessions = new List<TcpSession>();

        TcpListener listener;
        Timer watchTimer;
        public int Port;

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
            watchTimer = new Timer(delegate { StepWatches(); }, null, WatchSeconds * 1000, WatchSeconds * 1000);
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("tcp accept: " + ex.Message);
                    return;
                }
                TcpSession s = new TcpSession(client);
                lock (Sessions)
                    Sessions.Add(s);
                Thread t = new Thread(s.Run);
                t.IsBackground = true;
                t.Start();
            }
        }

        static void StepWatches()
        {
            List<TcpSession> list;
            lock (Sessions)
                list = Sessions.ToList();
            foreach (TcpSession s in list)
                s.StepWatches();
        }

        /// <summary>
        /// Sends a frame to every TCP session logged in with this account.
        /// </summary>
        public static void PushToAccount(Account a, string payload)
        {
            List<TcpSession> list;
            lock (Sessions)
                list = Sessions.Where(s => s.account == a).ToList();
            foreach (TcpSession s in list)
                s.Send(payload);
        }
    }

    public class TcpSession
    {
        const char F = Records.FLD;
        const char S = Records.SEC;

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly object sendLock = new object();
        readonly StringBuilder cache = new StringBuilder();
        public Account account;
        // Watched cars: car id -> index of the next stored position to send.
        readonly Dictionary<int, int> watches = new Dictionary<int, int>();
        bool closed;

        public TcpSession(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            Decoder decoder = Encoding.UTF8.GetDecoder();
            byte[] bytes = new byte[8192];
            char[] chars = new char[8192];
            try
            {
                while (true)
                {
                    int n = stream.Read(bytes, 0, bytes.Length);
                    if (n <= 0)
                        break;
                    int c = decoder.GetChars(bytes, 0, n, chars, 0);
                    cache.Append(chars, 0, c);
                    foreach (string payload in TakeFrames())
                        Handle(payload);
                }
            }
            catch (Exception ex)
            {
                if (!closed)
                    Console.Error.WriteLine("tcp session: " + ex.Message);
            }
            Close();
        }

        List<string> TakeFrames()
        {
            List<string> frames = new List<string>();
            while (true)
            {
                string s = cache.ToString();
                int b = s.IndexOf(TcpServer.HEAD, StringComparison.Ordinal);
                if (b < 0)
                {
                    cache.Clear();
                    break;
                }
                int e = s.IndexOf(TcpServer.FOOT, b + 1, StringComparison.Ordinal);
                if (e < 0)
                {
                    cache.Remove(0, b);
                    break;
                }
                frames.Add(s.Substring(b + 1, e - b - 1));
                cache.Remove(0, e + 1);
            }
            return frames;
        }

        public void Send(string payload)
        {
            byte[] data = Encoding.UTF8.GetBytes(TcpServer.HEAD + payload + TcpServer.FOOT);
            lock (sendLock)
            {
                if (closed)
                    return;
                try
                {
                    stream.Write(data, 0, data.Length);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("tcp send: " + ex.Message);
                    Close();
                }
            }
        }

        void Close()
        {
            lock (sendLock)
            {
                closed = true;
                try { client.Close(); } catch { }
            }
            lock (TcpServer.Sessions)
                TcpServer.Sessions.Remove(this);
        }

        void Handle(string payload)
        {
            if (payload.Length < 2)
                return;
            string cmd = payload.Substring(0, 2);
            string body = payload.Substring(2);
            string[] f = body.Split(F);
            List<string> replies = new List<string>();
            lock (Store.Sync)
            {
                if (cmd == "AL")
                    replies.Add(Login(f));
                else if (cmd == "CT")
                    replies.Add("CO");
                else if (account == null)
                    return;
                else if (cmd == "CG")
                    replies.Add(GetChild(Util.Int(f[0], -1), f.Length > 1 ? Util.Int(f[1], 2) : 2));
                else if (cmd == "CI")
                    replies.Add(CarsInfo(f[0], f.Length > 1 ? f[1] : "0"));
                else if (cmd == "CS")
                    replies.Add(Search(body));
                else if (cmd == "CP")
                    replies.Add(Parents(f));
                else if (cmd == "CM")
                    replies.Add(Missing(f));
                else if (cmd == "CQ")
                {
                    Car c = Store.GetCar(Util.Int(f[0], 0));
                    replies.Add(Store.SeesCar(account, c) ? "CQ1" + Records.CarFull(c) : "CQ0" + f[0]);
                }
                else if (cmd == "CN")
                {
                    List<Car> cars = Store.VisibleCars(account).Where(c => f.Contains(c.machineNO)).ToList();
                    replies.Add("CN" + Records.List(cars.Select(Records.CarFull)));
                }
                else if (cmd == "CV")
                    replies.Add(MoveCar(f));
                else if (cmd == "CD")
                    replies.AddRange(DelTeam(Util.Int(f[0], 0)));
                else if (cmd == "AM")
                    replies.Add(ModifyAccount(f));
                else if (cmd == "PP")
                    replies.AddRange(Point(Util.Int(f[0], 0)));
                else if (cmd == "PO")
                    replies.Add(CheckOnline(f[0]));
                else if (cmd == "PW")
                    replies.AddRange(Watch(Util.Int(f[0], 0), f.Length > 1 && f[1] == "1"));
                else if (cmd == "SO")
                    replies.Add(Order(f));
                else if (cmd == "SG")
                {
                    Car c = Store.GetCar(Util.Int(f[0], 0));
                    string name = f.Length > 1 ? f[1] : "";
                    if (Store.SeesCar(account, c))
                    {
                        string v;
                        c.parameters.TryGetValue(name, out v);
                        replies.Add("SG" + Records.Join(c.carId, name, v ?? ""));
                    }
                }
                else if (cmd == "EC")
                {
                    foreach (Alarm al in Store.Alarms.Where(x => x.active && Store.SeesCar(account, Store.GetCar(x.carId))))
                        replies.Add("PA" + Records.AlarmRecord(al));
                    replies.Add("EC");
                }
            }
            foreach (string r in replies)
            {
                if (r != null)
                    Send(r);
            }
        }

        string Login(string[] f)
        {
            if (f.Length < 3)
                return "AF3";
            Account a = Store.FindAccount(Util.Int(f[0], -1), f[1], f[2]);
            if (a == null)
                return "AF3";
            Version v;
            if (f.Length > 3 && System.Version.TryParse(f[3], out v) && v < new Version(5, 0))
                return "AF4";
            account = a;
            Store.AddOp(a.name, "socket login");
            int root = a.teamId;
            List<Team> teams = Store.ChildTeams(root);
            List<Car> cars = root == -1 ? new List<Car>() : Store.CarsOf(root);
            int total = Store.Subtree(root).Count;
            return "AF1" + Records.Root(a) + S + Records.List(teams.Select(Records.TeamBase)) + S
                + Records.List(cars.Select(Records.CarBase)) + S + total;
        }

        string GetChild(int teamId, int mode)
        {
            string rec;
            int requestType;
            int id = teamId;
            if (teamId == -1)
            {
                // The client reads this record with User.Update, so it is a user record for every
                // account type.
                requestType = 1;
                rec = Records.User(account);
                id = account.teamId;
            }
            else if (Store.SeesTeam(account, teamId))
            {
                requestType = 0;
                rec = Records.TeamBase(Store.GetTeam(teamId));
            }
            else
                return "CG" + "2" + "0" + mode + teamId;
            string teams = mode != 0 ? Records.List(Store.ChildTeams(id).Select(Records.TeamBase)) : "";
            string cars = mode != 1 && id != -1 ? Records.List(Store.CarsOf(id).Select(Records.CarBase)) : "";
            return "CG" + "1" + requestType + mode + rec + S + teams + S + cars;
        }

        /// <summary>
        /// The cars of the fleet and its sub-fleets. For a car move (policy 4) they are full records,
        /// flagged by the second char '1': the move dialog lists the cars by machine number.
        /// </summary>
        string CarsInfo(string teamIdText, string policy)
        {
            int id = Store.Resolve(account, Util.Int(teamIdText, 0));
            if (id != -1 && !Store.SeesTeam(account, id))
                return "CI" + "0" + "0" + teamIdText + S;
            bool full = policy == "4";
            return "CI" + "1" + (full ? "1" : "0") + teamIdText + S
                + Records.List(Store.SubtreeCars(id).Select(c => full ? Records.CarFull(c) : Records.CarBase(c)));
        }

        static string CarField(Car c, int label)
        {
            switch (label)
            {
                case 0: return c.carNO;
                case 1: return c.simNO;
                case 2: return c.machineNO;
                case 3: return c.ctrlPwd;
                case 4: return c.machineType;
                case 5: return c.carBrand;
                case 6: return c.carType;
                case 7: return c.carColor;
                case 8: return c.installPerson;
                case 9: return c.installPlace;
                case 10: return c.businessPerson;
                case 11: return c.joinTime;
                case 12: return c.serviceTime;
                case 13: return c.carRemark;
                case 14: return c.driver;
                case 15: return c.ownerMobile1;
                case 16: return c.ownerMobile2;
                case 17: return c.ownerMobile3;
                case 18: return c.ownerMobile4;
                case 19: return c.ownerMobile5;
                case 20: return c.psw;
                case 21: return c.driverAddress;
                case 22: return c.driverFax;
                case 23: return c.driverCompany;
                case 24: return c.buyTime;
                case 25: return c.specialRequest;
                case 26: return c.driverRemark;
                default: return "";
            }
        }

        static bool Match(IEnumerable<string> values, int type, string key)
        {
            if (type == 1)
                return values.Any(v => string.Equals(v ?? "", key, StringComparison.OrdinalIgnoreCase));
            if (type == 2)
                return !values.Any(v => Util.Contains(v, key));
            return values.Any(v => Util.Contains(v, key));
        }

        /// <summary>
        /// Conditions are ANDed. The reply records are full records: CarsMgrView.showSearchResult
        /// reads them with Car.getCarsList(.., false) / Team.getTeamList(.., false).
        /// </summary>
        string Search(string body)
        {
            List<string[]> conds = body.Split(Records.REC).Where(r => r.Length > 0).Select(r => r.Split(F)).Where(r => r.Length >= 3).ToList();
            if (conds.Any(c => c[0] == "28"))
            {
                List<int> ids = Store.Subtree(account.teamId);
                List<Team> teams = Store.Teams.Where(t => ids.Contains(t.id)
                    && conds.Where(c => c[0] == "28").All(c => Match(new string[] { t.name }, Util.Int(c[1], 0), c[2]))).ToList();
                return "CS" + "1" + Records.List(teams.Select(Records.TeamFull));
            }
            List<Car> cars = Store.VisibleCars(account).Where(car => conds.All(c =>
            {
                int label = Util.Int(c[0], -1);
                string[] values = label == 27 ? new string[] { car.carNO, car.machineNO, car.simNO, car.driver } : new string[] { CarField(car, label) };
                return Match(values, Util.Int(c[1], 0), c[2]);
            })).ToList();
            return "CS" + "0" + Records.List(cars.Select(Records.CarFull));
        }

        List<int> HitChain(int type, int id)
        {
            if (type == 0)
            {
                Car c = Store.GetCar(id);
                return Store.SeesCar(account, c) ? Store.Chain(account, c.teamId) : new List<int>();
            }
            return Store.SeesTeam(account, id) ? Store.Chain(account, id) : new List<int>();
        }

        string Parents(string[] f)
        {
            int type = Util.Int(f[0], 0);
            int id = f.Length > 1 ? Util.Int(f[1], 0) : 0;
            List<int> chain = HitChain(type, id);
            if (chain.Count == 0)
                return null;
            return "CP" + Records.Join(type, id, string.Join("|", chain.Select(x => x.ToString()).ToArray()));
        }

        /// <summary>
        /// The child fleets of every fleet on the path from destTeamId down to the hit (so the hit's
        /// fleet and its siblings are among them), and for a car hit the cars of its fleet.
        /// </summary>
        string Missing(string[] f)
        {
            int type = Util.Int(f[0], 0);
            int id = f.Length > 1 ? Util.Int(f[1], 0) : 0;
            int dest = f.Length > 2 ? Util.Int(f[2], 0) : 0;
            List<int> chain = HitChain(type, id);
            if (chain.Count == 0)
                return null;
            int k = Math.Max(0, chain.IndexOf(dest));
            List<Team> teams = new List<Team>();
            for (int i = k; i < chain.Count - 1; i++)
                teams.AddRange(Store.ChildTeams(chain[i]));
            List<Car> cars = type == 0 ? Store.CarsOf(chain[chain.Count - 1]) : new List<Car>();
            return "CM" + Records.Join(type, id) + S + Records.List(teams.Select(Records.TeamBase)) + S + Records.List(cars.Select(Records.CarBase));
        }

        string MoveCar(string[] f)
        {
            int carId = Util.Int(f[0], 0);
            int teamId = f.Length > 1 ? Util.Int(f[1], 0) : 0;
            Car c = Store.GetCar(carId);
            int ret;
            if (!Store.SeesCar(account, c))
                ret = -2;
            else if (teamId == -1)
                ret = -31;
            else if (!Store.SeesTeam(account, teamId))
                ret = -6;
            else
            {
                Store.AddOp(account.name, "move car " + c.carNO + " " + Store.TeamName(c.teamId) + " -> " + Store.TeamName(teamId));
                c.teamId = teamId;
                Store.Changed();
                ret = 1;
            }
            return "CV" + Records.Join(ret, carId, teamId);
        }

        List<string> DelTeam(int teamId)
        {
            int ret;
            if (teamId == -1)
                ret = -26;
            else if (!Store.SeesTeam(account, teamId))
                ret = -6;
            else if (teamId == account.teamId)
                ret = -28;
            else if (Store.ChildTeams(teamId).Count > 0)
                ret = -29;
            else if (Store.CarsOf(teamId).Count > 0)
                ret = -30;
            else
            {
                Team t = Store.GetTeam(teamId);
                Store.Teams.Remove(t);
                Store.Changed();
                Store.AddOp(account.name, "delete team " + t.name);
                ret = 0;
            }
            List<string> r = new List<string>();
            r.Add("CD" + Records.Join(ret, teamId));
            if (ret == 0)
                r.Add("CG" + S + "00" + teamId);
            return r;
        }

        string ModifyAccount(string[] f)
        {
            int ret;
            int id = Util.Int(f[0], 0);
            if (f.Length < 6)
                ret = -9;
            else if (id != account.id && !(account.type == 2 && id == account.teamId))
                ret = -8;
            else if (f[2].Trim() == "")
                ret = -15;
            else if (Store.Accounts.Any(x => x != account && x.name == f[2]))
                ret = -16;
            else if (f[3] == "")
                ret = -17;
            else
            {
                account.name = f[2];
                account.password = f[3];
                account.tel = f[4];
                account.email = f[5];
                Store.AddOp(account.name, "modify account");
                ret = 0;
            }
            return "AM" + ret;
        }

        string PD(Car c, Pos p)
        {
            return "PD" + c.carId + S + Records.Position(p) + S + (Store.IsOnline(c) ? "1" : "0");
        }

        List<string> Point(int carId)
        {
            List<string> r = new List<string>();
            Car c = Store.GetCar(carId);
            if (!Store.SeesCar(account, c))
                r.Add("PP" + Records.Join(-2, carId));
            else if (c.track.Count == 0)
                r.Add("PP" + Records.Join(-12, carId));
            else
            {
                r.Add("PP" + Records.Join(0, carId));
                r.Add(PD(c, Store.Last(c)));
            }
            return r;
        }

        string CheckOnline(string teamIdText)
        {
            List<Car> cars = Actions.TeamCars(account, Util.Int(teamIdText, 0), true);
            return "PO" + teamIdText + S + string.Join("|", cars.Select(c => Records.Join(c.carId, Store.IsOnline(c) ? "1" : "0")).ToArray());
        }

        List<string> Watch(int carId, bool on)
        {
            List<string> r = new List<string>();
            Car c = Store.GetCar(carId);
            lock (watches)
            {
                if (!on)
                {
                    watches.Remove(carId);
                    return r;
                }
                if (!Store.SeesCar(account, c) || c.track.Count == 0)
                    return r;
                watches[carId] = 0;
            }
            r.Add(PD(c, Store.Last(c)));
            return r;
        }

        /// <summary>
        /// Every few seconds each watched car gets its next stored position, stamped with the current
        /// time; a position that carries an alarm code also raises an alarm (PA).
        /// </summary>
        public void StepWatches()
        {
            List<string> replies = new List<string>();
            lock (Store.Sync)
            {
                lock (watches)
                {
                    foreach (int carId in watches.Keys.ToList())
                    {
                        Car c = Store.GetCar(carId);
                        if (c == null || c.track.Count == 0 || !Store.SeesCar(account, c))
                        {
                            watches.Remove(carId);
                            continue;
                        }
                        int idx = watches[carId] % c.track.Count;
                        watches[carId] = idx + 1;
                        Pos p = c.track[idx].Copy();
                        p.time = Util.BjNow();
                        replies.Add(PD(c, p));
                        if (p.acode != "")
                            replies.Add("PA" + Records.AlarmRecord(Store.AddAlarm(c, p)));
                    }
                }
            }
            foreach (string r in replies)
                Send(r);
        }

        string Order(string[] f)
        {
            int carId = Util.Int(f[0], 0);
            int type = f.Length > 1 ? Util.Int(f[1], -1) : -1;
            string a = f.Length > 2 ? f[2] : "";
            string b = f.Length > 3 ? f[3] : "";
            Car c = Store.GetCar(carId);
            int ret;
            if (!Store.SeesCar(account, c))
                ret = -2;
            else if (account.policyOrder == 0)
                ret = -1;
            else if (c.serviceStatus == 1)
                ret = -5;
            else if (type < 0 || type > 3)
                ret = -13;
            else
            {
                ret = 0;
                string[] what = { "query ", "set ", "control ", "sms " };
                Order o = Store.AddOrder(account, c, what[type] + a + (b != "" ? "=" + b : ""));
                ThreadPool.QueueUserWorkItem(delegate
                {
                    Thread.Sleep(TcpServer.CommandDelay);
                    Send(Result(c, o, type, a, b));
                });
            }
            return "SR" + Records.Join(carId, ret);
        }

        /// <summary>
        /// The tracker's answer: a query returns the stored parameter, a set stores it, remote
        /// control and SMS succeed (the first balance query of a car fails).
        /// </summary>
        string Result(Car c, Order o, int type, string n, string v)
        {
            lock (Store.Sync)
            {
                string r = "1";
                if (type == 0)
                {
                    string value;
                    if (c.parameters.TryGetValue(n, out value))
                        v = value;
                    else
                    {
                        v = "";
                        r = "0";
                    }
                }
                else if (type == 1)
                    c.parameters[n] = v;
                else if (type == 2 && n == "4")
                {
                    r = c.balanceAsked ? "1" : "0";
                    c.balanceAsked = true;
                }
                o.remark = (r == "1" ? "ok" : "fail") + (type == 0 && r == "1" ? " " + n + "=" + v : "");
                return "SA" + Records.Join(c.carId, type, n, v, r);
            }
        }
    }
}
