using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    public partial class WebServerThread
    {
        /// <summary>
        /// 权限开关的对象类型(userPermission!getSwitch 的 type)，与用户类型取值一致
        /// </summary>
        public enum PasswordType
        {
            Team = 2
        }

        /// <summary>
        /// car!getServiceOverList 的回复：{ret, msg, data:[JsonOverServer]}，objParam 是请求的 datatype。
        /// 结果交给主窗体的服务到期列表。
        /// </summary>
        private static void overServerResult(Object obj, string result)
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

                JObject overJObj = JObject.Parse(result);
                if ((bool)overJObj["ret"])
                {
                    List<OverServerInfo> list = new List<OverServerInfo>();
                    foreach (JToken token in (JArray)overJObj["data"])
                    {
                        OverServerInfo info = OverServerInfo.ParseJson(token.ToObject<JsonOverServer>());
                        if (info != null)
                            list.Add(info);
                    }
                    m_FormMain.sendMessage(T_MSG.MSG_OVERSERVER_LIST, list, obj);
                }
                else
                {
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_6") + ":" + overJObj["msg"]);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// GET factory!list.action，返回 {ret,msg,data:[JsonFactory]}；失败返回 null
        /// </summary>
        public static List<JsonFactory> WebServer_GetFactoryList()
        {
            try
            {
                string result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/factory!list.action");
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
                    List<JsonFactory> retList = new List<JsonFactory>();
                    foreach (JToken token in (JArray)retJson["data"])
                    {
                        retList.Add(token.ToObject<JsonFactory>());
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
    }
}
