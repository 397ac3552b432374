using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;

namespace RalroRa
{
    public class AjaxOldMan : WebServClient
    {
        /// <summary>
        /// Keys handed to RequestParam.CreateParam when the updateInfo request is built.
        /// </summary>
        static string[] psAll = new string[] { "name", "jointime", "birthday", "sex", "idnumber", "category", "phone", "telephone", "address", "education",
            "selfcare", "health", "medical","relation1", "relationphone1", "relation2", "relationphone2","relation3", "relationphone3"};
        /// <summary>
        /// Every request string starts with "&amp;" and carries the record id or ids. Read calls
        /// pass HTTP_METHOD_GET and no state, while updateInfo and sendAd pass HTTP_METHOD_POST with
        /// the affected cars.
        /// </summary>
        public static void Ajax_man_getInfo(Car c, WebServClient.ResponseMessage cb)
        {
            string param = "&id=" + c.CarID;
            WebServClient.AsyncGetResponse("man", "getInfo", param, null,HTTP_METHOD_GET,null, cb);
        }

        public static void Ajax_man_updateInfo(Car c, WebServClient.ResponseMessage cb)
        {
            string param = "&id=" + c.CarID;
            param += RequestParam.CreateParam(psAll, c);
            WebServClient.AsyncGetResponse("man", "updateInfo", param, null,HTTP_METHOD_POST,c,cb);
        }
        public static void Ajax_man_PhoneSearch(string phone, WebServClient.ResponseMessage cb)
        {
            string param = "&phone=" + phone;
            WebServClient.AsyncGetResponse("man", "PhoneSearch", param, null,HTTP_METHOD_GET,null, cb);
        }
        public static void Ajax_manRemote_sendAd(List<Car> clist,string cont)
        {
            // Sends to the gpsRemote sendAd action with the ids from getIds, and the reply goes
            // to Ajax.OnSendCmd.
            string param = "&id=" + RequestParam.getIds(clist)+"&cont="+HttpUtility.UrlEncode(cont);
            WebServClient.AsyncGetResponse("gpsRemote", "sendAd", param, null, HTTP_METHOD_POST, clist, Ajax.OnSendCmd);
        }
    }

}
