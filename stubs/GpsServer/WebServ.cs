// Part of the plain stand-in for the platform server (stubs/GpsServer): the "<name>_cs_<method>.do" calls
// of the client's Ajax/WebServClient (server.md section 2) that the joined forms use. These requests carry
// no session cookie (only clientid/clientcode headers), so they act with the admin's view.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GpsServer
{
    public static class WebServ
    {
        static JObject Success(bool ok)
        {
            JObject o = new JObject();
            o["success"] = ok;
            return o;
        }

        public static object Handle(WebRequest r)
        {
            switch (r.name)
            {
                case "team_cs_addGps": return AddGps(r);
                case "car_cs_updateInfo": return UpdateInfo(r);
                case "team_cs_moveTeam": return MoveTeam(r);
                case "team_cs_moveGps": return MoveGps(r);
                case "team_cs_addTeam": return AddTeam(r);
                case "team_cs_updateTeam": return UpdateTeam(r);
                case "team_cs_getInfo": return TeamInfo(r);
                default: return Success(false);
            }
        }

        /// <summary>
        /// One new car per machine number; gpsid holds the new car id, or 0 where the number is taken.
        /// </summary>
        static JObject AddGps(WebRequest r)
        {
            int tid = r.Int("tid", 0);
            JObject o = Success(Store.GetTeam(tid) != null);
            JArray ids = new JArray();
            if (Store.GetTeam(tid) == null)
            {
                o["error"] = -6;
                o["gpsid"] = ids;
                return o;
            }
            bool free = r.Get("free").Equals("True", StringComparison.OrdinalIgnoreCase);
            foreach (string m in r.Get("mno").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string mno = m.Trim();
                if (Store.GetCarByMno(mno) != null)
                {
                    ids.Add(0);
                    continue;
                }
                Car c = Actions.NewCar(mno, tid, free);
                ids.Add(c.carId);
            }
            Store.AddOp("webserv", "add gps to " + Store.TeamName(tid));
            o["error"] = 0;
            o["gpsid"] = ids;
            return o;
        }

        static readonly string[] InfoFields = { "simNO", "machineType", "carNO", "carType", "carBrand", "carColor", "installPlace",
            "installPerson", "businessPerson", "carRemark", "buyTime", "driver", "driverAddress", "driverFax", "driverEmail",
            "driverCompany", "driverRemark" };

        static JObject UpdateInfo(WebRequest r)
        {
            Car c = Store.GetCar(r.Int("id", 0));
            if (c == null)
                return Success(false);
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string k in InfoFields)
            {
                if (r.args.ContainsKey(k))
                    form[k] = r.args[k];
            }
            if (r.args.ContainsKey("password"))
                form["psw"] = r.args["password"];
            if (r.args.ContainsKey("vehicleType"))
                form["carIcon"] = r.args["vehicleType"];
            Records.ApplyForm(c, form);
            Store.Changed();
            Store.AddOp("webserv", "update car " + c.carNO);
            return Success(true);
        }

        /// <summary>
        /// Moves fleet tid below dTid (a missing dTid of 0 or -1 makes it a top-level fleet); a fleet
        /// cannot move below itself.
        /// </summary>
        static JObject MoveTeam(WebRequest r)
        {
            Team t = Store.GetTeam(r.Int("tid", 0));
            int dest = r.Int("dTid", 0);
            if (t == null || (Store.GetTeam(dest) == null && dest > 0) || Store.Subtree(t.id).Contains(dest))
                return Success(false);
            t.parentId = Store.GetTeam(dest) == null ? -1 : dest;
            Store.Changed();
            Store.AddOp("webserv", "move team " + t.name + " -> " + Store.TeamName(dest));
            return Success(true);
        }

        static JObject MoveGps(WebRequest r)
        {
            int tid = r.Int("tid", 0);
            List<Car> cars = Util.Ids(r.Get("id")).Select(Store.GetCar).ToList();
            if (Store.GetTeam(tid) == null || cars.Count == 0 || cars.Any(c => c == null))
                return Success(false);
            foreach (Car c in cars)
                c.teamId = tid;
            Store.Changed();
            Store.AddOp("webserv", "move gps -> " + Store.TeamName(tid));
            return Success(true);
        }

        static int nextTeamId;

        /// <summary>
        /// A new fleet below tid (-1: a top-level fleet) from the fields the client sends.
        /// </summary>
        static JObject AddTeam(WebRequest r)
        {
            int parent = r.Int("tid", -1);
            if ((parent != -1 && Store.GetTeam(parent) == null) || r.Get("teamName").Trim() == "")
                return Success(false);
            Team t = new Team();
            // Ids of deleted fleets are not given out again.
            nextTeamId = Math.Max(nextTeamId, Store.Teams.Count == 0 ? 1 : Store.Teams.Max(x => x.id) + 1);
            t.id = nextTeamId++;
            t.parentId = parent;
            t.joinTime = Util.Fmt(Util.BjNow());
            ApplyTeam(t, r);
            Store.Teams.Add(t);
            Store.Changed();
            Store.AddOp("webserv", "add team " + t.name);
            return Success(true);
        }

        /// <summary>
        /// Only the fields present in the request change.
        /// </summary>
        static JObject UpdateTeam(WebRequest r)
        {
            Team t = Store.GetTeam(r.Int("tid", 0));
            if (t == null || (r.args.ContainsKey("teamName") && r.Get("teamName").Trim() == ""))
                return Success(false);
            ApplyTeam(t, r);
            Store.Changed();
            Store.AddOp("webserv", "update team " + t.name);
            return Success(true);
        }

        static void ApplyTeam(Team t, WebRequest r)
        {
            if (r.args.ContainsKey("teamName"))
                t.name = r.Get("teamName").Trim();
            if (r.args.ContainsKey("password"))
                t.password = r.Get("password");
            if (r.args.ContainsKey("teamLinkman"))
                t.linkman = r.Get("teamLinkman");
            if (r.args.ContainsKey("teamTel"))
                t.tel = r.Get("teamTel");
            if (r.args.ContainsKey("teamAddress"))
                t.address = r.Get("teamAddress");
        }

        /// <summary>
        /// [teamId, parentId, teamName, linkman, updateTime, teamNum, carNum, onlineCount, policy, password,
        /// tel, address, joinTime, unitbalance, lifebalance, sync]; policy bits 1 add car, 2 info, 4 sms,
        /// 16 car mgr, 32 order, 64 team mgr, 128 overtime.
        /// </summary>
        static JToken TeamInfo(WebRequest r)
        {
            Team t = Store.GetTeam(r.Int("tid", 0));
            if (t == null)
                return Success(false);
            List<Car> cars = Store.CarsOf(t.id);
            int policy = 2 | 4 | (t.policyModCar == 1 ? 1 | 16 : 0) | (t.policyOrder == 1 ? 32 : 0)
                | (t.policyTeamMgr == 1 ? 64 : 0) | (t.policyOverTime == 1 ? 128 : 0);
            return new JArray(t.id, t.parentId, t.name, t.linkman, Store.Version, Store.ChildTeams(t.id).Count, cars.Count,
                Store.OnlineCount(cars), policy, t.password, t.tel, t.address, t.joinTime, 0, 0, "");
        }
    }
}
