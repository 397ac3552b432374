// Part of the plain stand-in for the platform server (stubs/GpsServer): the "*!*.action" endpoints of
// the client's WebServerThread. Called under Store.Sync with a valid session (or for the login itself).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using Newtonsoft.Json.Linq;

namespace GpsServer
{
    public static class Actions
    {
        public static JObject Ret(bool ret, string msg, JToken data)
        {
            JObject o = new JObject();
            o["ret"] = ret;
            o["msg"] = msg ?? "";
            if (data != null)
                o["data"] = data;
            return o;
        }

        static JObject Ok(JToken data)
        {
            return Ret(true, "", data);
        }

        static JObject Fail(string msg)
        {
            return Ret(false, msg, null);
        }

        public static object Handle(WebRequest r)
        {
            switch (r.name)
            {
                case "account!login": return Login(r);
                case "account!keepAlive": return Ok(null);
                case "car!addNew": return AddCar(r);
                case "car!modifyNew": return ModifyCar(r);
                case "car!remove": return RemoveCar(r);
                case "carBatch!addBatch": return BatchAdd(r);
                case "carBatch!tranBatch": return BatchMove(r);
                case "carClient!getCarByTeamIdExport1": return Export(r);
                case "car!getCarsBySoftwareVersionNew": return CarsByVersion(r);
                case "car!getCarSoftVersionByCarID": return SoftVersion(r);
                case "online!statOnline": return StatOnline(r);
                case "car!getHistoryAlarmListNew": return AlarmList(r);
                case "car!getPositionByID": return LastPositions(r);
                case "car!getNearCars": return NearCars(r);
                case "car!convert": return Convert(r);
                case "car!getLocation": return Location(r);
                case "history!findHistory": return History(r);
                case "history!getInOutAreaList": return InOutArea(r);
                case "car!unChainAlarmByID": return UnchainAlarm(r);
                case "stolen!getStolenListNew": return StolenList(r);
                case "stolen!addOrUpdate": return AddStolen(r);
                case "stolen!remove": return RemoveStolen(r);
                case "car!getServiceOverList": return ServiceOver(r);
                case "order!getOrderList": return OrderList(r);
                case "operation!getOperationList": return OperationList(r);
                case "offlineOrder!add": return OfflineOrderSave(r, false);
                case "offlineOrder!edit": return OfflineOrderSave(r, true);
                case "offlineOrder!del": return OfflineOrderDel(r);
                case "offlineOrder!query": return OfflineOrderQuery(r);
                case "constOnline!query": return Ok(JArray.FromObject(Store.Consts));
                case "factory!add": return FactorySave(r, false);
                case "factory!edit": return FactorySave(r, true);
                case "factory!del": return FactoryDel(r);
                case "factory!list": return Ok(JArray.FromObject(Store.Factories));
                case "geo!add": return GeoSave(r, false);
                case "geo!edit": return GeoSave(r, true);
                case "geo!del": return GeoDel(r);
                case "geo!list": return GeoList(r);
                case "feedback!addFeedback": return AddFeedback(r);
                case "userPermission!getSwitch": return GetSwitch(r);
                case "userPermission!set": return SetSwitch(r);
                case "carOtherServer!getAllOtherServer": return Ok(JArray.FromObject(Store.Servers));
                case "carOtherServer!transferCar": return TransferCars(r);
                case "statistic!getOnlineStat": return Stats.OnlineStat(r);
                case "statistic!getOnlineInfo": return Stats.OnlineInfo(r);
                case "statistic!getStateStat": return Stats.StateStat(r);
                case "statistic!getStateInfo": return Stats.StateInfo(r);
                case "statistic!getOffline": return Stats.Offline(r);
                case "history!overspeedStat": return Stats.OverspeedStat(r);
                case "history!mileageStat": return Stats.MileageStat(r);
                case "history!offLineStat": return Stats.OfflineStat(r);
                case "history!alarmStat": return Stats.AlarmStat(r);
                case "history!allStat": return Stats.AllStat(r);
                default: return Fail("unknown action " + r.name);
            }
        }

