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
    }
}
