// Part of the plain stand-in for the platform server (stubs/GpsServer): the statistic!* and history!*Stat
// endpoints of the Stat*.cs views and QueryOffline, computed from the stored positions and alarms.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GpsServer
{
    public static class Stats
    {
        /// <summary>
        /// StandardItem.iSec is read with Pub.Int2DateTime and shown as local time without a further
        /// conversion, so it carries the client's wall clock (the offset sent at login).
        /// </summary>
        static int LocalSecs(WebRequest r, DateTime bj)
        {
            return Util.ToInt(bj.AddHours(r.session.timeZone - 8));
        }

        static DateTime FromLocalSecs(WebRequest r, long secs)
        {
            return Util.FromInt(secs).AddHours(8 - r.session.timeZone);
        }

        static JObject NumResult(int[] counts)
        {
            JArray data = new JArray();
            for (int i = 0; i < counts.Length; i++)
            {
                JObject kv = new JObject();
                kv["key"] = (i + 1).ToString();
                kv["value"] = counts[i].ToString();
                data.Add(kv);
            }
            JObject o = new JObject();
            o["code"] = 0;
            o["data"] = data;
            return o;
        }

        static JObject InfoResult(WebRequest r, int type, List<Car> cars, Func<Car, int> iSec)
        {
            int start = Math.Max(1, r.Int("start", 1));
            int count = r.Int("count", 100);
            JArray data = new JArray();
            foreach (Car c in cars.Skip(start - 1).Take(count))
            {
                JObject o = new JObject();
                o["carId"] = c.carId;
                o["carNO"] = c.carNO;
                o["teamId"] = c.teamId;
                o["teamName"] = Store.TeamName(c.teamId);
                o["iSec"] = iSec(c);
                o["machineNO"] = c.machineNO;
                o["simNO"] = c.simNO;
                o["driverTel"] = c.ownerMobile1;
                data.Add(o);
            }
            JObject res = new JObject();
            res["code"] = 0;
            res["type"] = type;
            res["data"] = data;
            return res;
        }

        /// <summary>
        /// The status codes after the "s" carry the sleep code 2.
        /// </summary>
        static bool Asleep(Pos p)
        {
            return p.scode.Split(':').Skip(1).Contains("2");
        }

        /// <summary>
        /// As StatOnline's radio buttons name them: 1 online, 2 never reported (unused), 3 asleep (last
        /// status has the sleep code), offline for 4 less than 12 hours, 5 12 to 24 hours, 6 longer.
        /// </summary>
        static int OnlineCategory(Car c, DateTime now)
        {
            Pos p = Store.Last(c);
            if (p == null)
                return 2;
            if (Asleep(p))
                return 3;
            if (Store.IsOnline(c))
                return 1;
            double hours = (now - p.time).TotalHours;
            return hours < 12 ? 4 : hours < 24 ? 5 : 6;
        }

        static int LastSecs(WebRequest r, Car c)
        {
            Pos p = Store.Last(c);
            DateTime t;
            if (p != null)
                return LocalSecs(r, p.time);
            return Util.TryTime(c.joinTime, out t) ? LocalSecs(r, t) : 0;
        }

        public static JObject OnlineStat(WebRequest r)
        {
            DateTime now = Util.BjNow();
            int[] counts = new int[6];
            foreach (Car c in Actions.TeamCars(r.Acc, r.Int("teamId", -1), true))
                counts[OnlineCategory(c, now) - 1]++;
            return NumResult(counts);
        }

        public static JObject OnlineInfo(WebRequest r)
        {
            DateTime now = Util.BjNow();
            int type = r.Int("type", 1);
            List<Car> cars = Actions.TeamCars(r.Acc, r.Int("teamId", -1), true).Where(c => OnlineCategory(c, now) == type).ToList();
            return InfoResult(r, type, cars, c => LastSecs(r, c));
        }

        /// <summary>
        /// 1 in service, 2 service ends within 30 days, 3 service ended, 4 service stopped.
        /// </summary>
        static int StateCategory(Car c, DateTime now)
        {
            if (c.serviceStatus == 1)
                return 4;
            DateTime end;
            if (!Util.TryTime(c.serviceTime, out end))
                return 1;
            return end < now ? 3 : end < now.AddDays(30) ? 2 : 1;
        }

        public static JObject StateStat(WebRequest r)
        {
            DateTime now = Util.BjNow();
            int[] counts = new int[4];
            foreach (Car c in Actions.TeamCars(r.Acc, r.Int("teamId", -1), true))
                counts[StateCategory(c, now) - 1]++;
            return NumResult(counts);
        }

        public static JObject StateInfo(WebRequest r)
        {
            DateTime now = Util.BjNow();
            int type = r.Int("type", 1);
            List<Car> cars = Actions.TeamCars(r.Acc, r.Int("teamId", -1), true).Where(c => StateCategory(c, now) == type).ToList();
            return InfoResult(r, type, cars, c =>
            {
                DateTime end;
                return Util.TryTime(c.serviceTime, out end) ? LocalSecs(r, end) : 0;
            });
        }

        /// <summary>
        /// Cars offline since before the cutoff ("type", the client's wall clock in seconds); with
        /// calSleep=True sleeping cars (last status has code 2) count as offline too.
        /// </summary>
        public static JObject Offline(WebRequest r)
        {
            long type;
            long.TryParse(r.Get("type"), out type);
            DateTime cutoff = FromLocalSecs(r, type);
            bool calSleep = r.Get("calSleep").Equals("True", StringComparison.OrdinalIgnoreCase);
            List<Car> cars = Actions.TeamCars(r.Acc, r.Int("teamId", -1), true).Where(c =>
            {
                Pos p = Store.Last(c);
                bool sleeping = p != null && Asleep(p);
                if (Store.IsOnline(c) && !(calSleep && sleeping))
                    return false;
                DateTime joined;
                if (p == null)
                    return !Util.TryTime(c.joinTime, out joined) || joined < cutoff;
                return p.time < cutoff;
            }).ToList();
            return InfoResult(r, (int)Math.Min(type, int.MaxValue), cars, c => LastSecs(r, c));
        }

        #region history statistics

        /// <summary>
        /// The query window in Beijing time; days and hours are counted on the client's wall clock
        /// (the offset sent at login), as the client lays its rows out by local day and hour.
        /// </summary>
        class Span
        {
            public DateTime from;
            public DateTime to;
            public double localHours;
            public bool dayMode;
            public bool weekendOnly;

            public DateTime Local(DateTime bj)
            {
                return bj.AddHours(localHours);
            }

            public int Dimension(DateTime t)
            {
                return dayMode ? Local(t).Hour : Local(t).Day;
            }

            public bool DayOk(DateTime t)
            {
                DayOfWeek d = Local(t).DayOfWeek;
                return !weekendOnly || d == DayOfWeek.Saturday || d == DayOfWeek.Sunday;
            }
        }

        /// <summary>
        /// Day mode when start and end fall on the same (local) calendar day: hours are the
        /// dimension; otherwise the day of month is.
        /// </summary>
        static Span GetSpan(WebRequest r)
        {
            Span s = new Span();
            s.localHours = r.session.timeZone - 8;
            s.from = Actions.TimeArg(r, "startDate", Util.BjNow().Date);
            s.to = Actions.TimeArg(r, "endDate", s.from.Date.AddDays(1).AddSeconds(-1));
            s.dayMode = s.Local(s.from).Date == s.Local(s.to).Date;
            s.weekendOnly = r.Get("weekend") == "1";
            return s;
        }

        static Car StatCar(WebRequest r)
        {
            Car c = Store.GetCar(Util.Ids(r.Get("carId")).FirstOrDefault());
            return Store.SeesCar(r.Acc, c) ? c : null;
        }

        static JArray Dimensions(Dictionary<int, int> counts)
        {
            JArray data = new JArray();
            foreach (KeyValuePair<int, int> kv in counts.OrderBy(x => x.Key))
            {
                JObject o = new JObject();
                o["dimension"] = kv.Key;
                o["count"] = kv.Value;
                data.Add(o);
            }
            return data;
        }

        static void Add(Dictionary<int, int> counts, int key, int n)
        {
            int v;
            counts.TryGetValue(key, out v);
            counts[key] = v + n;
        }

        static List<Pos> Positions(Car c, Span s)
        {
            return Store.Window(c, s.from, s.to).Where(p => s.DayOk(p.time)).ToList();
        }

        static int Overspeed(List<Pos> ps, int speed, Dictionary<int, int> counts, Span s)
        {
            int n = 0;
            foreach (Pos p in ps.Where(p => p.speed > speed))
            {
                n++;
                if (counts != null)
                    Add(counts, s.Dimension(p.time), 1);
            }
            return n;
        }

        static int Mileage(Car c, Span s, Dictionary<int, int> counts)
        {
            int total = 0;
            for (int i = 1; i < c.track.Count; i++)
            {
                Pos p = c.track[i];
                if (p.time < s.from || p.time > s.to || c.track[i - 1].time < s.from || !s.DayOk(p.time))
                    continue;
                int km = p.mileage - c.track[i - 1].mileage;
                if (km <= 0)
                    continue;
                total += km;
                if (counts != null)
                    Add(counts, s.Dimension(p.time), km);
            }
            return total;
        }

        static List<Alarm> AlarmsOf(Car c, Span s)
        {
            return Store.Alarms.Where(a => a.carId == c.carId && a.pos.time >= s.from && a.pos.time <= s.to && s.DayOk(a.pos.time))
                .OrderBy(a => a.pos.time).ToList();
        }

        public static JObject OverspeedStat(WebRequest r)
        {
            Car c = StatCar(r);
            if (c == null)
                return Actions.Ret(false, "车辆无效", null);
            Span s = GetSpan(r);
            Dictionary<int, int> counts = new Dictionary<int, int>();
            Overspeed(Positions(c, s), r.Int("speed", 100), counts, s);
            return Actions.Ret(true, "", Dimensions(counts));
        }

        public static JObject MileageStat(WebRequest r)
        {
            Car c = StatCar(r);
            if (c == null)
                return Actions.Ret(false, "车辆无效", null);
            Span s = GetSpan(r);
            Dictionary<int, int> counts = new Dictionary<int, int>();
            Mileage(c, s, counts);
            return Actions.Ret(true, "", Dimensions(counts));
        }

        /// <summary>
        /// Day mode: the offline spans; otherwise the offline seconds of each local day from startDate on.
        /// </summary>
        public static JObject OfflineStat(WebRequest r)
        {
            Car c = StatCar(r);
            if (c == null)
                return Actions.Ret(false, "车辆无效", null);
            Span s = GetSpan(r);
            List<DateTime[]> spans = Store.OfflineSpans(c, s.from, s.to);
            JArray data = new JArray();
            if (s.dayMode)
            {
                foreach (DateTime[] sp in spans)
                {
                    JObject o = new JObject();
                    o["startTime"] = Util.Fmt(sp[0]);
                    o["endTime"] = Util.Fmt(sp[1]);
                    o["time"] = (int)(sp[1] - sp[0]).TotalSeconds;
                    data.Add(o);
                }
            }
            else
            {
                for (DateTime day = s.Local(s.from).Date.AddHours(-s.localHours); day <= s.to; day = day.AddDays(1))
                {
                    double secs = 0;
                    foreach (DateTime[] sp in spans)
                    {
                        DateTime a = sp[0] > day ? sp[0] : day, b = sp[1] < day.AddDays(1) ? sp[1] : day.AddDays(1);
                        if (b > a)
                            secs += (b - a).TotalSeconds;
                    }
                    data.Add((int)secs);
                }
            }
            return Actions.Ret(true, "", data);
        }

        public static JObject AlarmStat(WebRequest r)
        {
            Car c = StatCar(r);
            if (c == null)
                return Actions.Ret(false, "车辆无效", null);
            Span s = GetSpan(r);
            List<Alarm> alarms = AlarmsOf(c, s);
            if (s.dayMode)
            {
                JArray data = new JArray();
                foreach (Alarm a in alarms)
                {
                    JObject o = new JObject();
                    o["time"] = Util.Fmt(a.pos.time);
                    o["desc"] = a.pos.acode;
                    o["lo"] = Util.Num(a.pos.lo);
                    o["la"] = Util.Num(a.pos.la);
                    data.Add(o);
                }
                return Actions.Ret(true, "", data);
            }
            Dictionary<int, int> counts = new Dictionary<int, int>();
            foreach (Alarm a in alarms)
                Add(counts, s.Dimension(a.pos.time), 1);
            return Actions.Ret(true, "", Dimensions(counts));
        }

        public static JObject AllStat(WebRequest r)
        {
            Span s = GetSpan(r);
            int speed = r.Int("speed", 100);
            JArray data = new JArray();
            foreach (Car c in Actions.VisibleCars(r, "carId"))
            {
                JObject o = new JObject();
                o["carId"] = c.carId;
                o["mileage"] = Mileage(c, s, null);
                o["speedCount"] = Overspeed(Positions(c, s), speed, null, s);
                o["offLineCount"] = (int)Store.OfflineSpans(c, s.from, s.to).Sum(sp => (sp[1] - sp[0]).TotalSeconds);
                o["alarmCount"] = AlarmsOf(c, s).Count;
                data.Add(o);
            }
            return Actions.Ret(true, "", data);
        }

        #endregion
    }
}
