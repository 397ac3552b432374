/*
 * Wraps the client's calls to the web server's .action endpoints and runs a background loop that
 * keeps the server session alive. The login callback sets the shared static m_Login flag. On the
 * first success it pulls the stolen and alarm lists and reads the password-hiding switch. The
 * worker thread wakes every 15 or 30 seconds to send a keep-alive or retry login. An empty reply
 * from most requests clears m_Login and starts a new login. Replies are JSON objects whose 'ret'
 * flag decides success and whose 'msg' gives the reason. Start must run first, since many requests
 * and UI messages go through the form it stores.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace RalroRa
{
     /**
 * 定时用于连接服务器，获取设备数据，刷新设备、告警列表
 */
    public partial class WebServerThread
    {
        /// <summary>
        /// Worker thread created by Start. ThreadHandle sets it back to null when its loop ends, so
        /// a later Start can create a new one.
        /// </summary>
        private System.Threading.Thread thread;
        /// <summary>
        /// Paces the worker loop: ThreadHandle waits on it with a timeout, and Stop signals it so
        /// that wait ends at once. Because it is an auto-reset event, a signal given while the
        /// worker is busy is kept and ends the next wait immediately.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Loop condition for ThreadHandle. Start sets it true before starting the thread and Stop
        /// clears it.
        /// </summary>
        private bool Active;

        /// <summary>
        /// Query time formats: the start keeps the minute and forces seconds to 00, and the end
        /// forces 59, so a range covers whole minutes. For example 10:15:42 to 10:20:07 is sent as
        /// 10:15:00 to 10:20:59.
        /// </summary>
        public static string strStartTimeFormat = "yyyy-MM-dd HH:mm:00";
        static string strEndTimeFormat = "yyyy-MM-dd HH:mm:59";

        //登录标志位， true代表登录正常
        public static bool m_Login = false;

        /// <summary>
        /// True while a login request is outstanding, and WebServer_ReLogin returns early while it
        /// is set. loginResult clears it when the reply arrives, and the catch in WebServer_ReLogin
        /// clears it if sending fails.
        /// </summary>
        static bool login_ing = false;

        /// <summary>
        /// Form passed to Start. It is the control for most asynchronous requests and the target of
        /// several UI messages, so it is null until Start has run.
        /// </summary>
        static FormMain m_FormMain = null;




        /// <summary>
        /// Initial login. It behaves exactly like a relogin, which does nothing if already logged
        /// in or if a login is pending.
        /// </summary>
        public static void WebServer_Login()
        {
            WebServer_ReLogin();
        }


        /// <summary>
        /// Sends the login form asynchronously and the result arrives in loginResult. It returns
        /// without sending when m_Login or login_ing is already set, or when FormMain.user is null;
        /// in that last case it clears login_ing again first.
        /// </summary>
        public static void WebServer_ReLogin()
        {
            try
            {
                // Cheap first check before the in-progress flag is claimed.
                if (m_Login || login_ing)
                    return;

                login_ing = true;

                // Checked again after login_ing is claimed. On this early exit the flag must be
                // released, or every later relogin would stop at the first check.
                if (FormMain.user == null || m_Login)
                {
                    login_ing = false;
                    return;
                }
                Dictionary<string, string> loginParam = new Dictionary<string, string>();
                loginParam.Add("type", FormMain.user.Type + "");
                loginParam.Add("name", FormMain.user.Name);
                loginParam.Add("password", FormMain.user.Pw);
                // Local offset from UTC in hours with two decimals: UTC+8 gives "8.00" and
                // UTC+5:30 gives "5.50".
                loginParam.Add("timeZone", (DateTime.Now - DateTime.UtcNow).TotalHours.ToString("f2"));
                loginParam.Add("lang", Config.StrLanguageNet);

                HttpRequest.AsyncHttpParam loginhtparam = new HttpRequest.AsyncHttpParam();
                loginhtparam.method = "POST";
                loginhtparam.url = Config.WebRoot + "/account!login.action";
                loginhtparam.bJson = false;
                loginhtparam.content = HttpRequest.EncodePostData(loginParam);
                // This request uses the static FormMain.m_mainform as its control rather than
                // m_FormMain.
                loginhtparam.control = FormMain.m_mainform;
                loginhtparam.onGetResult = loginResult;
                HttpRequest.clearCookie();
                HttpRequest.AsyncHttpWebRequest(loginhtparam);
            }
            catch (Exception ex)
            {
                // If building or sending the request throws, login_ing is released here so the
                // worker's next pass can try again.
                FormMain.logger.AddErr(ex, null);
                login_ing = false;
            }
        }

        /// <summary>
        /// Callback for the login request. A null or empty reply leaves m_Login as it was and only
        /// releases login_ing, so the worker retries on its next pass. On success, the per-session
        /// setup runs only when m_Login was still false. That setup fetches the stolen and alarm
        /// lists, refreshes the main view and reads the password-hiding switch. MSG_WEB_LOGIN is
        /// sent on every successful reply.
        /// </summary>
        private static void loginResult(Object obj, string result)
        {
            try
            {
                if (result == null)
                    return;

                if (result.Length == 0)
                    return;

                JObject loginJObj = JObject.Parse(result);
                // 'ret' is cast with (bool). A reply without it throws, and the catch leaves
                // m_Login false and logs the error.
                if ((bool)loginJObj["ret"])
                {
                    // Keeps the per-session setup from running again when a success reply arrives
                    // while already logged in.
                    if (!m_Login)
                    {
                        m_Login = true;
                        WebServer_GetStolenList();
                        WebServer_GetAlarmList();
                        FormMain.m_mainform.sendMessage(T_MSG.MSG_REFRESH_MILEMAIN, null, null);

                        // Type 0 users skip the switch query and never hide team passwords. Other
                        // users ask the server for switch 0 for their own type and id.
                        if (FormMain.user.Type != 0)
                        {
                            bool bOpen = false;
                            String strError;
                            // Synchronous POST made inside the login callback. On any failure the
                            // password-hiding flag stays off and the server's reason is logged.
                            if (WebServer_GetCommonSwitch(FormMain.user.Type, FormMain.user.Id, 0, out bOpen, out strError))
                            {
                                FormMain.user.bHideTeamPsw = bOpen;
                            }
                            else
                            {
                                FormMain.user.bHideTeamPsw = false;
                                FormMain.logger.AddErr(null, string.Format("获取隐藏车队开关失败,{0}", strError));
                            }
                        }
                        else
                        {
                            FormMain.user.bHideTeamPsw = false;
                        }
                        // Posted last, after bHideTeamPsw has its final value for this session.
                        FormMain.m_mainform.sendMessage(T_MSG.MSG_REFRESH_OVER_SERVER, (Int32)0, null);
                    }

                    // Goes through m_FormMain, which Start sets. If Start has not run, this throws
                    // and the catch below resets m_Login.
                    m_FormMain.sendMessage(T_MSG.MSG_WEB_LOGIN, null, null);
                }
                else
                {
                    // The server refused the credentials, and 'msg' carries its reason.
                    m_Login = false;
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_1") + ":" + loginJObj["msg"]);
                }

            }
            catch (Exception ex)
            {
                m_Login = false;
                FormMain.logger.AddErr(ex, FormStartup.lc.GetStringRes("str_tip_web_thr_2"));
            }
            finally
            {
                // Runs on every path, including the early returns for null or empty replies, so a
                // finished login attempt always frees the next one.
                login_ing = false;
            }
        }




        /**
         * 定时针脚刷新连接
         */
        public static void WebServer_SendPulse()
        {
            try
            {
                // A keep-alive is sent only while logged in. When logged out, the worker calls
                // handleNoLoginException instead.
                if (m_Login)
                {
                    HttpRequest.AsyncHttpParam pulseparam = new HttpRequest.AsyncHttpParam();
                    pulseparam.method = "GET";
                    pulseparam.url = Config.WebRoot + "/account!keepAlive.action";
                    pulseparam.control = FormMain.m_mainform;
                    pulseparam.onGetResult = pulseResult;

                    HttpRequest.AsyncHttpWebRequest(pulseparam);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// Callback for the keep-alive. A null reply is ignored, and an empty one means the session
        /// is gone and starts a relogin. Non-empty content is not examined.
        /// </summary>
        private static void pulseResult(Object obj, string result)
        {
            if (result == null)
                return;

            if (result.Length == 0)
            {
                handleNoLoginException();
                return;
            }
        }


        /// <summary>
        /// Shared response to an empty reply. It clears m_Login first so WebServer_ReLogin does not
        /// return early, then sends a new login unless one is already pending.
        /// </summary>
        public static void handleNoLoginException()
        {
            m_Login = false;
            WebServer_ReLogin();
        }


        /**
         * 删除设备
         * @param tempCar
         */
        public static void WebServer_DelCar(Car tempCar)
        {
            // Synchronous GET with the car id in the query. A null or empty reply returns without
            // a relogin. Exceptions from the request or from parsing propagate to the caller.
            string response = HttpRequest.SyncGetReqeust(Config.WebRoot + "/car!remove.action?id=" + tempCar.CarID);
            if (response == null)
                return;

            if (response.Length == 0)
                return;

            JObject responseJson = JObject.Parse(response);
            if ((bool)responseJson["ret"])
            {
                // The local removal uses the id parsed from the server's 'data', not
                // tempCar.CarID.
                Car tempcar = Car.jsonParse(responseJson["data"].ToObject<JsonCar>());
                FormMain.user.DelCar(tempcar.CarID);
            }
            else
            {
                FormMain.m_mainform.Log(StrConst.INFO_CAR_DEL_FAIL + responseJson["msg"]);
            }
        }

        /**
         * 修改设备信息
         * @param tempCar
         */
        public static void WebServer_ModifyCar(Car tempCar, OnGetResult onGetResult)
        {
            try
            {
                HttpRequest.AsyncHttpParam carHtPatam = new HttpRequest.AsyncHttpParam();
                carHtPatam.method = "POST";
                carHtPatam.url = Config.WebRoot + "/car!modifyNew.action";
                carHtPatam.bJson = false;
                // Form fields come from the car itself through getWebParamList.
                carHtPatam.content = HttpRequest.EncodePostData(tempCar.getWebParamList());
                carHtPatam.control = m_FormMain;
                // Adapts the caller's OnGetResult to HttpRequest's delegate type through its
                // Invoke method. A null onGetResult throws here, and the exception is only logged.
                carHtPatam.onGetResult = new HttpRequest.OnGetResult(onGetResult.Invoke);
                // The car is attached as objParam, which matches the first parameter of the
                // OnGetResult signature.
                carHtPatam.objParam = tempCar;
                HttpRequest.AsyncHttpWebRequest(carHtPatam);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /**
         * 添加设备
         * @param tempCar
         */
        public static void WebServer_AddCar(Car tempCar, OnGetResult onGetResult)
        {
            try
            {
                HttpRequest.AsyncHttpParam carHtPatam = new HttpRequest.AsyncHttpParam();
                carHtPatam.method = "POST";
                // Same request shape as WebServer_ModifyCar, sent to the add endpoint instead. The
                // outcome reaches only the caller's callback.
                carHtPatam.url = Config.WebRoot + "/car!addNew.action";
                carHtPatam.bJson = false;
                carHtPatam.content = HttpRequest.EncodePostData(tempCar.getWebParamList());
                carHtPatam.control = m_FormMain;
                carHtPatam.onGetResult = new HttpRequest.OnGetResult(onGetResult.Invoke);
                carHtPatam.objParam = tempCar;
                HttpRequest.AsyncHttpWebRequest(carHtPatam);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// 批量导出车辆功能
        /// </summary>
        /// <param name="team"></param>
        public static void WebServer_outputAllCar(Team team, int isRecursion)
        {
            try
            {
                // Downloads the export as raw bytes, with isRecursion placed into the query
                // unchanged. A null result is written to the main log. Otherwise the bytes go to
                // ExcelTool, named with the team name plus a localized suffix.
                byte[] aResult = HttpRequest.SyncGetFile(Config.WebRoot + "/carClient!getCarByTeamIdExport1.action?teamId=" + team.TeamID + "&recursion=" + isRecursion);
                if (aResult == null)
                {
                    FormMain.m_mainform.Log("批量导出车辆失败 " + team.TeamName);
                }
                else
                {
                    ExcelTool.ExportExcelWithContent(aResult, team.TeamName + FormStartup.lc.GetStringRes("str_xls_device"));
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /**
         * 批量添加车辆
         */
        public static void WebServer_BatAddCar(string[] machineNos, int teamid, OnGetResult onGetResult)
        {
            try
            {
                Dictionary<string, string> param = new Dictionary<string, string>();

                // Joins machine numbers with commas and drops the trailing one: ["A1","B2"] gives
                // "A1,B2", and an empty array gives an empty string. A null array throws and is
                // only logged.
                StringBuilder strIDs = new StringBuilder();
                foreach (String str in machineNos)
                {
                    strIDs.Append(str).Append(",");
                }
                if (strIDs.Length > 0)
                    strIDs.Remove(strIDs.Length - 1, 1);
                param.Add("machineNOs", strIDs.ToString());
                param.Add("teamId", teamid + "");

                HttpRequest.AsyncHttpParam carHtPatam = new HttpRequest.AsyncHttpParam();
                carHtPatam.method = "POST";
                carHtPatam.url = Config.WebRoot + "/carBatch!addBatch.action";
                carHtPatam.bJson = false;
                carHtPatam.content = HttpRequest.EncodePostData(param);
                carHtPatam.control = m_FormMain;
                carHtPatam.onGetResult = new HttpRequest.OnGetResult(onGetResult.Invoke);
                // The original array is attached as objParam alongside the request.
                carHtPatam.objParam = (object)machineNos;
                HttpRequest.AsyncHttpWebRequest(carHtPatam);

            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /**
         * 批量转移车辆
         */
        public static void WebServer_BatMoveCar(Dictionary<int, BatObj> moveDic, int teamid, OnGetResult onGetResult)
        {
            try
            {
                Dictionary<string, string> param = new Dictionary<string,string>();

                StringBuilder strIDs = new StringBuilder();
                // Only the dictionary's values are used, in its enumeration order, and the keys
                // are not sent. Values with carId 101 and 102 yield "101,102".
                foreach (BatObj bobj in moveDic.Values)
                {
                    strIDs.Append(bobj.carId.ToString()).Append(",");
                }
                if (strIDs.Length > 0)
                    strIDs.Remove(strIDs.Length - 1, 1);
                param.Add("carIds", strIDs.ToString());
                param.Add("teamId", teamid + "");

                HttpRequest.AsyncHttpParam carHtPatam = new HttpRequest.AsyncHttpParam();
                carHtPatam.method = "POST";
                carHtPatam.url = Config.WebRoot + "/carBatch!tranBatch.action";
                carHtPatam.bJson = false;
                carHtPatam.content = HttpRequest.EncodePostData(param);
                carHtPatam.control = m_FormMain;
                carHtPatam.onGetResult = new HttpRequest.OnGetResult(onGetResult.Invoke);
                // The whole dictionary, keys included, is attached as objParam.
                carHtPatam.objParam = moveDic;
                HttpRequest.AsyncHttpWebRequest(carHtPatam);

            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /**
        * 批量添加车辆
        */
        public static void WebServer_BatAddCar(BatAddObj addobj, int teamid, OnGetResult onGetResult)
        {
            try
            {
                // Sends the machine numbers GetCurrArray returns, using the same endpoint and
                // fields as the string-array overload. The BatAddObj itself is attached as
                // objParam.
                string[] machineNos = addobj.GetCurrArray();

                Dictionary<string, string> param = new Dictionary<string, string>();

                StringBuilder strIDs = new StringBuilder();
                foreach (String str in machineNos)
                {
                    strIDs.Append(str).Append(",");
                }
                if (strIDs.Length > 0)
                    strIDs.Remove(strIDs.Length - 1, 1);
                param.Add("machineNOs", strIDs.ToString());
                param.Add("teamId", teamid + "");

                HttpRequest.AsyncHttpParam carHtPatam = new HttpRequest.AsyncHttpParam();
                carHtPatam.method = "POST";
                carHtPatam.url = Config.WebRoot + "/carBatch!addBatch.action";
                carHtPatam.bJson = false;
                carHtPatam.content = HttpRequest.EncodePostData(param);
                carHtPatam.control = m_FormMain;
                carHtPatam.onGetResult = new HttpRequest.OnGetResult(onGetResult.Invoke);
                carHtPatam.objParam = (object)addobj;
                HttpRequest.AsyncHttpWebRequest(carHtPatam);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /**
        * 批量转移车辆
        */
        public static void WebServer_BatMoveCar(BatMoveObj moveobj, int teamid, OnGetResult onGetResult)
        {
            try
            {
                Dictionary<string, string> param = new Dictionary<string, string>();

                // Car ids come from GetCurrArray. Otherwise the request matches the dictionary
                // overload of WebServer_BatMoveCar.
                int[] carIds = moveobj.GetCurrArray();

                StringBuilder strIDs = new StringBuilder();
                foreach (int carId in carIds)
                {
                    strIDs.Append(carId.ToString()).Append(",");
                }
                if (strIDs.Length > 0)
                    strIDs.Remove(strIDs.Length - 1, 1);
                param.Add("carIds", strIDs.ToString());
                param.Add("teamId", teamid + "");

                HttpRequest.AsyncHttpParam carHtPatam = new HttpRequest.AsyncHttpParam();
                carHtPatam.method = "POST";
                carHtPatam.url = Config.WebRoot + "/carBatch!tranBatch.action";
                carHtPatam.bJson = false;
                carHtPatam.content = HttpRequest.EncodePostData(param);
                carHtPatam.control = m_FormMain;
                carHtPatam.onGetResult = new HttpRequest.OnGetResult(onGetResult.Invoke);
                carHtPatam.objParam = (object)moveobj;
                HttpRequest.AsyncHttpWebRequest(carHtPatam);

            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /**
         * 用于通过设备ID和起始时间 获取位置信息
         * @param car车辆对象
         * @param tStart起始时间
         * @param tEnd结束时间
         * @return
         */
        public static List<Position> WebServer_GetHis(Car car, DateTime tStart, DateTime tEnd, int mapType)
        {
            // Synchronous query whose range is converted from local time with Pub.localToBj. It
            // returns null for a network failure, an empty reply (after starting a relogin), a
            // 'ret' of false or an exception. Otherwise it returns the parsed positions, which may
            // be empty, and entries that Position.ParseJson turns into null are skipped.
            List<Position> HisPositionList = new List<Position>();

            try
            {
                string start = Pub.localToBj(tStart).ToString(strStartTimeFormat);
                string end = Pub.localToBj(tEnd).ToString(strEndTimeFormat);
                // mapType goes to the server unchanged.
                string response = HttpRequest.SyncGetReqeust(Config.WebRoot + "/history!findHistory.action?&carId=" + car.CarID + "&startTime=" + start + "&endTime=" + end + "&mapType=" + mapType);
                if (response == null)
                    return null;

                // An empty body is treated as a lost session, here and throughout the class: start
                // a relogin and report no data.
                if (response.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject historyJObj = JObject.Parse(response);
                if ((bool)historyJObj["ret"])
                {
                    foreach (JToken historyJToken in (JArray)historyJObj["data"])
                    {
                        Position p = Position.ParseJson(historyJToken.ToObject<JsonPosition>());
                        if (p != null)
                            HisPositionList.Add(p);
                    }
                    return HisPositionList;
                }
                return null;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }




        /// <summary>
        /// 查看机编版本号
        /// </summary>
        /// <param name="swv"></param>
        /// <returns></returns>
        public static JsonSW[] WebServer_GetMachineNO(String swv)
        {
            try
            {
                // Returns an array sized to the 'data' list with one JsonSW per entry, or null on
                // any failure. A server refusal is logged with its 'msg'.
                string result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/car!getCarsBySoftwareVersionNew.action?version=" + swv);
                if (result == null)
                    return null;
                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject retJson = JObject.Parse(result);
                if ((bool)retJson["ret"])
                {
                    JArray jArr = (JArray)retJson["data"];
                    // Every slot is filled in order, so the array length always equals the
                    // server's count, and entries that deserialize to null stay in place.
                    JsonSW[] resArr = new JsonSW[jArr.Count];
                    int index = 0;
                    foreach (JToken carToken in jArr)
                    {
                        JsonSW sw = carToken.ToObject<JsonSW>();
                        resArr[index++] = sw;
                    }
                    return resArr;
                }
                else
                {
                    string msg = (string)retJson["msg"];
                    FormMain.logger.AddErr(null, "查询版本号失败,原因:" + msg);
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }

        /// <summary>
        /// 通过设备ID搜索附近的车辆
        /// </summary>
        /// <param name="carid"></param>
        /// <param name="radius"></param>
        public static int[] WebServer_SearchArround(int carid, int radius, ref double lng, ref double lat)
        {
            try
            {
                // This endpoint reports success in 'res' and puts coordinates and ids in top-level
                // 'lng', 'lat' and 'carIds' rather than a 'data' object. lng and lat are written
                // only on success, and on every other path the caller's values are left as they
                // were.
                string result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/car!getNearCars.action?carId=" + carid + "&radius=" + radius);
                if (result == null)
                    return null;
                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject retJson = JObject.Parse(result);
                if ((bool)retJson["res"])
                {

                    lng = (double)retJson["lng"];
                    lat = (double)retJson["lat"];

                    JArray jArr = (JArray)retJson["carIds"];
                    int[] iArr = new int[jArr.Count];
                    for (int i = 0; i < jArr.Count; i++)
                    {
                        // Each id is cast with (int). A non-integer entry throws, and the whole
                        // search then returns null.
                        iArr[i] = (int)jArr[i];
                    }
                    return iArr;
                }
                else
                {
                    string msg = (string)retJson["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_3") + ":" + msg);
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }


        /**
         * 获得车辆某时段出入区域信息列表
         * @return
         */
        public static List<CheckInCheckOut> WebServer_CarHisRegionSearchAction(int carId, DateTime tStart, DateTime tEnd, String sRegion)
        {
            try
            {
                // Same minute-aligned Beijing-time range as WebServer_GetHis, sent as sTime and
                // eTime.
                String start = Pub.localToBj(tStart).ToString(strStartTimeFormat);
                String end = Pub.localToBj(tEnd).ToString(strEndTimeFormat);
                String result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/history!getInOutAreaList.action?carId=" + carId
                                    + "&sTime=" + start + "&eTime=" + end + "&region=" + sRegion);
                if (result == null)
                    return null;
                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                // Looked up once before parsing. Every returned record points to this same Car,
                // which is null when GetCarByID finds nothing.
                Car car = FormMain.user.GetCarByID(carId, false);
                JObject retJson = JObject.Parse(result);
                if ((bool)retJson["ret"])
                {
                    List<CheckInCheckOut> retList = new List<CheckInCheckOut>();
                    foreach (JToken retToken in (JArray)retJson["data"])
                    {
                        CheckInCheckOut area = CheckInCheckOut.ParseJson(retToken.ToObject<JsonInOut>());
                        area.Car = car;
                        retList.Add(area);
                    }
                    return retList;
                }
                else
                {
                    string msg = (string)retJson["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_3") + ":" + msg);
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }


        /**
         * 获得操作记录
         * @return
         */
        public static List<JsonOrder> WebServer_GetOrderHis(DateTime tStart, DateTime tEnd, String opUser, String carNO, String remark)
        {
            try
            {
                String start = Pub.localToBj(tStart).ToString(strStartTimeFormat);
                String end = Pub.localToBj(tEnd).ToString(strEndTimeFormat);
                // Text filters are escaped with Uri.EscapeDataString. A null carNO, remark or
                // opUser throws there, and the method returns null after logging.
                String result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/order!getOrderList.action?carNO=" + Uri.EscapeDataString(carNO)
                                    + "&remark=" + Uri.EscapeDataString(remark) + "&opUser=" + Uri.EscapeDataString(opUser)
                                    + "&sTime=" + start + "&eTime=" + end);
                if (result == null)
                    return null;
                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject retJson = JObject.Parse(result);
                if ((bool)retJson["ret"])
                {
                    List<JsonOrder> retList = new List<JsonOrder>();
                    foreach (JToken retToken in (JArray)retJson["data"])
                    {
                        JsonOrder order = retToken.ToObject<JsonOrder>();
                        // Server times are converted from Beijing time to local time and
                        // reformatted, and null or empty values are left untouched. A value
                        // DateTime.Parse rejects throws and ends the whole query with null.
                        if (order.sendTime != null && "" != order.sendTime)
                            order.sendTime = Pub.bjToLocal(DateTime.Parse(order.sendTime)).ToString(Pub.strDateTimeFormat);
                        retList.Add(order);
                    }
                    return retList;
                }
                else
                {
                    string msg = (string)retJson["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_3") + ":" + msg);
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }


        /**
         * 获得操作记录
         * @return
         */
        public static List<JsonOperator> WebServer_GetOperationHis(DateTime tStart, DateTime tEnd, String opUser, String remark)
        {
            try
            {
                String start = Pub.localToBj(tStart).ToString(strStartTimeFormat);
                String end = Pub.localToBj(tEnd).ToString(strEndTimeFormat);
                // Like WebServer_GetOrderHis without the car filter. opDate gets the same
                // Beijing-to-local conversion.
                String result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/operation!getOperationList.action?&remark=" + Uri.EscapeDataString(remark)
                                    + "&opUser=" + Uri.EscapeDataString(opUser)
                                    + "&sTime=" + start + "&eTime=" + end);
                if (result == null)
                    return null;
                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject retJson = JObject.Parse(result);
                if ((bool)retJson["ret"])
                {
                    List<JsonOperator> retList = new List<JsonOperator>();
                    foreach (JToken retToken in (JArray)retJson["data"])
                    {
                        JsonOperator op = retToken.ToObject<JsonOperator>();
                        if (op.opDate != null && "" != op.opDate)
                            op.opDate = Pub.bjToLocal(DateTime.Parse(op.opDate)).ToString(Pub.strDateTimeFormat);
                        retList.Add(op);
                    }
                    return retList;
                }
                else
                {
                    string msg = (string)retJson["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_4") + ":" + msg);
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }


        /**
         * 通过设备ID获取最新的位置
         * @param carIds设备ID列表
         * @return
         */
        public static List<Position> WebServer_GetLastPos(int[] carIds)
        {
            try
            {

                StringBuilder strbuid = new StringBuilder();
                for (int i = 0; i < carIds.Length; i++)
                {
                    // A comma goes before every id except the first, so [3, 7, 9] gives "3,7,9"
                    // and an empty array gives an empty carId.
                    if (i != 0) strbuid.Append(',');
                    strbuid.Append(carIds[i]);
                }

                String response = HttpRequest.SyncGetReqeust(Config.WebRoot + "/car!getPositionByID.action?&carId=" + strbuid.ToString());
                if (response == null)
                    return null;
                if (response.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject historyJObj = JObject.Parse(response);
                if ((bool)historyJObj["ret"])
                {
                    JArray jArr = (JArray)historyJObj["data"];

                    List<Position> HisPositionList = new List<Position>();
                    foreach (JToken historyJToken in jArr)
                    {
                        Position p = Position.ParseJson(historyJToken.ToObject<JsonPosition>());
                        if (p != null)
                            HisPositionList.Add(p);
                    }
                    return HisPositionList;
                }
                return null;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }


        public static List<JsonServer> WebServer_GetMoveServer()
        {
            // Unlike most lookups here, this returns an empty list rather than null on any
            // failure, and an empty reply does not start a relogin.
            List<JsonServer> servers = new List<JsonServer>();
            try
            {

                String response = HttpRequest.SyncGetReqeust(Config.WebRoot + "/carOtherServer!getAllOtherServer.action");
                if (response == null)
                    return servers;
                if (response.Length == 0)
                    return servers;

                JObject applyJObj = JObject.Parse(response);
                if ((bool)applyJObj["ret"])
                {
                    foreach (JToken jToken in (JArray)applyJObj["data"])
                    {
                        JsonServer server = jToken.ToObject<JsonServer>();
                        if (server != null)
                            servers.Add(server);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
            // Sorted by name with the default string comparison. The sort sits outside the try, so
            // it also runs on the empty list after a failure.
            servers.Sort(delegate(JsonServer x, JsonServer y)
                {
                    return x.name.CompareTo(y.name);
                });
            return servers;
        }

        public static bool WebServer_MoveToServer(List<String> mnos, int serverId, out string desc)
        {
            // desc explains only transport and session failures. When the server answers 'ret'
            // false, or parsing throws, the method returns false with desc still empty. For
            // example ["M1","M2"] and server 4 produce machineNos=M1,M2&domain=4.
            desc = string.Empty;
            try
            {
                StringBuilder strbuid = new StringBuilder(Config.WebRoot);
                strbuid.Append("/carOtherServer!transferCar.action?machineNos=");

                foreach (String mno in mnos)
                    strbuid.Append(mno).Append(",");
                if(mnos.Count>0)
                    strbuid.Remove(strbuid.Length-1, 1);
                strbuid.Append("&domain=").Append(serverId);

                String response = HttpRequest.SyncGetReqeust(strbuid.ToString());
                if (response == null)
                {
                    desc = "网络连接失败";
                    return false;
                }
                if (response.Length == 0)
                {
                    desc = "未登录";
                    return false;
                }

                JObject applyJObj = JObject.Parse(response);
                return (bool)applyJObj["ret"];
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// 通过车队查看相应的车辆状态统计
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        public static Hashtable WebServer_GetCarsStatByTeamid(int teamId)
        {
            // The body is a bare JSON array of integer rows, not the usual object with 'ret'. Each
            // row is read as car id, status and a third value. Only rows for cars the local user
            // knows are kept, mapped id to status: [[12,1,0],[99,2,1]] with only car 12 known
            // gives {12: 1}. Every failure returns the table as filled so far, never null.
            Hashtable retHash = new Hashtable();
            try
            {
                string json = HttpRequest.SyncGetReqeust(Config.WebRoot + "/online!statOnline.action?teamId=" + teamId);
                if (json == null)
                    return retHash;

                if (json.Length == 0)
                {
                    handleNoLoginException();
                    return retHash;
                }

                // Deserialized straight into int[][]. A body in any other shape throws and returns
                // the empty table.
                int[][] retArray = JsonConvert.DeserializeObject<Int32[][]>(json);
                if (retArray != null)
                {
                    for (int i = 0; i < retArray.Length; i++)
                    {
                        // A row shorter than three numbers throws and stops the loop. Rows added
                        // before it are still returned.
                        int carid = retArray[i][0];
                        int status = retArray[i][1];
                        int logsta = retArray[i][2];
                        Car car = FormMain.user.GetCarByID(carid, false);
                        if (car != null)
                        {
                            // Hashtable.Add throws on a repeated car id, which also ends the loop
                            // with the rows gathered so far.
                            retHash.Add(retArray[i][0], retArray[i][1]);
                        }
                    }
                }
                return retHash;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return retHash;
            }
        }


        /// <summary>
        /// Asynchronous request whose reply goes to alarmResult. mapType is fixed at 0.
        /// </summary>
        public static void WebServer_GetAlarmList()
        {
            try
            {
                HttpRequest.AsyncHttpParam alarmListHtParam = new HttpRequest.AsyncHttpParam();
                alarmListHtParam.method = "GET";
                alarmListHtParam.url = Config.WebRoot + "/car!getHistoryAlarmListNew.action?mapType=0";
                alarmListHtParam.control = m_FormMain;
                alarmListHtParam.onGetResult = alarmResult;

                HttpRequest.AsyncHttpWebRequest(alarmListHtParam);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /// <summary>
        /// Parses each alarm as a Position and drops nulls. It posts MSG_ADD_ALARM with the list
        /// only when at least one entry survived, and nothing is posted for an empty list or a
        /// failure.
        /// </summary>
        private static void alarmResult(Object obj, string result)
        {
            try
            {
                if (result == null)
                    return;

                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return;
                }

                JObject alarmListJOj = JObject.Parse(result);
                if ((bool)alarmListJOj["ret"])
                {
                    List<Position> tpl = new List<Position>();
                    foreach (JToken alarmToken in (JArray)alarmListJOj["data"])
                    {
                        Position temp = Position.ParseJson(alarmToken.ToObject<JsonPosition>());
                        if (temp != null)
                            tpl.Add(temp);
                    }
                    if (tpl.Count > 0)
                        m_FormMain.sendMessage(T_MSG.MSG_ADD_ALARM, tpl, null);
                }
                else
                {
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_6") + ":" + alarmListJOj["msg"]);
                }


            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /// <summary>
        /// Sends all car ids in one POST field named carId as a comma list, so [4,8] gives "4,8".
        /// Returns true only when the server answers 'ret' true, and an empty reply also starts a
        /// relogin.
        /// </summary>
        public static bool WebServer_DelAlarm(List<Int32> carids)
        {
            try
            {
                StringBuilder strListString = new StringBuilder();
                foreach (Int32 id in carids)
                    strListString.Append(id).Append(",");
                if (strListString.Length > 0)
                    strListString.Remove(strListString.Length - 1, 1);
                Dictionary<string, string> deAlarmParam = new Dictionary<string, string>();
                deAlarmParam.Add("carId", strListString.ToString());
                String delAlarmUrl = Config.WebRoot + "/car!unChainAlarmByID.action";
                String delAlarmData = HttpRequest.EncodePostData(deAlarmParam);
                String delAlarmResponse = HttpRequest.SyncPostReqeust(delAlarmUrl, delAlarmData);
                if (delAlarmResponse == null)
                    return false;

                if (delAlarmResponse.Length == 0)
                {
                    handleNoLoginException();
                    return false;
                }

                JObject delAlarmJObj = JObject.Parse(delAlarmResponse);
                if ((bool)delAlarmJObj["ret"])
                {
                    return true;
                }
                else
                {
                    string error = (string)delAlarmJObj["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_7") + ":" + error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }


        public static void WebServer_GetStolenList()
        {
            try
            {
                HttpRequest.AsyncHttpParam AlarmListHtParam = new HttpRequest.AsyncHttpParam();
                AlarmListHtParam.method = "GET";
                AlarmListHtParam.url = Config.WebRoot + "/stolen!getStolenListNew.action";
                AlarmListHtParam.control = m_FormMain;
                AlarmListHtParam.onGetResult = stolenResult;

                HttpRequest.AsyncHttpWebRequest(AlarmListHtParam);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /// <summary>
        /// A null reply re-issues the stolen-list request at once, and an empty reply starts a
        /// relogin. On success, the shared FormMain.stolenList is cleared and refilled before
        /// MSG_STOLEN_LIST is posted.
        /// </summary>
        private static void stolenResult(Object obj, string result)
        {
            try
            {
                if (result == null)
                {
                    WebServer_GetStolenList();
                    return;
                }

                if (result.Length == 0)
                {
                    handleNoLoginException();
                    return;
                }

                JObject stolenListJOj = JObject.Parse(result);
                if ((bool)stolenListJOj["ret"])
                {
                    // Cleared only after 'ret' is true, so a refused request keeps the previous
                    // list.
                    FormMain.stolenList.Clear();
                    foreach (JToken stolenToken in (JArray)stolenListJOj["data"])
                    {
                        StolenInfo temp = StolenInfo.ParseJson(stolenToken.ToObject<JsonStolen>());
                        if (temp != null)
                            FormMain.stolenList.Add(temp);
                    }
                    m_FormMain.sendMessage(T_MSG.MSG_STOLEN_LIST, null, null);
                }
                else
                {
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_6") + ":" + stolenListJOj["msg"]);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }


        /// <summary>
        /// stolenTime is text read with DateTime.Parse and reformatted in Beijing time. Text it
        /// cannot parse throws, and the method returns false after logging. An empty reply starts a
        /// relogin.
        /// </summary>
        public static bool WebServer_AddStolen(int carid, string stolenTime, string receiveMan, string handleMan, string description)
        {
            try
            {
                Dictionary<string, string> addStolenParam = new Dictionary<string, string>();
                addStolenParam.Add("carId", carid + "");
                addStolenParam.Add("stolenTime", Pub.localToBj(DateTime.Parse(stolenTime)).ToString(Pub.strDateTimeFormat));
                addStolenParam.Add("receiveMan", receiveMan);
                addStolenParam.Add("handleMan", handleMan);
                addStolenParam.Add("description", description);

                String addStolenUrl = Config.WebRoot + "/stolen!addOrUpdate.action";
                String addStolenData = HttpRequest.EncodePostData(addStolenParam);
                String addStolenResponse = HttpRequest.SyncPostReqeust(addStolenUrl, addStolenData);
                if (addStolenResponse == null)
                    return false;

                if (addStolenResponse.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject addStolenJObj = JObject.Parse(addStolenResponse);
                if ((bool)addStolenJObj["ret"])
                {
                    return true;
                }
                else
                {
                    string error = (string)addStolenJObj["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_8") + ":" + error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }


        /// <summary>
        /// Counterpart of WebServer_AddStolen with resultTime parsed and converted the same way.
        /// Every failure returns false, and server refusals are logged with 'msg'.
        /// </summary>
        public static bool WebServer_DelStolen(int carid, string resultTime, string resultMan, string resultRemark)
        {
            try
            {
                Dictionary<string, string> delStolenParam = new Dictionary<string, string>();
                delStolenParam.Add("carId", carid + "");
                delStolenParam.Add("resultTime", Pub.localToBj(DateTime.Parse(resultTime)).ToString(Pub.strDateTimeFormat));
                delStolenParam.Add("resultMan", resultMan);
                delStolenParam.Add("resultRemark", resultRemark);

                String delStolenUrl = Config.WebRoot + "/stolen!remove.action";
                String delStolenData = HttpRequest.EncodePostData(delStolenParam);
                String delStolenResponse = HttpRequest.SyncPostReqeust(delStolenUrl, delStolenData);
                if (delStolenResponse == null)
                    return false;

                if (delStolenResponse.Length == 0)
                {
                    handleNoLoginException();
                    return false;
                }

                JObject delStolenJOj = JObject.Parse(delStolenResponse);
                if ((bool)delStolenJOj["ret"])
                {
                    return true;
                }
                else
                {
                    string error = (string)delStolenJOj["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_8") + ":" + error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }


        /// <summary>
        /// dataType is sent in the query and also attached as objParam. The reply is handled
        /// asynchronously by overServerResult.
        /// </summary>
        public static void WebServer_GetOverServerList(int dataType)
        {
            try
            {
                HttpRequest.AsyncHttpParam overServerHtParam = new HttpRequest.AsyncHttpParam();
                overServerHtParam.method = "GET";
                overServerHtParam.url = Config.WebRoot + "/car!getServiceOverList.action?datatype=" + dataType;
                overServerHtParam.control = m_FormMain;
                overServerHtParam.objParam = dataType;
                overServerHtParam.onGetResult = overServerResult;

                HttpRequest.AsyncHttpWebRequest(overServerHtParam);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// Shows a modal MessageBox for either server answer, so the caller waits until the user
        /// closes it. Transport failures, empty replies and exceptions return false without a box.
        /// </summary>
        public static bool WebServer_AddFactory(JsonFactory factory)
        {
            try
            {
                Dictionary<string, string> addFactoryParam = new Dictionary<string, string>();
                addFactoryParam.Add("ident", factory.ident);//厂商标识
                addFactoryParam.Add("factoryName", factory.factoryName);//厂商名称
                addFactoryParam.Add("password", factory.password);//密码
                addFactoryParam.Add("linkman", factory.linkman);//联系人
                addFactoryParam.Add("address", factory.address);//地址
                addFactoryParam.Add("tel", factory.tel);//电话
                addFactoryParam.Add("email", factory.email);//邮箱
                // joinTime is the current time converted to Beijing time, with seconds.
                addFactoryParam.Add("joinTime", Pub.localToBj(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"));//加入日期

                String addFactoryRes = HttpRequest.SyncPostReqeust(Config.WebRoot + "/factory!add.action", HttpRequest.EncodePostData(addFactoryParam));
                if (addFactoryRes == null)
                {
                    return false;
                }

                if (addFactoryRes.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject addFactoryJObj = JObject.Parse(addFactoryRes);
                if ((bool)addFactoryJObj["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_9"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                    return true;
                }
                else
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_10") + ":" + (string)addFactoryJObj["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        public static bool WebServer_EditFactory(JsonFactory factory)
        {
            try
            {
                // Same fields as WebServer_AddFactory plus factoryId. joinTime is again set to the
                // current Beijing time rather than taken from factory.
                Dictionary<string, string> editFactoryParam = new Dictionary<string, string>();
                editFactoryParam.Add("factoryId", factory.factoryId + "");//厂商ID
                editFactoryParam.Add("ident", factory.ident);//厂商标识
                editFactoryParam.Add("factoryName", factory.factoryName);//厂商名称
                editFactoryParam.Add("password", factory.password);//密码
                editFactoryParam.Add("linkman", factory.linkman);//联系人
                editFactoryParam.Add("address", factory.address);//地址
                editFactoryParam.Add("tel", factory.tel);//电话
                editFactoryParam.Add("email", factory.email);//邮箱
                editFactoryParam.Add("joinTime", Pub.localToBj(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss"));//加入日期

                String editFactoryRes = HttpRequest.SyncPostReqeust(Config.WebRoot + "/factory!edit.action", HttpRequest.EncodePostData(editFactoryParam));
                if (editFactoryRes == null)
                {
                    return false;
                }

                if (editFactoryRes.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject editFactoryJObj = JObject.Parse(editFactoryRes);
                if ((bool)editFactoryJObj["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_11"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                    return true;
                }
                else
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_12") + ":" + (string)editFactoryJObj["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        public static bool WebServer_DelFactory(int factoryId)
        {
            try
            {
                // Deletes by id through a GET. Message boxes and return values follow
                // WebServer_AddFactory.
                String delFactoryRes = HttpRequest.SyncGetReqeust(Config.WebRoot + "/factory!del.action?factoryId=" + factoryId);
                if (delFactoryRes == null)
                {
                    return false;
                }

                if (delFactoryRes.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject delFactoryJObj = JObject.Parse(delFactoryRes);
                if ((bool)delFactoryJObj["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_13"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                    return true;
                }
                else
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_14") + ":" + (string)delFactoryJObj["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        public static bool WebServer_AddGeo(JsonGeo geo, int mapType)
        {
            try
            {
                // Every field comes from geo, with numeric fields turned into text by appending
                // "". Message boxes reuse the same success and failure strings as the factory
                // methods.
                Dictionary<string, string> addGeoParam = new Dictionary<string, string>();
                addGeoParam.Add("geoType", geo.geoType + "");
                addGeoParam.Add("geoName", geo.geoName);
                addGeoParam.Add("deviant", geo.deviant + "");//纠偏类型
                addGeoParam.Add("inWarn", geo.inWarn + "");
                addGeoParam.Add("outWarn", geo.outWarn + "");
                // points and extAttr are passed as the strings geo already holds.
                addGeoParam.Add("points", geo.points);
                addGeoParam.Add("extAttr", geo.extAttr);
                addGeoParam.Add("ownerType", geo.ownerType + "");
                addGeoParam.Add("ownerId", geo.ownerId + "");

                String addGeoRes = HttpRequest.SyncPostReqeust(Config.WebRoot + "/geo!add.action", HttpRequest.EncodePostData(addGeoParam));
                if (addGeoRes == null)
                {
                    return false;
                }

                if (addGeoRes.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject addGeoJObj = JObject.Parse(addGeoRes);
                if ((bool)addGeoJObj["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_9"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                    return true;
                }
                else
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_10") + ":" + (string)addGeoJObj["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        public static bool WebServer_EditGeo(JsonGeo geo, int mapType)
        {
            try
            {
                // Same fields as WebServer_AddGeo plus geoId, which identifies the record to
                // change.
                Dictionary<string, string> editGeoParam = new Dictionary<string, string>();
                editGeoParam.Add("geoId", geo.geoId + "");
                editGeoParam.Add("geoType", geo.geoType + "");
                editGeoParam.Add("geoName", geo.geoName);
                editGeoParam.Add("deviant", geo.deviant + "");//纠偏类型
                editGeoParam.Add("inWarn", geo.inWarn + "");
                editGeoParam.Add("outWarn", geo.outWarn + "");
                editGeoParam.Add("points", geo.points);
                editGeoParam.Add("extAttr", geo.extAttr);
                editGeoParam.Add("ownerType", geo.ownerType + "");
                editGeoParam.Add("ownerId", geo.ownerId + "");

                String editGeoRes = HttpRequest.SyncPostReqeust(Config.WebRoot + "/geo!edit.action", HttpRequest.EncodePostData(editGeoParam));
                if (editGeoRes == null)
                {
                    return false;
                }

                if (editGeoRes.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject editGeoJObj = JObject.Parse(editGeoRes);
                if ((bool)editGeoJObj["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_11"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                    return true;
                }
                else
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_12") + ":" + (string)editGeoJObj["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        public static bool WebServer_DelGeo(int geoId)
        {
            try
            {
                // GET by geoId. Success and failure boxes match WebServer_DelFactory.
                String delGeoRes = HttpRequest.SyncGetReqeust(Config.WebRoot + "/geo!del.action?geoId=" + geoId);
                if (delGeoRes == null)
                {
                    return false;
                }

                if (delGeoRes.Length == 0)
                {
                    handleNoLoginException();

                    return false;
                }

                JObject delGeoJObj = JObject.Parse(delGeoRes);
                if ((bool)delGeoJObj["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_13"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                    return true;
                }
                else
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_14") + ":" + (string)delGeoJObj["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// desc is set on every path: it holds the server's 'msg' on refusal and is empty
        /// otherwise. submitWay is always sent as "1".
        /// </summary>
        public static bool FeedbankAdd(PROBLEM pro, out string desc)
        {
            try
            {
                Dictionary<string, string> addFeedbackParam = new Dictionary<string, string>();
                addFeedbackParam.Add("submitWay", "1");//submitWay
                addFeedbackParam.Add("describe", pro.ProDis);//describe
                addFeedbackParam.Add("phone", pro.Contact);//phone

                String addFeedbackRes = HttpRequest.SyncPostReqeust(Config.WebRoot + "/feedback!addFeedback.action", HttpRequest.EncodePostData(addFeedbackParam));
                if (addFeedbackRes == null)
                {
                    desc = string.Empty;
                    return false;
                }

                if (addFeedbackRes.Length == 0)
                {
                    handleNoLoginException();

                    desc = string.Empty;
                    return false;
                }

                JObject addFeedbackJObj = JObject.Parse(addFeedbackRes);
                if ((bool)addFeedbackJObj["ret"])
                {
                    desc = string.Empty;
                    return true;
                }
                else
                {
                    desc = (string)addFeedbackJObj["msg"];
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                desc = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// 多个实时坐标的坐标系转换
        /// </summary>
        /// <param name="dpList">转换列表</param>
        /// <returns><para>返回列表是需要偏移的值</para><para>不能得到返回表则返回null</para></returns>
        public static List<DPoint> WebServer_Cood(int mapType, List<DPoint> dpList)
        {            
            try
            {
                // Sends all points in one query via DPoint.toString and reads 'data' as converted
                // points in the same order. The result is each point's offset, converted minus
                // original, so (116.400, 39.900) converted to (116.406, 39.901) gives (0.006,
                // 0.001). Null means no usable reply, including an empty 'data' list.
                String cood = HttpRequest.SyncGetReqeust(Config.WebRoot + "/car!convert.action?mapType=" + mapType + "&lngLats=" + DPoint.toString(dpList));
                if (cood == null)
                {
                    return null;
                }

                if (cood.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject JObj = JObject.Parse(cood);
                if ((bool)JObj["ret"])
                {
                    JArray obj = JObj["data"] as JArray;
                    if (obj == null || obj.Count == 0)
                    {
                        return null;
                    }
                    List<DPoint> ret = new List<DPoint>();
                    for (int i = 0; i < obj.Count; i++)
                    {
                        double lng = (double)obj[i]["lon"];
                        double lat = (double)obj[i]["lat"];
                        // Pairs each reply entry with dpList by position. A reply with more
                        // entries than dpList throws and returns null, while fewer entries give a
                        // shorter list.
                        ret.Add(new DPoint(lng - dpList[i].lng, lat - dpList[i].lat));
                    }
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }

        /**
         * 启动
         */
        public void Start(FormMain formMain)
        {
            // The form is stored before the thread check, so a repeat call updates m_FormMain even
            // when the worker is already running, and no second thread is created.
            m_FormMain = formMain;
            if (thread != null)
                return;

            thread = new System.Threading.Thread(ThreadHandle);
            // Background thread, so it does not keep the process alive on exit.
            thread.IsBackground = true;

            // Set before the thread starts so the loop condition holds on its first check.
            Active = true;
            thread.Start();
        }

        /**
         * 停止
         */
        public void Stop()
        {
            if (thread == null)
                return;

            // Clearing Active and then signalling wakes a waiting loop at once. The loop still
            // finishes that pass, possibly sending one more keep-alive or login, before it sees
            // Active false. Stop does not wait for the thread to end.
            Active = false;
            waitEvent.Set();
        }

        /// <summary>
        /// Worker loop: it waits 30 seconds while logged in and 15 while not, or less if Stop
        /// signals. After each wait, and only when FormMain.hasLogin is true, it sends a keep-alive
        /// or starts a relogin. Exceptions are logged and the loop continues.
        /// </summary>
        public void ThreadHandle()
        {
            while (Active)
            {
                try
                {
                    // Re-read on every pass, so a login or logout changes the pace from the next
                    // wait onward.
                    int waitingTime = (m_Login ? 30 : 15);
                    // Timeout in milliseconds, 30000 or 15000. The false argument means no
                    // synchronization context is exited before waiting.
                    waitEvent.WaitOne(waitingTime * 1000, false);

                    // FormMain.hasLogin is separate from m_Login. Until it is true, the loop only
                    // waits.
                    if (FormMain.hasLogin)
                    {
                        if (m_Login)
                        {
                            WebServer_SendPulse();
                        }
                        else
                        {
                            handleNoLoginException();
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormMain.logger.AddErr(ex, "ThreadHandle");
                }
            }

            // Cleared only after the loop ends, which lets Start create a fresh worker.
            thread = null;
        }

        /// <summary>
        /// Returns the server's 'data' as a string, or null on any failure, and an empty reply
        /// starts a relogin.
        /// </summary>
        public static string WebServer_GetSoftwaveByMachineNO(int carID)
        {
            try
            {
                String url = Config.WebRoot + "/car!getCarSoftVersionByCarID.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string>() { { "carID", carID.ToString() } });
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                {
                    return null;
                }

                if (Response.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject JObj = JObject.Parse(Response);
                if ((bool)JObj["ret"])
                {
                    // Casting a null 'data' to string gives null, the same value the failure paths
                    // return.
                    return (string)JObj["data"];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }
        
        /// <summary>
        /// Unlike most methods here, an empty reply only sets desc to the localized not-logged-in
        /// text and does not start a relogin. desc holds the server's 'msg' on refusal and stays
        /// empty on success or after an exception.
        /// </summary>
        public static bool WebServer_AddOfflineOrder(OfflineOrder order, out string desc)
        {
            desc = string.Empty;
            try
            {
                String url = Config.WebRoot + "/offlineOrder!add.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string> { 
                    { "carID", order.carID.ToString() },
                    { "paramType", order.paramType.ToString() },
                    { "paramName", order.paramName },
                    { "paramValue", order.paramValue },
                    { "paramTimes", order.paramTimes.ToString() } }
                );
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_disable_net");
                    return false;
                }

                if (Response.Length == 0)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_ill_login");
                    return false;
                }

                JObject JObj = JObject.Parse(Response);
                // A reply without 'ret' makes this cast throw, and the catch returns false with
                // desc empty.
                bool ret = (bool)JObj["ret"];
                if (!ret)
                    desc = (string)JObj["msg"];
                return ret;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// Same as WebServer_AddOfflineOrder plus recordID and completeDt. completeDt is formatted
        /// with Pub.strDateTimeFormat without any time-zone conversion.
        /// </summary>
        public static bool WebServer_EditOfflineOrder(OfflineOrder order, out string desc)
        {
            desc = string.Empty;
            try
            {
                String url = Config.WebRoot + "/offlineOrder!edit.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string> { 
                    { "recordID", order.recordID.ToString() },
                    { "carID", order.carID.ToString() },
                    { "paramType", order.paramType.ToString() },
                    { "paramName", order.paramName },
                    { "paramValue", order.paramValue },
                    { "paramTimes", order.paramTimes.ToString() },
                    { "completeDt", order.completeDt.ToString(Pub.strDateTimeFormat) }} 
                );
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_disable_net");
                    return false;
                }

                if (Response.Length == 0)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_ill_login");
                    return false;
                }

                JObject JObj = JObject.Parse(Response);
                bool ret = (bool)JObj["ret"];
                if (!ret)
                    desc = (string)JObj["msg"];
                return ret;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// Identifies the order only by recordID. Result and desc handling match
        /// WebServer_AddOfflineOrder.
        /// </summary>
        public static bool WebServer_DelofflineOrder(OfflineOrder order, out string desc)
        {
            desc = string.Empty;
            try
            {
                String url = Config.WebRoot + "/offlineOrder!del.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string> { 
                    { "recordID", order.recordID.ToString() }
                 }
                );
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_disable_net");
                    return false;
                }

                if (Response.Length == 0)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_ill_login");
                    return false;
                }

                JObject JObj = JObject.Parse(Response);
                bool ret = (bool)JObj["ret"];
                if (!ret)
                    desc = (string)JObj["msg"];
                return ret;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// Returns null for a network failure, an empty reply (after starting a relogin) or an
        /// exception, but an empty list when the server answers 'ret' false. Entries that
        /// deserialize to null are skipped, and the rest are converted with toOfflineOrder.
        /// </summary>
        public static List<OfflineOrder> WebServer_GetOfflineOrder(int carID)
        {
            try
            {
                List<OfflineOrder> retList = new List<OfflineOrder>();
                String url = Config.WebRoot + "/offlineOrder!query.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string> { 
                    { "carID", carID.ToString() }
                 }
                );
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                    return null;

                if (Response.Length == 0)
                {
                    handleNoLoginException();
                    return null;
                }

                JObject JObj = JObject.Parse(Response);
                if ((bool)JObj["ret"])
                {
                    foreach (JToken orderToken in (JArray)JObj["data"])
                    {
                        JsonOfflineOrder jorder = orderToken.ToObject<JsonOfflineOrder>();
                        if (jorder != null)
                            retList.Add(jorder.toOfflineOrder());
                    }
                }
                
                return retList;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }

        /// <summary>
        /// re is created before the request, so callers always get a list, empty on failure.
        /// Entries are added only when 'ret' is true and each one deserializes to a non-null
        /// OnlineConstStr. desc falls back to empty when the server sends no 'msg'.
        /// </summary>
        public static bool WebServer_GetConstString(out string desc,out List<OnlineConstStr> re)
        {
            desc = string.Empty;
            re = new List<OnlineConstStr>();
            try
            {
                String Response = HttpRequest.SyncGetReqeust(Config.WebRoot + "/constOnline!query.action");
                if (Response == null)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_disable_net");
                    return false;
                }

                if (Response.Length == 0)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_ill_login");
                    return false;
                }

                JObject JObj = JObject.Parse(Response);
                if ((bool)JObj["ret"])
                {
                    foreach (JToken contoken in (JArray)JObj["data"])
                    {
                        OnlineConstStr oc = contoken.ToObject<OnlineConstStr>();
                        if (oc != null)
                            re.Add(oc);
                    }
                    return true;
                }
                else
                {
                    desc = (string)JObj["msg"]??string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever the server answers 'ret' true, even if 'data' is missing or
        /// unreadable; in that case isOpen stays false. isOpen is also false on every failure path.
        /// loginResult calls this with permissionType 0 and stores isOpen as the password-hiding
        /// flag.
        /// </summary>
        public static bool WebServer_GetCommonSwitch(int type, int id, int permissionType, out bool isOpen, out string desc)
        {
            desc = string.Empty;
            isOpen = false;
            try
            {
                String url = Config.WebRoot + "/userPermission!getSwitch.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string> { 
                    { "type", type.ToString() },
                    { "id", id.ToString() },
                    { "permissionType", permissionType.ToString() }
                 }
                );
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_disable_net");
                    return false;
                }

                if (Response.Length == 0)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_ill_login");
                    return false;
                }

                JObject JObj = JObject.Parse(Response);
                if ((bool)JObj["ret"])
                {
                    JToken token = JObj["data"];
                    if (token != null)
                    {
                        ServerSwitch ssw = token.ToObject<ServerSwitch>();
                        if (ssw != null)
                        {
                            isOpen = ssw.isOpen;
                        }
                        else
                        {
                            //如果获取密码隐藏开关权限失败，则不隐藏
                            if (permissionType == 0)
                                isOpen = false;
                        }
                    }
                    else
                    {
                        //如果获取密码隐藏开关权限失败，则不隐藏
                        if (permissionType == 0)
                            isOpen = false;
                    }
                    return true;
                }
                else
                {
                    desc = (string)JObj["msg"] ?? string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// isOpen is sent with bool.ToString, so the server receives "True" or "False". Returns
        /// true only for 'ret' true. Otherwise desc carries the transport, session or server
        /// reason, and it stays empty after an exception.
        /// </summary>
        public static bool WebServer_SetCommonSwitch(int type, int id, int permissionType, bool isOpen, out string desc)
        {
            desc = string.Empty;
            try
            {
                String url = Config.WebRoot + "/userPermission!set.action";
                String data = HttpRequest.EncodePostData(new Dictionary<string, string> { 
                    { "type", type.ToString() },
                    { "id", id.ToString() },
                    { "permissionType", permissionType.ToString() },
                    { "isOpen", isOpen.ToString() }
                 }
                );
                String Response = HttpRequest.SyncPostReqeust(url, data);
                if (Response == null)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_disable_net");
                    return false;
                }

                if (Response.Length == 0)
                {
                    desc = FormStartup.lc.GetStringRes("str_tips_ill_login");
                    return false;
                }

                JObject JObj = JObject.Parse(Response);
                if ((bool)JObj["ret"])
                {
                    return true;
                }
                else
                {
                    desc = (string)JObj["msg"] ?? string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return false;
            }
        }

        /// <summary>
        /// Callback shape for the add, modify and batch requests: objParam is the object attached
        /// to the request and result is the reply text.
        /// </summary>
        public delegate void OnGetResult(Object objParam, string result);
    }
}