        static Car VisibleCar(WebRequest r, string key)
        {
            Car c = Store.GetCar(r.Int(key, 0));
            return Store.SeesCar(r.Acc, c) ? c : null;
        }

        internal static List<Car> VisibleCars(WebRequest r, string key)
        {
            return Util.Ids(r.Get(key)).Select(Store.GetCar).Where(c => Store.SeesCar(r.Acc, c)).ToList();
        }

        /// <summary>
        /// The cars of a team request: -1 is the account root; recursion takes the sub-fleets too.
        /// </summary>
        public static List<Car> TeamCars(Account a, int teamId, bool recursion)
        {
            int id = Store.Resolve(a, teamId);
            if (id != -1 && !Store.SeesTeam(a, id))
                return new List<Car>();
            return recursion || id == -1 ? Store.SubtreeCars(id) : Store.CarsOf(id);
        }

        internal static DateTime TimeArg(WebRequest r, string key, DateTime def)
        {
            DateTime t;
            return Util.TryTime(r.Get(key), out t) ? t : def;
        }

        #region account

        static JObject Login(WebRequest r)
        {
            Account a = Store.FindAccount(r.Int("type", -1), r.Get("name"), r.Get("password"));
            if (a == null)
                return Fail("用户名或密码错误");
            WebServer.NewSession(r, a, Util.Dbl(r.Get("timeZone"), 8));
            Store.AddOp(a.name, "login");
            return Ok(null);
        }

        #endregion

        #region cars

        static string CarCheck(WebRequest r, Car c)
        {
            if (!Store.SeesTeam(r.Acc, c.teamId))
                return c.teamId == -1 ? "不能在根目录下添加车辆" : "车队无效";
            if (c.machineNO.Trim() == "")
                return "设备号无效";
            if (Store.Cars.Any(x => x.carId != c.carId && x.machineNO == c.machineNO))
                return "设备号已存在";
            if (c.carNO != "" && Store.Cars.Any(x => x.carId != c.carId && x.carNO == c.carNO))
                return "车牌号已存在";
            return null;
        }

        static JObject AddCar(WebRequest r)
        {
            Car c = new Car();
            Records.ApplyForm(c, r.args);
            string err = CarCheck(r, c);
            if (err != null)
                return Fail(err);
            if (c.joinTime == "")
                c.joinTime = Util.Fmt(Util.BjNow());
            Store.AddCar(c);
            Store.AddOp(r.Acc.name, "add car " + c.carNO);
            return Ok(Records.JsonCar(c));
        }

        static JObject ModifyCar(WebRequest r)
        {
            Car c = VisibleCar(r, "carId");
            if (c == null)
                return Fail("车辆无效");
            Car n = c.Copy();
            Records.ApplyForm(n, r.args);
            string err = CarCheck(r, n);
            if (err != null)
                return Fail(err);
            Records.ApplyForm(c, r.args);
            Store.Changed();
            Store.AddOp(r.Acc.name, "modify car " + c.carNO);
            return Ok(Records.JsonCar(c));
        }

        static void DropCar(Car c)
        {
            Store.Cars.Remove(c);
            Store.Alarms.RemoveAll(a => a.carId == c.carId);
            Store.StolenList.RemoveAll(s => s.carId == c.carId);
            Store.OfflineOrders.RemoveAll(o => o.carID == c.carId);
            Store.Changed();
        }

        static JObject RemoveCar(WebRequest r)
        {
            Car c = VisibleCar(r, "id");
            if (c == null)
                return Fail("车辆无效");
            DropCar(c);
            Store.AddOp(r.Acc.name, "remove car " + c.carNO);
            return Ok(Records.JsonCar(c));
        }

        static JObject BatObj(int carId, string mno, string msg)
        {
            JObject o = new JObject();
            o["carId"] = carId;
            o["machineNO"] = mno;
            o["msg"] = msg;
            return o;
        }

        public static Car NewCar(string mno, int teamId, bool free)
        {
            Car c = new Car();
            c.teamId = teamId;
            c.machineNO = mno;
            c.carNO = mno;
            c.isFree = free ? 1 : 0;
            DateTime now = Util.BjNow();
            c.joinTime = Util.Fmt(now);
            c.serviceTime = Util.Fmt(now.Date.AddYears(1).AddSeconds(-1));
            Store.AddCar(c);
            return c;
        }

