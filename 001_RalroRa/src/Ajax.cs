/*
 * Wraps the client's web-service calls as static methods. Each Ajax_ method builds a query string
 * of "&name=value" pairs and hands it to WebServClient.AsyncGetResponse, or for two single-car
 * commands to AsyncGetCmdResponse. Along with it go an action and request name, an HTTP method
 * constant, an optional JSON body and an optional tag object. Many methods pass the caller's
 * ResponseMessage callback through; others wire in a handler defined here that parses the JSON
 * reply with Newtonsoft.Json and then updates shared static state on FormMain (user, stolenList,
 * m_mainform) or shows a message box. The tag is how a request talks to its handler: each handler
 * casts its obj argument back to the type its matching request passed, such as a car list, a Team
 * or a small private holder class, so a handler must only be paired with a request that supplies
 * that type. Private nested classes mirror reply shapes and are filled by Newtonsoft matching JSON
 * keys to their public field names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace RalroRa
{
    /// <summary>
    /// Holds only static members and is never instantiated here; deriving from WebServClient lets
    /// the methods use the HTTP_METHOD_* constants and AsyncGetCmdResponse without a class prefix.
    /// </summary>
    public class Ajax : WebServClient
    {       
        /// <summary>
        /// 4 pc login
        /// </summary>        
        public static void Ajax_user_login4Pc(int type, string name,string pwd,string serviceid,WebServClient.ResponseMessage cb)
        {
            // Each text value is percent-encoded with Uri.EscapeDataString after null is turned
            // into an empty string, so a value containing & or = cannot split into extra
            // parameters; for example name "a b" becomes "&name=a%20b". The type is an int and
            // goes in unchanged.
            string param = "&type=" + type + "&name=" + Uri.EscapeDataString(name ?? "") + "&pwd=" + Uri.EscapeDataString(pwd ?? "") + "&serviceid=" + Uri.EscapeDataString(serviceid ?? "");

            // Sent as GET with no JSON body and no tag object, so the reply goes straight to cb
            // with nothing attached.
            WebServClient.AsyncGetResponse("user", "login4Pc", param, null, HTTP_METHOD_GET, null, cb);           

        }

#region  car ajax

        /// <summary>
        /// url:car.getInfo
        /// 
        /// </summary>
        public static void Ajax_car_getInfo(Car c, ResponseMessage cb)
        {
            // The car is identified only by CarID, and retFormat is fixed to "object" on every
            // call; for CarID 42 the string is "&id=42&retFormat=object".
            String param = "&id=" + c.CarID + "&retFormat=object";

            WebServClient.AsyncGetResponse("car", "getInfo", param, null, HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// Chooses which field-name list Ajax_car_updateInfo appends after the id.
        /// </summary>
        public enum enumCarInfoUpdate
        {
            All,
            VehicleType
        };

        //非那有的多个参数
        private static string[] psAll = new string[] { "password" , "simNO", "driverPhone", "machineType", 
            "carNO", "carType", "carBrand", "carColor", "installPlace", "installPerson", "businessPerson",
            "carRemark","buyTime","driver","driverAddress","driverFax","driverEmail","driverCompany","driverRemark",
            "alarm_speed", "alarm_nstop" };

        /// <summary>
        /// Field list for creating a car. Unlike psAll it starts with "mno" and has no
        /// "machineType", so the device number is only sent on add and the machine type only on a
        /// full update.
        /// </summary>
        private static string[] psAddAll = new string[] {"mno", "password", "simNO", "driverPhone",
            "carNO", "carType", "carBrand", "carColor", "installPlace", "installPerson", "businessPerson",
            "carRemark","buyTime","driver","driverAddress","driverFax","driverEmail","driverCompany","driverRemark",
            "alarm_speed", "alarm_nstop" };

        /// <summary>
        /// One-field list for changing only the vehicle type without resending the other car
        /// fields.
        /// </summary>
        private static string[] psVehicleType = new string[] { "vehicleType" };

        /// <summary>
        /// url:car.updateInfo
        /// </summary>
        /// <param name="c"></param>
        public static void Ajax_car_updateInfo(Car c, enumCarInfoUpdate ciu, ResponseMessage cb)
        {
            // The id always leads the query; the chosen field list is appended after it by
            // RequestParam.CreateParam, which reads those fields from the car.
            String param = "&id=" + c.CarID;

            // All appends psAll; the only other enum value, VehicleType, appends just
            // psVehicleType.
            if (ciu == enumCarInfoUpdate.All)
            {
                param += RequestParam.CreateParam(psAll, c);

            }
            else
            {
                param += RequestParam.CreateParam(psVehicleType, c);
            }

            // Sent as POST with the car as tag, so the callback can tell which car the reply
            // belongs to.
            WebServClient.AsyncGetResponse("car", "updateInfo", param, null, HTTP_METHOD_POST, c, cb);

        }

        public static void Ajax_car_add(Car c, enumCarInfoUpdate ciu, ResponseMessage cb)
        {
            // The new car is placed under its team through c.Team.TeamID, so c.Team must be set
            // before the call or this line throws.
            String param = "&tid=" + c.Team.TeamID;

            param += RequestParam.CreateParam(psAddAll, c);

            WebServClient.AsyncGetResponse("car", "add", param, null, HTTP_METHOD_POST, c, cb);
        }
#endregion

#region team ajax
        /// <summary>
        /// 加GPS
        /// </summary>
        public static void Ajax_team_addGps(Team team, Boolean free,int ttype, List<string> mno, ResponseMessage cb)
        {
            // bool.ToString yields "True" or "False", and the device numbers are comma-joined;
            // team 5, free true, ttype 1 and mno ["a","b"] give
            // "&tid=5&free=True&ttype=1&mno=a,b". mno must not be null.
            String param = "&tid=" + team.TeamID + "&free=" + free.ToString() + "&ttype=" + ttype + "&mno=" + string.Join(",", mno.ToArray());

            WebServClient.AsyncGetResponse("team", "addGps", param, null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// 反加车报
        /// </summary>
        /// <param name="c"></param>
        public static void Ajax_team_removeGps(Car c, ResponseMessage cb)
        {
            // Removal is keyed by the car id alone; the car rides along as tag for the callback.
            String param = "&id=" + c.CarID;

            WebServClient.AsyncGetResponse("team", "removeGps", param, null, HTTP_METHOD_POST, c, cb);
        }

        public static void Ajax_gps_setInfo(Car c, string pn, string pv, ResponseMessage cb)
        {
            // The setting name and value travel as pn and pv beside the car id and are appended
            // exactly as passed.
            String param = "&id=" + c.CarID + "&pn=" + pn + "&pv=" + pv;

            WebServClient.AsyncGetResponse("gps", "setInfo", param, null, HTTP_METHOD_POST, c, cb);
        }

        public static void Ajax_gps_setCellidSwitch(Car c,bool open, ResponseMessage cb)
        {
            // The switch state is sent as open=True or open=False, from bool.ToString.
            String param = "&id=" + c.CarID + "&open=" + open.ToString();

            WebServClient.AsyncGetResponse("gps", "setCellidSwitch", param, null, HTTP_METHOD_POST, c, cb);
        }

        public static void Ajax_gps_getSoftwareVersion(int carid,ResponseMessage cb)
        {
            // Takes a bare car id instead of a Car and passes no tag, so the callback gets no
            // object to match the reply against.
            String param = "&id=" + carid;

            WebServClient.AsyncGetResponse("gps", "getSoftWareVersion", param, null, HTTP_METHOD_GET, null, cb);
        }

        public static void Ajax_car_getCtrlCardID(int carid, ResponseMessage cb)
        {
            // Same shape as the software-version query: int id in, no tag out.
            String param = "&id=" + carid;

            WebServClient.AsyncGetResponse("car", "getCtrlCardID", param, null, HTTP_METHOD_GET, null, cb);
        }

        public static void Ajax_gps_getSimMessage(Car car, ResponseMessage cb)
        {
            // Unlike the two int-id queries above, this one passes the car as tag.
            String param = "&id=" + car.CarID;

            WebServClient.AsyncGetResponse("gps", "getSimMessage", param, null, HTTP_METHOD_GET, car, cb);
        }

#region alarm ajax
        /// <summary>
        /// alarm 里裝載车List
        /// </summary>
        public static void Ajax_alarm_loadGps(ResponseMessage cb)
        {
            // The alarm car list request carries no parameters.
            String param = "";

            WebServClient.AsyncGetResponse("alarm", "loadGps", param, null, HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// Alarm里 载入里程碑记录
        /// </summary>
        /// <param name="gps"></param>
        public static void Ajax_alarm_loadAlarm(AlarmGps gps,ResponseMessage cb)
        {
            // The id comes from the car held by the AlarmGps, and the AlarmGps itself is the tag,
            // so the callback can attach the loaded records to it.
            String param = "&id=" + gps.car.CarID;

            WebServClient.AsyncGetResponse("alarm", "loadAlarm", param, null, HTTP_METHOD_GET, gps, cb);
        }
#endregion
#endregion

#region stolen
        /// <summary>
        /// Shape of one entry in the stolen-list reply's result array; Newtonsoft fills these
        /// public fields by matching key names.
        /// </summary>
        private class Stolen
        {
            public int carid; public String stolentime; public String receiveman; public String handleman;
            public String description;
        }
        private class StolenList
        {
            public Stolen[] result;
        } 

        /// <summary>
        /// Rebuilds FormMain.stolenList from the reply. The list is cleared before the reply is
        /// checked, so a reply that deserializes to null leaves it empty. Entries whose carid the
        /// user does not hold are dropped; the rest mark their car IsStolen. MSG_STOLEN_LIST is
        /// sent in every case, so the UI refreshes even when the list ends up empty.
        /// </summary>
        public static void OnRsp_loadStolens(string json,object obj)
        {
            StolenList objs = JsonConvert.DeserializeObject<StolenList>(json);

            FormMain.stolenList.Clear();

            if (objs != null)
            {
                foreach (Stolen s in objs.result)
	            {
                    StolenInfo si = StolenInfo.CreateStolenInfo(s.carid,s.stolentime,s.receiveman,s.handleman,s.description);

                    // A stolen record is only kept when the user's own car list contains that id;
                    // the null check below drops the rest.
                    si.car = FormMain.user.GetCarByID(si.carid);

                    if (si.car != null)
                    {
                        si.car.IsStolen = true;

                        FormMain.stolenList.Add(si);
                    }
	            }     
            }

            FormMain.m_mainform.sendMessage(T_MSG.MSG_STOLEN_LIST, null, null);
        }

        /// <summary>
        /// 被盗 装载
        /// </summary>
        public static void Ajax_stolen_load()
        {
            String param = "";

            // The handler is fixed to OnRsp_loadStolens, and no tag is needed because that handler
            // ignores obj.
            WebServClient.AsyncGetResponse("stolen", "load", param, null, HTTP_METHOD_GET, null, OnRsp_loadStolens);
        }

        /// <summary>
        /// 被盗 填写或者修改线索登记表
        /// </summary>
        public static void Ajax_stolen_update(Car c, string stolentime, string receiveman, string handleman, string description, ResponseMessage cb)
        {
            // All four text fields are percent-encoded, null becoming empty, so free text in the
            // description cannot break the query; the car is keyed by carid here, not id.
            String param = "&carid=" + c.CarID + "&stolentime=" + Uri.EscapeDataString(stolentime ?? "") + "&receiveman=" + Uri.EscapeDataString(receiveman ?? "") + "&handleman=" + Uri.EscapeDataString(handleman ?? "") + "&description=" + Uri.EscapeDataString(description ?? "");

            WebServClient.AsyncGetResponse("stolen", "update", param, null, HTTP_METHOD_POST, c, cb);
        }

        /// <summary>
        /// 被盗 修改布控结果
        /// </summary>
        public static void Ajax_stolen_result(Car c, string rtime, string rman, string rremark, ResponseMessage cb)
        {
            // Same encoding rule as Ajax_stolen_update, for the result time, person and remark.
            string param = "&carid=" + c.CarID + "&rtime=" + Uri.EscapeDataString(rtime ?? "") + "&rman=" + Uri.EscapeDataString(rman ?? "") + "&rremark=" + Uri.EscapeDataString(rremark ?? "");

            WebServClient.AsyncGetResponse("stolen", "result", param, null, HTTP_METHOD_POST, c, cb);
        }

        /// <summary>
        /// 被盗 查询布控历史
        /// </summary>
        public static void Ajax_stolen_history(Car car, ResponseMessage cb)
        {
            String param = "&carid=" + car.CarID;

            // History is a GET keyed by carid with the car as tag.
            WebServClient.AsyncGetResponse("stolen", "history", param, null, HTTP_METHOD_GET, car, cb);
        }

#endregion

#region Gps 远程控制功能

        /// <summary>
        /// The list overload sends every selected car's id in one request, with OnSendCmd as a
        /// fixed handler and the list as tag. OnSendCmd needs that list to pair each reply code
        /// with a car.
        /// </summary>
        public static void Ajax_gpsRemote_getParam(List<Car> clist,string name)
        {
            string param = "&id=" + RequestParam.getIds(clist) +
                           "&name=" + name;

            WebServClient.AsyncGetResponse("gpsRemote", "getParam", param, null, HTTP_METHOD_POST, clist, OnSendCmd);
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="c"></param>
        /// <param name="name"></param>
        public static void Ajax_gpsRemote_getParam(Car c, string name,ResponseMessage cb)
        {
            // The single-car overload takes a different route: AsyncGetCmdResponse with command
            // "Cxcs", the car as did and the parameter as pname, sent as GET with the caller's
            // callback.
            string param =  "&did=" + c.CarID +
                            "&pname=" + name;

            AsyncGetCmdResponse("Cxcs", param, null,HTTP_METHOD_GET, c, cb);           
        }

        public static void Ajax_gpsRemote_setParam(List<Car> clist, string name, string value)
        {
            // Same pattern as the list getParam, adding the value; OnSendCmd reports the per-car
            // outcome.
            string param = "&id=" + RequestParam.getIds(clist) +
                           "&name=" + name +
                           "&value=" + value;

            WebServClient.AsyncGetResponse("gpsRemote", "setParam", param, null, HTTP_METHOD_POST, clist, OnSendCmd);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="c"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static void Ajax_gpsRemote_setParam(Car c, string name, string value,ResponseMessage cb)
        {
            // Single-car set uses AsyncGetCmdResponse with command "Szcs" and did/pname/pvalue,
            // sent as POST.
            string param = "&did=" + c.CarID +
                           "&pname=" + name +
                           "&pvalue=" + value;

            AsyncGetCmdResponse("Szcs", param, null, HTTP_METHOD_POST, c, cb);           
        }

        public static void Ajax_gpsRemote_control(List<Car> clist, string name, string value)
        {
            // Control commands follow the list pattern too: ids, name and value, with OnSendCmd
            // reading the reply.
            string param = "&id=" + RequestParam.getIds(clist) +
                           "&name=" + name +
                           "&value=" + value;

            WebServClient.AsyncGetResponse("gpsRemote", "control", param, null, HTTP_METHOD_POST, clist, OnSendCmd);
        }

        public static void Ajax_gpsRemote_sendSms(List<Car> clist, string phone, string cont)
        {
            // Only the message text is percent-encoded here, null becoming empty; the phone and
            // ids are appended as built.
            string param = "&id=" + RequestParam.getIds(clist) +
                           "&phone=" + phone +
                           "&cont=" + Uri.EscapeDataString(cont ?? "");

            WebServClient.AsyncGetResponse("gpsRemote", "sendSms", param, null, HTTP_METHOD_POST, clist, OnSendCmd);
        }

        /// <summary>
        /// 发送远程短消息和唤醒短消息，需要modem支持
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="cont"></param>
        public static void Ajax_tools_sendModemSms(string phone, string cont,ResponseMessage cb)
        {
            // Not tied to any car, so it uses the caller's callback instead of OnSendCmd, which
            // needs a car list tag.
            string param = "&phone=" + phone +
                           "&cont=" + Uri.EscapeDataString(cont ?? "");

            WebServClient.AsyncGetResponse("tools", "sendModemSms", param, null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// Reply shape for the list commands: a success flag, an error code and one int per car, in
        /// the order the ids were sent.
        /// </summary>
        public class GpsCtrlRsp
        {
            public bool success;
            public int error;
            public int[] result;
        }

        /// <summary>
        /// 对返回结果进行解析
        /// </summary>
        /// <param name="json"></param>
        public static void  OnSendCmd(string json,object obj)
        {
            // This handler is shared by all the gpsRemote list requests.
            GpsCtrlRsp obj1 = JsonConvert.DeserializeObject<GpsCtrlRsp>(json);

            String log = "";

            // On failure, error 2 logs a permission-error message and any other code logs a
            // generic send-error message; the method then returns before the per-car loop.
            if(!obj1.success){
                if(obj1.error == 2){
                    log = "权限错误";
                }else{
                    log = "指令发送错误";
                }

                FormMain.m_mainform.LogRsp(log);

                return;
            }

            // obj must be the List<Car> passed as tag, and result[i] is read for cList[i], so
            // reply order must match the order of the ids sent. For cars A and B with result
            // [1,2], A logs that the command was sent and is awaiting the terminal's reply, and B
            // logs that sending failed because the tracker is offline. Any other code logs an
            // unknown-error message.
            List<Car> cList = obj as List<Car>;

            for (int i = 0; i < cList.Count; i++)
            {
                int ret = obj1.result[i];

                if (ret == 1)
                {
                    log = "指令发送成功,正在等待终端应答";
                }
                else if (ret == 2)
                {
                    log = "指令发送失败!追踪器不在线.";
                }
                else
                {
                    log = "未知错误";
                }

                // Each log line starts with the car's MachineNO, so results from one batch can be
                // told apart.
                FormMain.m_mainform.LogRsp(cList[i].MachineNO + ":" + log);
            }             
        }

#endregion

#region Team管理功能
        /// <summary>
        /// Carries both teams from Ajax_team_moveTeam to OnRsp_MoveTeam, since the handler only
        /// gets the JSON and the tag.
        /// </summary>
        private class MoveTeamObject
        {
            public Team oteam;
            public Team dteam;
        }

        /// <summary>
        /// Reads the reply's success flag as a bool. On success it logs source-&gt;destination,
        /// asks the user to download the vehicle list again and mirrors the move with
        /// FormMain.user.moveTeam. On failure it only logs, so the local tree stays as it was.
        /// </summary>
        public static void OnRsp_MoveTeam(string json,object obj)
        {
            JObject joRet = JObject.Parse(json);

            MoveTeamObject movetoobj = obj as MoveTeamObject;

               if ((bool)joRet["success"])
            {
                FormMain.m_mainform.LogRsp("车队移动成功:" + movetoobj.oteam.TeamName +"->"+ movetoobj.dteam.TeamName +",请重新下载车辆列表");

                FormMain.user.moveTeam(movetoobj.oteam, movetoobj.dteam);
            }
            else
            {
                FormMain.m_mainform.LogRsp("车队移动失败:" + movetoobj.oteam.TeamName + "->" + movetoobj.dteam.TeamName );
            }
        }

         public static void Ajax_team_moveTeam(Team oteam,Team dteam)
        {
            // tid is the team being moved and dTid its new parent.
            String param = "&tid=" + oteam.TeamID + "&dTid=" + dteam.TeamID;


            MoveTeamObject obj = new MoveTeamObject();

            obj.oteam = oteam;
            obj.dteam = dteam;

            WebServClient.AsyncGetResponse("team", "moveTeam", param, null, HTTP_METHOD_POST, obj, OnRsp_MoveTeam);
        }

        /// <summary>
        /// Carries the moved cars and the target team to OnRsp_MoveCar.
        /// </summary>
        private class MoveCarObject
        {
            public List<Car> clist;
            public Team dteam;
        }

        /// <summary>
        /// On success each car is moved locally with FormMain.user.moveCar, and the log shows how
        /// many devices moved; on failure only the log line is written.
        /// </summary>
        public static void OnRsp_MoveCar(string json, object obj)
        {
            JObject joRet = JObject.Parse(json);

            MoveCarObject moveCarobj = obj as MoveCarObject;

            if ((bool)joRet["success"])
            {
                FormMain.m_mainform.LogRsp("GPS移动成功:" + moveCarobj.clist.Count + "台GPS->" + moveCarobj.dteam.TeamName + ",请重新下载车辆列表");

                foreach (Car c in moveCarobj.clist)
                {
                    FormMain.user.moveCar(c, moveCarobj.dteam);
                }
            }
            else
            {
                FormMain.m_mainform.LogRsp("GPS移动失败:" + moveCarobj.clist.Count + "台GPS->" + moveCarobj.dteam.TeamName);
            }
        }

        public static void Ajax_team_moveGps(List<Car> clist, Team dteam)
        {
            // All car ids go in one request together with the target team's tid.
            String param = "&id=" + RequestParam.getIds(clist) + "&tid=" + dteam.TeamID;

            MoveCarObject obj = new MoveCarObject();

            obj.clist = clist;
            obj.dteam = dteam;

            WebServClient.AsyncGetResponse("team", "moveGps", param, null, HTTP_METHOD_POST, obj, OnRsp_MoveCar);
        }

        /// <summary>
        /// 加载车队信息
        /// </summary>
        /// <param name="t"></param>
        public static void Ajax_team_getInfo(Team t,ResponseMessage cb)
        {
            String param = "&tid=" + t.TeamID;
            // Passes no tag, so the callback gets no Team back with the reply.
            WebServClient.AsyncGetResponse("team", "getInfo", param, null, HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// All sends psTeamAll, Pos sends lng and lat, and in Ajax_team_updateTeam any other value,
        /// Sync included, appends nothing after tid.
        /// </summary>
        public enum enumTeamInfoUpdate
        {
            All,
            Sync,
            Pos
        };

        /// <summary>
        /// Field names read from the Team by RequestParam.CreateParam for adding a team or fully
        /// updating one.
        /// </summary>
        private static string[] psTeamAll = new string[] {"teamName", "password", "teamLinkman",
            "teamTel", "teamAddress", "policy" };

        private static string[] psSync = new string[] { "Sync" };

        /// <summary>
        /// Only the team's position is sent when updating with Pos.
        /// </summary>
        private static string[] psPos = new string[] { "lng", "lat" };

        public static void Ajax_team_addTeam(Team t, enumTeamInfoUpdate ciu, ResponseMessage cb)
        {
            // The tid here is ParentTeamID, not TeamID: the new team is created under its parent,
            // and its own fields follow from psTeamAll.
            String param = "&tid=" + t.ParentTeamID;

            param += RequestParam.CreateParam(psTeamAll, t);

            WebServClient.AsyncGetResponse("team", "addTeam", param, null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// 修改当前子车队信息 (不含Listen UDP)
        /// </summary>
        /// <param name="t"></param>
        public static void Ajax_team_updateTeam(Team t, enumTeamInfoUpdate ciu, ResponseMessage cb)
        {
            String param = "&tid=" + t.TeamID;

            // Only All and Pos add fields, so a Sync update sends just the tid.
            if (ciu == enumTeamInfoUpdate.All)
            {
                param += RequestParam.CreateParam(psTeamAll, t);

            }
            else if (ciu == enumTeamInfoUpdate.Pos)
            {
                param += RequestParam.CreateParam(psPos, t);
            }
            // The team rides along as tag so the callback can refresh it.
            WebServClient.AsyncGetResponse("team", "updateTeam", param, null, HTTP_METHOD_POST, t, cb);
        }

        /// <summary>
        /// 删除子车队
        /// </summary>
        public static void Ajax_team_removeTeam(Team team, ResponseMessage cb)
        {
            String param = "&tid=" + team.TeamID;

            // The team is passed as tag, so the callback knows which child team was removed.
            WebServClient.AsyncGetResponse("team", "removeTeam", param, null, HTTP_METHOD_POST, team, cb);
        }

        public static void Ajax_team_setTeamSync(Team team, JObject jo, ResponseMessage cb)
        {   
            String param = "&tid=" + team.TeamID;

            // The team id goes in the query while jo is serialized into the request body and sent
            // with HTTP_METHOD_POSTJSON.
            WebServClient.AsyncGetResponse("team", "setTeamSync", param, JsonConvert.SerializeObject(jo), HTTP_METHOD_POSTJSON, team, cb);
        }
#endregion
         #region 区域管理
      

        /// <summary>
        /// One vertex of a team region, as it appears in the load reply.
        /// </summary>
        private class Point
        {
            public double lng;
            public double lat;
        }
        /// <summary>
        /// One team's region in the load reply: the team id and its vertices.
        /// </summary>
        private class HttpTeamRegion
        {
            public int teamid;

            public Point[] regionPoints;
        }

        private class LoadTeamsRegionRsp
        {
            public HttpTeamRegion[] result;
        }

        /// <summary>
        /// For each region in the reply, finds the team by id and replaces its m_Region with a new
        /// TeamRegion. Teams missing from the reply keep whatever region they already had.
        /// </summary>
        public static void OnRsp_LoadTeamsRegion(string json, object obj)
        {
            LoadTeamsRegionRsp rsp = JsonConvert.DeserializeObject<LoadTeamsRegionRsp>(json);
            
            foreach(HttpTeamRegion htr in rsp.result){
                Team team = FormMain.user.GetTeamByID(htr.teamid);
                List<DPoint> llList = new List<DPoint>();
                foreach(Point p in htr.regionPoints){
                    llList.Add(new DPoint(p.lng,p.lat));
                }

                // Each point of the reply becomes a DPoint in the order received, so the outline's
                // vertex order is kept.
                TeamRegion teamReg = new TeamRegion(team, llList);
                team.m_Region = teamReg;
            }
        }
        /// <summary>
        /// 装载所有车队Region
        /// http://ip:port/WebServ/ajax?action=region&request=loadTeamsRegion
        /// </summary>
        public static void Ajax_region_loadTeamsRegion()
        {
            // The request has no parameters, and the handler ignores obj, so no tag is passed.
            String param = "";
            WebServClient.AsyncGetResponse("region", "loadTeamsRegion", param, null, HTTP_METHOD_GET, null , OnRsp_LoadTeamsRegion);
        }

        /// <summary>
        /// Carries the team and the point list that was sent, so the handler can build the local
        /// region from exactly those points.
        /// </summary>
        private class AddTeamRegionObject
        {
            public Team m_t;
            public List<DPoint> m_region;
        }

        private class AddTeamRegionRsp
        {
            public int result;
        }

        public static void OnRsp_AddTeamRegion(string json, object obj)
        {
            // The region is only stored on the team after the server returns result 1, and it is
            // built from the points that were submitted, not from the reply.
            AddTeamRegionRsp rsp = JsonConvert.DeserializeObject<AddTeamRegionRsp>(json);
            AddTeamRegionObject ao = obj as AddTeamRegionObject;

            if (rsp.result == 1)
            {
                MyMessageBox.Show("车队区域增加成功");

                TeamRegion treg = new TeamRegion(ao.m_t, ao.m_region);

                ao.m_t.m_Region = treg;
            }
            else
            {
                MyMessageBox.Show("车队区域增加失败");
            }
        }

        /// <summary>
        /// 增加车队区域
        /// </summary>
        /// <param name="t"></param>
        /// <param name="region"></param>
        public static void Ajax_region_addTeamRegion(Team t,List<DPoint> region)
        {
            // Each vertex becomes "lng,lat" and vertices are joined with ";"; points (113.1,22.5)
            // and (113.2,22.6) become "&lls=113.1,22.5;113.2,22.6".
            string[] strs = new string[region.Count ];
            for (int i = 0; i < region.Count; i++) {
                strs[i] = region[i].lng + "," + region[i].lat;
            }

            String param = "&dTid=" + t.TeamID + "&lls=" + string.Join(";", strs);

            AddTeamRegionObject obj = new AddTeamRegionObject();
            obj.m_t = t;
            obj.m_region = region;

            WebServClient.AsyncGetResponse("region", "addTeamRegion", param, null, HTTP_METHOD_POST, obj , OnRsp_AddTeamRegion);
        }

        private class DelTeamRegionRsp
        {
            public int result;
        }
        public static void OnRsp_DelTeamRegion(string json, object obj)
        {
            // obj is the Team passed as tag by Ajax_region_delTeamRegion. Its m_Region is cleared
            // only when the server returns result 1; otherwise the local region stays.
            DelTeamRegionRsp rsp = JsonConvert.DeserializeObject<DelTeamRegionRsp>(json);
            Team t = obj as Team;

            if (rsp.result == 1)
            {
                MyMessageBox.Show("车队区域删除成功");

                t.m_Region = null;
            }
            else
            {
                MyMessageBox.Show("车队区域删除失败");
            }
        }
        /// <summary>
        /// 删除车队区域
        /// </summary>
        /// <param name="t"></param>
        public static void Ajax_region_delTeamRegion(Team t)
        {
            String param = "&dTid=" + t.TeamID ;

            
            // The team is the tag, because OnRsp_DelTeamRegion clears its region directly.
            WebServClient.AsyncGetResponse("region", "delTeamRegion", param, null, HTTP_METHOD_POST, t , OnRsp_DelTeamRegion);
        }
        #endregion

#region 业务管理

        /// <summary>
        /// 查询车队上级服务商帐户信息
        /// </summary>
        public static void Ajax_balance_getTeamServiceInfo(int utype,int uid,ResponseMessage cb)
        {
            // utype and uid are sent as ints to name the account being queried.
            String param =  "&utype=" + utype + "&uid=" + uid;

            WebServClient.AsyncGetResponse("balance", "getTeamServiceInfo", param, null, HTTP_METHOD_GET,null, cb);
        }
        
        /// <summary>
        /// 给服务商充值
        /// </summary>        
        public static void Ajax_balance_recharge(int utype, int uid, int capital,int recharget, ResponseMessage cb)
        {
            // All four values are ints and go into the query unchanged; sent as POST.
            String param =  "&utype=" + utype + "&uid=" + uid + "&capital=" + capital + "&recharget=" + recharget;

            WebServClient.AsyncGetResponse("balance", "recharge", param, null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// 读取Gps设备待续费信息
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="cb"></param>
        public static void Ajax_balance_getRenewalsWaiting(int cid, ResponseMessage cb)
        {
            // Queries one device's pending renewal by carid with a GET.
            String param = "&carid=" + cid;

            WebServClient.AsyncGetResponse("balance", "getRenewalsWaiting", param, null, HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// 铁塔续费
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="retype"></param>
        /// <param name="cb"></param>
        public static void Ajax_balance_renewals(int cid,int retype, ResponseMessage cb)
        {
            // retype is passed through as given, beside the device's carid.
            String param = "&carid=" + cid + "&retype=" + retype;

            WebServClient.AsyncGetResponse("balance", "renewals", param, null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// 取消续费
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="cb"></param>
        public static void Ajax_balance_cancelRenewals(int cid, ResponseMessage cb)
        {
            // Cancels by carid alone.
            String param = "&carid=" + cid ;

            WebServClient.AsyncGetResponse("balance", "cancelRenewals", param, null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// 加载待续费设备列表
        /// del carid =0
        /// </summary>
        public static void Ajax_balance_loadRenewalsWaiting(ResponseMessage cb)
        {
            // These list loads each send a fixed carid=0 rather than a real device id.
            String param = "&carid=0";
            
            WebServClient.AsyncGetResponse("balance", "loadRenewalsWaiting", param, null, HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// 加载历史续费信息
        /// del carid =0
        /// </summary>
        public static void Ajax_balance_loadRenewalsHistory(ResponseMessage cb)
        {
            String param = "&carid=0";

            WebServClient.AsyncGetResponse("balance", "loadRenewalsHistory", param, null,HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// 加载充值历史
        /// del carid =0
        /// </summary>
        public static void Ajax_balance_loadRechargeHistory(ResponseMessage cb)
        {
            String param = "&carid=0";

            WebServClient.AsyncGetResponse("balance", "loadRechargeHistory", param, null, HTTP_METHOD_GET, null, cb);
        }

        /// <summary>
        /// 加载充值历史
        /// </summary>
        public static void Ajax_balance_loadAllRechargeHistory(ResponseMessage cb)
        {
            String param = "&carid=0";

            WebServClient.AsyncGetResponse("balance", "loadAllRechargeHistory", param,null, HTTP_METHOD_GET, null, cb);
        }
#endregion

        #region 加载在线列表
        /// <summary>
        /// Load-onlines reply: result lists ids of online cars and run lists ids of moving cars.
        /// </summary>
        private class OnlineList
        {
            public int[] result;
            public int[] run;
        }

        /// <summary>
        /// obj must be the Team passed by Ajax_team_loadOnlines. A reply that deserializes to null
        /// changes nothing, not even the offline reset.
        /// </summary>
        public static void OnRsp_LoadOnlines(string json, object obj)
        {
            OnlineList objs = JsonConvert.DeserializeObject<OnlineList>(json);

            if (objs != null)
            {
                Team t = obj as Team;
                
                R_CheckOnline(objs.result, objs.run, t);
            }
        }

       /// <summary>
       /// Resets every car in t.cars to offline and stopped, then sets the flags from the id
       /// arrays. For t.cars {1,2,3}, cid [1,3] and runid [3]: car 1 is online, car 3 online and
       /// running, car 2 offline. When cid is empty the run ids are never read, so every car stays
       /// offline and stopped.
       /// </summary>
       public static void R_CheckOnline(int[] cid, int[] runid, Team t)
        {
            //把整个车队的GPS离线
            foreach (Car c in t.cars)
            {
                c.IsOnline = false;
                c.IsRun = false;
            }

            if (cid.Length != 0)
            {
                //在线的设置为在线
                for (int i = 0; i < cid.Length; i++)
                {
                    // The lookup goes through the user's whole carsTable, not only t.cars. Ids the
                    // user doesn't hold give null and are skipped.
                    Car c = (Car)FormMain.user.carsTable[cid[i]];

                    if (c != null)
                    {
                        c.IsOnline = true;
                    }
                }

                //行驶的设置为行驶状态
                if (runid != null)
                {
                    // Run ids are also looked up in the user's whole carsTable. A run id sets only
                    // IsRun; it does not set IsOnline by itself.
                    for (int i = 0; i < runid.Length; i++)
                    {
                        Car c = (Car)FormMain.user.carsTable[runid[i]];

                        if (c != null)
                        {
                            c.IsRun = true;
                        }
                    }
                }
            }

            //用户界面显示在线的车辆更新数量
            FormMain.m_mainform.carListView.SetOnlineState(t);
        }

        public static void Ajax_team_loadOnlines(Team team)
        {           
            string param = "&tid=" + team.TeamID;
            // The team is the tag that OnRsp_LoadOnlines needs in order to know which cars to
            // reset.
            WebServClient.AsyncGetResponse("team", "loadOnlines", param, null, HTTP_METHOD_GET, team, OnRsp_LoadOnlines);
        }
        #endregion

        #region 公司/部门搜索

        /// <summary>
        /// 公司/部门搜索
        /// </summary>
        public static void Ajax_team_search(string key, ResponseMessage cb)
        {
            // The search key is appended as passed; sent as POST with the caller's callback.
            String param = "&key=" + key;

            WebServClient.AsyncGetResponse("team", "search", param, null, HTTP_METHOD_POST, null, cb);
        }
#endregion

        #region 异步载入

        public static void Ajax_team_loadTeamIdList(ResponseMessage cb)
        {
            // Sends no parameters; the reply goes to the caller's callback with no tag.
            WebServClient.AsyncGetResponse("team", "loadTeamIdList", "", null, HTTP_METHOD_POST, null, cb);
        }

        public static void Ajax_team_loadTeamList(ResponseMessage cb)
        {
            WebServClient.AsyncGetResponse("team", "loadTeamList", "", null, HTTP_METHOD_POST, null, cb);
        }

        /// <summary>
        /// 加载某几个车队
        /// </summary>
        /// <param name="cb"></param>
        public static void Ajax_team_loadTeamList(List<int> teamIds, ResponseMessage cb,object list)
        {
            // The chosen team ids are joined by RequestParam.getIds, and the caller's list object
            // is the tag, so the callback can gather results into it.
            string param = "&tid=" + RequestParam.getIds(teamIds);

            WebServClient.AsyncGetResponse("team", "loadTeamList", param, null, HTTP_METHOD_POST, list, cb);
        }

        public static void Ajax_team_loadGpsList(string tids, ResponseMessage cb)
        {
                // tids is taken as an already-built id string and goes in unchanged; no tag is
                // passed.
                String param = "&tid=" + tids;

                WebServClient.AsyncGetResponse("team", "loadGpsList", param, null, HTTP_METHOD_POST, null, cb);            
        }

        public static void Ajax_team_loadGpsList(List<Team> teams, ResponseMessage cb)
        {
            // Here the ids come from RequestParam.getTids, and the team list is the tag.
            String param = "&tid=" + RequestParam.getTids(teams);

            WebServClient.AsyncGetResponse("team", "loadGpsList", param, null, HTTP_METHOD_POST, teams, cb);
        }
#endregion

#region 轨迹回放，首位置获取
        /// <summary>
        /// 用来刷新Gps
        /// </summary>
        /// <param name="clist"></param>
        /// <param name="cb"></param>
        public static void Ajax_message_getPosition(List<Car> clist,Car car, ResponseMessage cb)
        {
            // A null list is replaced by a one-car list, so the request and the callback's tag are
            // always a List<Car>, whichever overload style the caller used.
            if (clist == null)
            {
                clist = new List<Car>();
                clist.Add(car);
            }

            // fornew is always false here; every car's id is in one request.
            string param = "&fornew=false&id=" + RequestParam.getIds(clist);

            WebServClient.AsyncGetResponse("message", "getPosition", param, null, HTTP_METHOD_GET, clist, cb);
        }
#endregion

#region 公告
        /// <summary>
        /// 转发过来的通知公告
        /// </summary>
        private class TransJson
        {
            /// <summary>
            /// Shape of a forwarded notice: a command name and a phone number.
            /// </summary>
            public String cmd; public String phone;
        }


        /// <summary>
        /// Logs the content built from the forwarded JSON and then a fixed "new announcement
        /// received" line. Types other than 'A' are not parsed at all.
        /// </summary>
        public static void S_Trans(Char type, string json)
        {
            String Content = "";


            // Only type 'A' with cmd "CallIn" fills Content, as a timestamped incoming-call line.
            // For any other input Content stays empty, and an empty string is still logged.
            if (type == 'A')
            {
                TransJson obj = JsonConvert.DeserializeObject<TransJson>(json);

                if (obj.cmd != null && obj.cmd.Equals("CallIn"))
                {
                    Content = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]") + "来电：" + obj.phone;
                }

            }

            FormMain.m_mainform.Log(Content);
            // This line is logged after Content on every call, whatever the type.
            FormMain.m_mainform.Log("收到新公告信息");
        }
        #endregion

        #region Statistic
        /// <summary>
        /// 统计
        /// 返回JSON结构 
        /// total: 统计车的数量
        /// outOfLineTotal:超过8小时没定位的, 车
        /// overSpeedTotal :超速车辆
        /// cellidTotal :cellid==0,无网认车辆
        /// noWorkingTotal:工作时间超过30分，但是运动距离，小于10米
        /// locStatistic: 列表，行结果，详情看web上的JSP
        /// </summary>
        /// <param name="rangeType"></param>
        /// <param name="tid"></param>
        /// <param name="speed"></param>
        /// <param name="cb"></param>
        public static void Ajax_Statistic_All(string rangeType,int tid,int speed,string dt,ResponseMessage cb)
        {
            // All four values go in as given; rangeType "day", tid 7, speed 80 and dt "2020-01-01"
            // give "&timeType=day&tid=7&speed=80&date=2020-01-01".
            String param = "&timeType=" + rangeType + "&tid=" + tid + "&speed=" + speed + "&date=" + dt;

            WebServClient.AsyncGetResponse("Statistic", "All", param, null, HTTP_METHOD_GET, null, cb);
        }
#endregion

        #region 权限管理

        public static void Ajax_admin_getLoginHis(DateTime tStart, DateTime tEnd, String opUser, String remark, ResponseMessage cb)
        {
            // type is fixed at 3, and the start day is formatted with
            // WebServerThread.strStartTimeFormat.
            String param = "&type=3&startday=" + tStart.ToString(WebServerThread.strStartTimeFormat);

            WebServClient.AsyncGetResponse("admin", "getLoginHis", param, null, HTTP_METHOD_GET, null, cb);
        }
#endregion


        #region account


        /// <summary>
        /// Account shape from the load reply. Its fields start at 0 or an empty string, so a key
        /// missing from the reply leaves that default in place.
        /// </summary>
        public class AccountAjax
        {
            public int id = 0;
            public int type = 0;
            public string name = "";
            public string pw = "";
            public string tel = "";
            public string email = "";
            public string joinTime = "";
            public string teamStr = "";
            public string policyStr = "";
        }

        public static void OnAccount_load(string json,object tag)
        {
            // The account reply is a bare JSON array, not an object with a result field.
            Ajax.AccountAjax[] rsp = JsonConvert.DeserializeObject<Ajax.AccountAjax[]>(json);

            R_AccountList(rsp);
        }
        /// <summary>
        /// Replaces FormMain.user.accountList only when accounts is not null, converting each entry
        /// with Account.Parse. A null array keeps the old list and logs a failure line.
        /// </summary>
        public static void R_AccountList(AccountAjax[] accounts)
        {
            if(accounts != null){
                FormMain.user.accountList.Clear();
                foreach (AccountAjax x in accounts)
                {
                    Account a = Account.Parse(x);
                    FormMain.user.accountList.Add(a);
                }

                FormMain.m_mainform.LogRsp("更新账户列表成功");
            }else{
                FormMain.m_mainform.LogRsp("更新账户列表失败：");
            }
       }

        public static void Ajax_account_load()
        {
            string param = "";

            // No parameters; the fixed handler OnAccount_load refreshes the account list.
            WebServClient.AsyncGetResponse("account", "load", param, null, HTTP_METHOD_GET, null, OnAccount_load);
        }

        public static void Ajax_account_add(JObject jo)
        {
            // The account data travels as a JSON body with HTTP_METHOD_POSTJSON and an empty query
            // string.
            WebServClient.AsyncGetResponse("account", "add", "", JsonConvert.SerializeObject(jo), HTTP_METHOD_POSTJSON, null, OnAccount_add);
        }

        public  static void OnAccount_add(string json,object tag)
        {
            // The reply's success flag picks between a success and a failure message box; no local
            // list is changed.
            JObject joRet = JObject.Parse(json);

            if ((bool)joRet["success"])
            {
                MessageBox.Show("帐号添加成功");
            }
            else
            {
                MessageBox.Show("帐号添加失败");
            }
        }

        public static void Ajax_account_edit(JObject jo)
        {
            // Same JSON-body route as Ajax_account_add, with its own result handler.
            WebServClient.AsyncGetResponse("account", "edit", "", JsonConvert.SerializeObject(jo), HTTP_METHOD_POSTJSON, null, OnAccount_edit);
        }

        public static void OnAccount_edit(string json, object tag)
        {
            // Like OnAccount_add, it only reports the outcome and does not reload the account
            // list.
            JObject joRet = JObject.Parse(json);

            if ((bool)joRet["success"])
            {
                MessageBox.Show("帐号修改成功");
            }
            else
            {
                MessageBox.Show("帐号修改失败");
            }
        }

        public static void Ajax_account_del(int id)
        {
            // Deletes by account id in the query string, sent as POST.
            string param = "&id=" + id;

            WebServClient.AsyncGetResponse("account", "del", param, null, HTTP_METHOD_POST, null, OnAccount_del);
        }

        public static void OnAccount_del(string json, object tag)
        {
            // The success flag picks the message box text; the local account list is left
            // untouched.
            JObject joRet = JObject.Parse(json);

            if ((bool)joRet["success"])
            {
                MessageBox.Show("帐号删除成功");
            }
            else
            {
                MessageBox.Show("帐号删除失败");
            };
        }
    #endregion
    }
}
