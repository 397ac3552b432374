using System;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    /// <summary>
    /// 经纬度取地址（MapBrowserHY.GetAddress）。用平台的 car!getLocation.action，与 MapBrowser.getAddress 相同。
    /// </summary>
    public class AjaxThirdParty
    {
        public delegate void OnGetAddress(string addr, object tag);

        /// <summary>
        /// 结果在主窗口线程回调；取不到地址时 addr 为空串
        /// </summary>
        public static void GetAddress(double lng, double lat, string tag, OnGetAddress cb)
        {
            HttpRequest.AsyncHttpParam param = new HttpRequest.AsyncHttpParam();
            param.method = "GET";
            param.url = Config.WebRoot + "/car!getLocation.action?" + "lng=" + lng + "&lat=" + lat;
            param.control = FormMain.m_mainform;
            param.objParam = tag;
            param.onGetResult = delegate(object objParam, string result)
            {
                string addr = "";
                try
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        JObject root = JObject.Parse(result);
                        if ((bool)root["ret"])
                        {
                            addr = (string)root["data"];
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormMain.logger.AddErr(ex, result);
                }
                cb(addr, objParam);
            };
            HttpRequest.AsyncHttpWebRequest(param);
        }
    }
}