        static JObject BatchAdd(WebRequest r)
        {
            int teamId = r.Int("teamId", 0);
            if (!Store.SeesTeam(r.Acc, teamId))
                return Fail("车队无效");
            JArray data = new JArray();
            foreach (string mno in r.Get("machineNOs").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Store.GetCarByMno(mno.Trim()) != null)
                {
                    data.Add(BatObj(0, mno, "设备号已存在"));
                    continue;
                }
                Car c = NewCar(mno.Trim(), teamId, false);
                data.Add(BatObj(c.carId, c.machineNO, ""));
            }
            Store.AddOp(r.Acc.name, "batch add cars to " + Store.TeamName(teamId));
            return Ok(data);
        }

        static JObject BatchMove(WebRequest r)
        {
            int teamId = r.Int("teamId", 0);
            if (!Store.SeesTeam(r.Acc, teamId))
                return Fail("车队无效");
            JArray data = new JArray();
            foreach (int id in Util.Ids(r.Get("carIds")))
            {
                Car c = Store.GetCar(id);
                if (!Store.SeesCar(r.Acc, c))
                {
                    data.Add(BatObj(id, "", "车辆无效"));
                    continue;
                }
                c.teamId = teamId;
                data.Add(BatObj(c.carId, c.machineNO, ""));
            }
            Store.Changed();
            Store.AddOp(r.Acc.name, "batch move cars to " + Store.TeamName(teamId));
            return Ok(data);
        }

        /// <summary>
        /// A SpreadsheetML 2003 workbook (opens as .xls) of the team's cars.
        /// </summary>
        static RawReply Export(WebRequest r)
        {
            List<Car> cars = TeamCars(r.Acc, r.Int("teamId", -1), r.Get("recursion") == "1");
            string[] head = { "车牌号", "设备号", "SIM卡号", "车队", "司机", "车主电话", "安装时间", "服务到期", "服务状态" };
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            sb.Append("<Worksheet ss:Name=\"cars\"><Table>\r\n");
            AppendRow(sb, head);
            foreach (Car c in cars)
                AppendRow(sb, new string[] { c.carNO, c.machineNO, c.simNO, Store.TeamName(c.teamId), c.driver, c.ownerMobile1,
                    c.joinTime, c.serviceTime, c.serviceStatus == 1 ? "停用" : "正常" });
            sb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            RawReply rr = new RawReply();
            rr.contentType = "application/vnd.ms-excel";
            rr.body = Encoding.UTF8.GetBytes(sb.ToString());
            return rr;
        }

