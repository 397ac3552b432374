// Part of the plain stand-in for the platform server (stubs/GpsServer): the text records of the TCP
// protocol (as the client's ProtocolAnalyse and Constant read and write them) and the JSON objects of
// the HTTP replies, built from the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json.Linq;

namespace GpsServer
{
    public static class Records
    {
        public const char SEC = '\0';
        public const char REC = '\u000F';
        public const char FLD = '\u000E';

        public static string Join(params object[] fields)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0)
                    sb.Append(FLD);
                object f = fields[i];
                if (f is double)
                    sb.Append(Util.Num((double)f));
                else
                    sb.Append(f == null ? "" : f.ToString());
            }
            return sb.ToString();
        }

        public static string List(IEnumerable<string> records)
        {
            return string.Join(REC.ToString(), records.ToArray());
        }

        /// <summary>
        /// A fleet account's user id is its fleet's id (the client's User.Update(Team) does the same).
        /// </summary>
        public static string User(Account a)
        {
            return Join(a.type == 2 ? a.teamId : a.id, a.type, a.name, a.password, a.tel, a.email, a.joinTime, a.policyModCar, a.policyModTeam, a.policyOrder, a.policyOverTime);
        }

        public static string TeamFull(Team t)
        {
            List<Car> cars = Store.CarsOf(t.id);
            return Join(t.id, t.password, t.name, t.linkman, t.tel, t.address, t.joinTime,
                t.policyModCar, t.policyOrder, t.policyTeamMgr, t.policyOverTime,
                Store.Version, t.parentId, cars.Count, Store.OnlineCount(cars));
        }

        public static string TeamBase(Team t)
        {
            List<Car> cars = Store.CarsOf(t.id);
            List<Car> all = Store.SubtreeCars(t.id);
            return Join(t.id, t.parentId, t.name, cars.Count, Store.OnlineCount(cars), Store.Version, all.Count, Store.OnlineCount(all));
        }

        /// <summary>
        /// The account's root record: a user record for the admin and plain users, the fleet's full
        /// team record for a fleet account.
        /// </summary>
        public static string Root(Account a)
        {
            if (a.type == 0 || a.type == 1 || Store.GetTeam(a.teamId) == null)
                return User(a);
            return TeamFull(Store.GetTeam(a.teamId));
        }

        public static string CarBase(Car c)
        {
            DateTime st;
            string service = Util.TryTime(c.serviceTime, out st) ? Util.ToInt(st).ToString() : "";
            string flags = (c.serviceStatus == 1 ? "1" : "0") + (c.isFree == 1 ? "1" : "0") + (c.joinTime != "" ? "1" : "0");
            return Join(c.carId, c.teamId, c.carNO, c.driver, service, flags, c.carIcon);
        }

        public static string CarFull(Car c)
        {
            return Join(c.carId, c.carNO, c.simNO, c.machineNO, c.ctrlPwd, c.machineType, c.protocol, c.routeway,
                c.carType, c.carBrand, c.carColor, c.installPlace, c.installPerson, c.businessPerson,
                c.joinTime, c.serviceTime, c.carRemark, c.driver,
                c.ownerMobile1, c.ownerMobile2, c.ownerMobile3, c.ownerMobile4, c.ownerMobile5,
                c.psw, c.driverAddress, c.driverFax, c.driverCompany, c.buyTime, c.serviceStatus,
                c.specialRequest, c.driverRemark, "", "", "", "", "",
                c.carIcon, c.isFree == 1 ? "True" : "False", c.teamId);
        }

        public static string Position(Pos p)
        {
            return Join(Util.Fmt(p.time), p.pointed, p.lo, p.la, p.speed, p.direction, p.scode, p.acode, p.stopTime);
        }

        public static string AlarmRecord(Alarm a)
        {
            Car c = Store.GetCar(a.carId);
            Pos p = a.pos;
            return Join(a.no, a.carId, Util.Fmt(p.time), p.pointed, p.lo, p.la, p.speed, p.direction, p.scode, p.acode, p.stopTime,
                c == null ? "" : c.carNO, c == null ? "" : Store.TeamName(c.teamId));
        }

        static readonly string[] JsonCarFields = {
            "carId", "teamId", "machineNO", "carNO", "simNO", "psw", "joinTime", "serviceTime", "serviceStatus", "isFree",
            "machineType", "carType", "model", "frameNo", "motorNo", "carBrand", "carColor", "installPlace", "installPerson",
            "businessPerson", "buyTime", "carRemark", "carIcon", "driver", "iDNo", "ownerMobile1", "ownerMobile2",
            "ownerMobile3", "ownerMobile4", "ownerMobile5", "driverAddress", "driverFax", "driverCompany", "driverEmail",
            "specialRequest", "driverRemark", "insuranceFlag", "bPolicyNo", "bName", "bIdNo", "bTel", "bCarType",
            "bCarBrand", "bSCard", "bCarColour", "bFrameNo", "bMotorNo", "bCarNo", "bEffectiveDate", "bOverDate",
            "bBuyDate", "bPolicyPrice", "bCarPrice", "bAddress", "bBreak", "bPics" };

        public static JObject JsonCar(Car c)
        {
            JObject o = new JObject();
            foreach (string name in JsonCarFields)
            {
                object v = typeof(Car).GetField(name).GetValue(c);
                o[name] = v == null ? (JToken)"" : JToken.FromObject(v);
            }
            return o;
        }

        /// <summary>
        /// Sets the JsonCar fields named in the form; int fields take their number ("isFree" 1/0), the
        /// three time fields are kept in the server's text format.
        /// </summary>
        public static void ApplyForm(Car c, Dictionary<string, string> form)
        {
            foreach (string name in JsonCarFields)
            {
                if (name == "carId" || !form.ContainsKey(name))
                    continue;
                FieldInfo f = typeof(Car).GetField(name);
                string v = form[name] ?? "";
                if (f.FieldType == typeof(int))
                    f.SetValue(c, Util.Int(v, (int)f.GetValue(c)));
                else if (name == "joinTime" || name == "serviceTime" || name == "buyTime")
                    f.SetValue(c, Util.NormTime(v));
                else
                    f.SetValue(c, v);
            }
        }

        public static JObject JsonPosition(Car c, Pos p)
        {
            JObject o = new JObject();
            o["carId"] = c.carId;
            o["carNO"] = c.carNO;
            o["teamName"] = Store.TeamName(c.teamId);
            o["gpstime"] = Util.Fmt(p.time);
            o["pointed"] = p.pointed;
            o["lo"] = p.lo;
            o["la"] = p.la;
            // Map coordinates: the stand-in's conversion is the identity.
            o["lng"] = p.lo;
            o["lat"] = p.la;
            o["speed"] = p.speed;
            o["direction"] = p.direction;
            o["scode"] = p.scode;
            o["acode"] = p.acode;
            o["mileage"] = p.mileage;
            o["stopTime"] = p.stopTime;
            o["strGGPV"] = "";
            return o;
        }
    }
}