        static void AppendRow(StringBuilder sb, string[] cells)
        {
            sb.Append("<Row>");
            foreach (string cell in cells)
                sb.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(cell ?? "")).Append("</Data></Cell>");
            sb.Append("</Row>\r\n");
        }

        static JObject CarsByVersion(WebRequest r)
        {
            string version = r.Get("version");
            JArray data = new JArray();
            foreach (Car c in Store.VisibleCars(r.Acc))
            {
                string v;
                c.parameters.TryGetValue("SOFTVERSION", out v);
                if (version != "" && !Util.Contains(v, version))
                    continue;
                JObject o = new JObject();
                o["carNO"] = c.carNO;
                o["carId"] = c.carId;
                o["joinTime"] = c.joinTime;
                o["serviceStatus"] = c.serviceStatus;
                o["serviceTime"] = c.serviceTime;
                data.Add(o);
            }
            return Ok(data);
        }

        static JObject SoftVersion(WebRequest r)
        {
            Car c = VisibleCar(r, "carID");
            if (c == null)
                return Fail("车辆无效");
            string v;
            c.parameters.TryGetValue("SOFTVERSION", out v);
            return Ok(v ?? "");
        }

        /// <summary>
        /// Bare [[carId, status, logsta]]: status 0 service stopped, 1 online, 2 offline (the
        /// client's GPSData.PosState); logsta 1 when the car has ever reported.
        /// </summary>
        static JToken StatOnline(WebRequest r)
        {
            JArray rows = new JArray();
            foreach (Car c in TeamCars(r.Acc, r.Int("teamId", -1), true))
            {
                int status = c.serviceStatus == 1 ? 0 : Store.IsOnline(c) ? 1 : 2;
                rows.Add(new JArray(c.carId, status, c.track.Count > 0 ? 1 : 0));
            }
            return rows;
        }

        #endregion

        #region positions

        static JObject AlarmList(WebRequest r)
        {
            JArray data = new JArray();
            foreach (Alarm a in Store.Alarms.Where(x => x.active).OrderBy(x => x.pos.time))
            {
                Car c = Store.GetCar(a.carId);
                if (Store.SeesCar(r.Acc, c))
                    data.Add(Records.JsonPosition(c, a.pos));
            }
            return Ok(data);
        }

        static JObject LastPositions(WebRequest r)
        {
            JArray data = new JArray();
            foreach (Car c in VisibleCars(r, "carId"))
            {
                if (c.track.Count > 0)
                    data.Add(Records.JsonPosition(c, Store.Last(c)));
            }
            return Ok(data);
        }

        static JObject NearCars(WebRequest r)
        {
            JObject o = new JObject();
            Car c = VisibleCar(r, "carId");
            if (c == null || c.track.Count == 0)
            {
                o["res"] = false;
                o["msg"] = "车辆无效或无位置";
                return o;
            }
            Pos p = Store.Last(c);
            double radius = r.Int("radius", 0);
            JArray ids = new JArray();
            foreach (Car x in Store.VisibleCars(r.Acc))
            {
                if (x == c || x.track.Count == 0)
                    continue;
                Pos q = Store.Last(x);
                if (Util.Distance(p.lo, p.la, q.lo, q.la) <= radius)
                    ids.Add(x.carId);
            }
            o["res"] = true;
            o["lng"] = p.lo;
            o["lat"] = p.la;
            o["carIds"] = ids;
            o["msg"] = "";
            return o;
        }

        /// <summary>
        /// The stand-in's map coordinates equal the GPS ones: one point out per point in.
        /// </summary>
        static JObject Convert(WebRequest r)
        {
            JArray data = new JArray();
            foreach (double[] p in Util.Points(r.Get("lngLats")))
            {
                JObject o = new JObject();
                o["lon"] = p[0];
                o["lat"] = p[1];
                data.Add(o);
            }
            return Ok(data);
        }

        static JObject Location(WebRequest r)
        {
            double lng = Util.Dbl(r.Get("lng"), 0), lat = Util.Dbl(r.Get("lat"), 0);
            Place best = null;
            double bestD = double.MaxValue;
            foreach (Place p in Store.Places)
            {
                double d = Util.Distance(lng, lat, p.lng, p.lat);
                if (d < bestD)
                {
                    bestD = d;
                    best = p;
                }
            }
            string text = best == null
                ? Util.Num(lng) + "," + Util.Num(lat)
                : best.name + (bestD < 50 ? "" : "附近" + ((int)bestD).ToString(CultureInfo.InvariantCulture) + "米");
            return Ok(text);
        }

        static JObject History(WebRequest r)
        {
            Car c = VisibleCar(r, "carId");
            if (c == null)
                return Fail("车辆无效");
            DateTime from = TimeArg(r, "startTime", DateTime.MinValue), to = TimeArg(r, "endTime", DateTime.MaxValue);
            return Ok(new JArray(Store.Window(c, from, to).Select(p => Records.JsonPosition(c, p))));
        }

        /// <summary>
        /// Entries into and exits from the polygon, from the stored positions in the window; a stay
        /// already running at the start begins at the first position, one still running at the end
        /// has no outTime.
        /// </summary>
        static JObject InOutArea(WebRequest r)
        {
            Car c = VisibleCar(r, "carId");
            if (c == null)
                return Fail("车辆无效");
            List<double[]> poly = Util.Points(r.Get("region"));
            if (poly.Count < 3)
                return Fail("区域无效");
            DateTime from = TimeArg(r, "sTime", DateTime.MinValue), to = TimeArg(r, "eTime", DateTime.MaxValue);
            JArray data = new JArray();
            JObject cur = null;
            foreach (Pos p in Store.Window(c, from, to))
            {
                bool inside = Util.InPolygon(poly, p.lo, p.la);
                if (inside && cur == null)
                {
                    cur = new JObject();
                    cur["inTime"] = Util.Fmt(p.time);
                    cur["outTime"] = "";
                    data.Add(cur);
                }
                else if (!inside && cur != null)
                {
                    cur["outTime"] = Util.Fmt(p.time);
                    cur = null;
                }
            }
            return Ok(data);
        }

        static JObject UnchainAlarm(WebRequest r)
        {
            foreach (Car c in VisibleCars(r, "carId"))
            {
                foreach (Alarm a in Store.Alarms.Where(x => x.carId == c.carId))
                    a.active = false;
                Store.AddOp(r.Acc.name, "free alarm " + c.carNO);
                TcpServer.PushToAccount(r.Acc, "EB" + "1" + c.carId + ";ok");
            }
            return Ok(null);
        }

        #endregion

        #region stolen and service

        static JObject StolenList(WebRequest r)
        {
            JArray data = new JArray();
            foreach (Stolen s in Store.StolenList)
            {
                Car c = Store.GetCar(s.carId);
                if (!Store.SeesCar(r.Acc, c))
                    continue;
                JObject o = JObject.FromObject(s);
                o["carNO"] = c.carNO;
                o["teamName"] = Store.TeamName(c.teamId);
                data.Add(o);
            }
            return Ok(data);
        }

        static JObject AddStolen(WebRequest r)
        {
            Car c = VisibleCar(r, "carId");
            if (c == null)
                return Fail("车辆无效");
            Stolen s = Store.StolenList.FirstOrDefault(x => x.carId == c.carId);
            if (s == null)
            {
                s = new Stolen();
                s.carId = c.carId;
                Store.StolenList.Add(s);
            }
            s.stolenTime = Util.NormTime(r.Get("stolenTime"));
            s.receiveMan = r.Get("receiveMan");
            s.handleMan = r.Get("handleMan");
            s.description = r.Get("description");
            Store.AddOp(r.Acc.name, "stolen " + c.carNO);
            return Ok(null);
        }

        static JObject RemoveStolen(WebRequest r)
        {
            Car c = VisibleCar(r, "carId");
            if (c == null || Store.StolenList.RemoveAll(x => x.carId == c.carId) == 0)
                return Fail("没有该车的被盗记录");
            Store.AddOp(r.Acc.name, "stolen closed " + c.carNO + " " + r.Get("resultTime") + " " + r.Get("resultMan") + " " + r.Get("resultRemark"));
            return Ok(null);
        }

        /// <summary>
        /// Cars whose service has ended or ends within 30 days (status 1 ended, 0 ending soon).
        /// </summary>
        static JObject ServiceOver(WebRequest r)
        {
            DateTime now = Util.BjNow();
            JArray data = new JArray();
            foreach (Car c in Store.VisibleCars(r.Acc))
            {
                DateTime end;
                if (!Util.TryTime(c.serviceTime, out end) || end > now.AddDays(30))
                    continue;
                JObject o = new JObject();
                o["carNO"] = c.carNO;
                o["carId"] = c.carId;
                o["joinTime"] = c.joinTime;
                o["status"] = end < now ? 1 : 0;
                o["endTime"] = c.serviceTime;
                data.Add(o);
            }
            return Ok(data);
        }

        #endregion

        #region orders, operations, offline orders

        static JObject OrderList(WebRequest r)
        {
            DateTime from = TimeArg(r, "sTime", DateTime.MinValue), to = TimeArg(r, "eTime", DateTime.MaxValue);
            JArray data = new JArray();
            foreach (Order o in Store.Orders)
            {
                Car c = Store.GetCar(o.carId);
                if (c != null && !Store.SeesCar(r.Acc, c))
                    continue;
                if (o.sendTime < from || o.sendTime > to || !Util.Contains(o.carNO, r.Get("carNO"))
                    || !Util.Contains(o.remark, r.Get("remark")) || !Util.Contains(o.opUser, r.Get("opUser")))
                    continue;
                JObject j = new JObject();
                j["carNO"] = o.carNO;
                j["msg"] = o.msg;
                j["opUser"] = o.opUser;
                j["orderID"] = o.orderID;
                j["remark"] = o.remark;
                j["sendTime"] = Util.Fmt(o.sendTime);
                data.Add(j);
            }
            return Ok(data);
        }

        static JObject OperationList(WebRequest r)
        {
            DateTime from = TimeArg(r, "sTime", DateTime.MinValue), to = TimeArg(r, "eTime", DateTime.MaxValue);
            JArray data = new JArray();
            foreach (Operation o in Store.Operations)
            {
                if (r.Acc.teamId != -1 && o.opUser != r.Acc.name)
                    continue;
                if (o.opDate < from || o.opDate > to || !Util.Contains(o.remark, r.Get("remark")) || !Util.Contains(o.opUser, r.Get("opUser")))
                    continue;
                JObject j = new JObject();
                j["opDate"] = Util.Fmt(o.opDate);
                j["opUser"] = o.opUser;
                j["operationID"] = o.operationID;
                j["remark"] = o.remark;
                data.Add(j);
            }
            return Ok(data);
        }

        static JObject OfflineOrderSave(WebRequest r, bool edit)
        {
            Car c = VisibleCar(r, "carID");
            if (c == null)
                return Fail("车辆无效");
            OfflineOrder o;
            if (edit)
            {
                o = Store.OfflineOrders.FirstOrDefault(x => x.recordID == r.Int("recordID", 0));
                if (o == null)
                    return Fail("记录不存在");
                o.completeDt = Util.NormTime(r.Get("completeDt"));
            }
            else
            {
                o = new OfflineOrder();
                o.recordID = Store.NextRecordId();
                Store.OfflineOrders.Add(o);
            }
            o.carID = c.carId;
            o.paramType = r.Int("paramType", 0);
            o.paramName = r.Get("paramName");
            o.paramValue = r.Get("paramValue");
            o.paramTimes = r.Int("paramTimes", 0);
            Store.AddOp(r.Acc.name, (edit ? "edit" : "add") + " offline order " + c.carNO + " " + o.paramName);
            return Ok(null);
        }

        static JObject OfflineOrderDel(WebRequest r)
        {
            OfflineOrder o = Store.OfflineOrders.FirstOrDefault(x => x.recordID == r.Int("recordID", 0));
            if (o == null || !Store.SeesCar(r.Acc, Store.GetCar(o.carID)))
                return Fail("记录不存在");
            Store.OfflineOrders.Remove(o);
            Store.AddOp(r.Acc.name, "delete offline order " + o.recordID);
            return Ok(null);
        }

        static JObject OfflineOrderQuery(WebRequest r)
        {
            Car c = VisibleCar(r, "carID");
            if (c == null)
                return Fail("车辆无效");
            return Ok(JArray.FromObject(Store.OfflineOrders.Where(o => o.carID == c.carId)));
        }

        #endregion

        #region factories, geo fences, feedback, switches, servers

        static JObject FactorySave(WebRequest r, bool edit)
        {
            Factory f;
            if (edit)
            {
                f = Store.Factories.FirstOrDefault(x => x.factoryId == r.Int("factoryId", 0));
                if (f == null)
                    return Fail("厂商不存在");
            }
            else
            {
                if (Store.Factories.Any(x => x.ident == r.Get("ident")))
                    return Fail("厂商标识已存在");
                f = new Factory();
                f.factoryId = Store.Factories.Count == 0 ? 1 : Store.Factories.Max(x => x.factoryId) + 1;
                Store.Factories.Add(f);
            }
            f.ident = r.Get("ident");
            f.factoryName = r.Get("factoryName");
            f.password = r.Get("password");
            f.linkman = r.Get("linkman");
            f.address = r.Get("address");
            f.tel = r.Get("tel");
            f.email = r.Get("email");
            f.joinTime = Util.NormTime(r.Get("joinTime"));
            Store.AddOp(r.Acc.name, (edit ? "edit" : "add") + " factory " + f.factoryName);
            return Ok(null);
        }

        static JObject FactoryDel(WebRequest r)
        {
            if (Store.Factories.RemoveAll(x => x.factoryId == r.Int("factoryId", 0)) == 0)
                return Fail("厂商不存在");
            Store.AddOp(r.Acc.name, "delete factory " + r.Get("factoryId"));
            return Ok(null);
        }

        static JObject GeoSave(WebRequest r, bool edit)
        {
            Geo g;
            if (edit)
            {
                g = Store.Geos.FirstOrDefault(x => x.geoId == r.Int("geoId", 0));
                if (g == null)
                    return Fail("区域不存在");
            }
            else
            {
                g = new Geo();
                g.geoId = Store.Geos.Count == 0 ? 1 : Store.Geos.Max(x => x.geoId) + 1;
                Store.Geos.Add(g);
            }
            g.geoType = r.Int("geoType", 0);
            g.geoName = r.Get("geoName");
            g.deviant = r.Int("deviant", 100);
            g.inWarn = r.Get("inWarn").Equals("True", StringComparison.OrdinalIgnoreCase);
            g.outWarn = r.Get("outWarn").Equals("True", StringComparison.OrdinalIgnoreCase);
            g.points = r.Get("points");
            g.extAttr = r.Get("extAttr");
            g.ownerType = r.Int("ownerType", 3);
            g.ownerId = r.Int("ownerId", 0);
            Store.AddOp(r.Acc.name, (edit ? "edit" : "add") + " geo " + g.geoName);
            return Ok(null);
        }

        static JObject GeoDel(WebRequest r)
        {
            if (Store.Geos.RemoveAll(x => x.geoId == r.Int("geoId", 0)) == 0)
                return Fail("区域不存在");
            Store.AddOp(r.Acc.name, "delete geo " + r.Get("geoId"));
            return Ok(null);
        }

        static JObject GeoList(WebRequest r)
        {
            JArray data = new JArray();
            foreach (Geo g in Store.Geos)
            {
                if (r.Get("ownerType") != "" && g.ownerType != r.Int("ownerType", 0))
                    continue;
                if (r.Get("ownerId") != "" && g.ownerId != r.Int("ownerId", 0))
                    continue;
                g.ownerName = Store.TeamName(g.ownerId);
                data.Add(JObject.FromObject(g));
            }
            return Ok(data);
        }

        static JObject AddFeedback(WebRequest r)
        {
            if (r.Get("describe").Trim() == "")
                return Fail("内容为空");
            return Ok(null);
        }

        static string SwitchKey(WebRequest r)
        {
            return r.Int("type", 0) + "," + r.Int("id", 0) + "," + r.Int("permissionType", 0);
        }

        static JObject GetSwitch(WebRequest r)
        {
            bool open;
            Store.Switches.TryGetValue(SwitchKey(r), out open);
            JObject d = new JObject();
            d["type"] = r.Int("type", 0);
            d["id"] = r.Int("id", 0);
            d["isOpen"] = open;
            d["permissionType"] = r.Int("permissionType", 0);
            return Ok(d);
        }

        static JObject SetSwitch(WebRequest r)
        {
            Store.Switches[SwitchKey(r)] = r.Get("isOpen").Equals("True", StringComparison.OrdinalIgnoreCase);
            Store.AddOp(r.Acc.name, "switch " + SwitchKey(r) + " " + r.Get("isOpen"));
            return Ok(null);
        }

        /// <summary>
        /// The cars leave this server for the other one.
        /// </summary>
        static JObject TransferCars(WebRequest r)
        {
            OtherServer s = Store.Servers.FirstOrDefault(x => x.id == r.Int("domain", 0));
            if (s == null)
                return Fail("服务器无效");
            bool all = true;
            foreach (string mno in r.Get("machineNos").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Car c = Store.GetCarByMno(mno.Trim());
                if (!Store.SeesCar(r.Acc, c))
                {
                    all = false;
                    continue;
                }
                DropCar(c);
                Store.AddOp(r.Acc.name, "transfer car " + c.carNO + " to " + s.name);
            }
            return Ret(all, all ? "" : "部分设备号无效", null);
        }

        #endregion
    }
}
