/*
 * Wraps HttpWebRequest calls to the application's web service so that results come back on the
 * main form's thread. The text starters pack the URL, type code, query text or body, caller object
 * and callback into an AsyncParam and run AsyncThread on a new thread. AsyncThread builds the
 * request with WebService_CreateRequest and begins an asynchronous response. ResponseCallback
 * reads the body as text, or ResponseXMLCallback parses it as XML, and each hands the result and
 * the caller's obj to the callback through Invoke on FormMain.m_mainform. AsyncGetResponseXML does
 * the same build and begin steps on the caller's own thread.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Xml;
using System.Threading;
using Newtonsoft.Json;

namespace RalroRa
{
    public class WebServClient
    {
        /// <summary>
        /// Type codes chosen by WebService_CreateRequest; only 0, 1 and 2 have a branch there, so
        /// any other value leaves req null and null is returned.
        /// </summary>
        public const int HTTP_METHOD_GET = 0;
        public const int HTTP_METHOD_POST = 1;
        public const int HTTP_METHOD_POSTJSON = 2;
        public const int HTTP_METHOD_POSTBYTES = 3;

        /// <summary>
        /// 创建HttpWebRequest对象
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="param">参数</param>
        /// <param name="json">JSON内容</param>
        /// <param name="type">请求方式</param>
        /// <returns>HttpWebRequest对象</returns>
        public static HttpWebRequest WebService_CreateRequest(string url, string param, string json, int type)
        {
            HttpWebRequest req = null;            
            if (type == HTTP_METHOD_GET)
            {
                // param is appended to the URL as it is, and the starters' URLs already end in a
                // clientid query. For example, a param of "&a=1" gives "...do?clientid=7&a=1".
                req = (HttpWebRequest)WebRequest.Create(new Uri(url + param));
                req.Method = "GET";
                req.ContentType = "application/binary";
                req.ContentLength = 0;
                //加入头部验证
                req.Headers["clientid"] = FormMain.clientId.ToString();
                req.Headers["clientcode"] = FormMain.clientCode;
                req.KeepAlive = false;
                req.Proxy = null;
                // Timeout governs only synchronous calls such as GetRequestStream; it does not
                // bound BeginGetResponse, so the asynchronous wait is handled by the caller of
                // this method.
                req.Timeout = 30000; //30s超时                
                req.MaximumAutomaticRedirections = 3;
            }
            else if (type == HTTP_METHOD_POST)
            {
                req = (HttpWebRequest)WebRequest.Create(new Uri(url));
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be the UTF-8 byte count, not the character count, and it must
                // be set before GetRequestStream. A two-character Chinese param is 6 bytes.
                byte[] data = Encoding.UTF8.GetBytes(param);
                req.ContentLength = data.Length;
                //加入头部验证
                req.Headers["clientid"] = FormMain.clientId.ToString();
                req.Headers["clientcode"] = FormMain.clientCode;
                req.KeepAlive = false;
                req.Proxy = null;
                req.Timeout = 30000; //30s超时                
                req.MaximumAutomaticRedirections = 3;

                // The body is written here, synchronously, before any response is begun. A
                // connection failure therefore throws out of this method to its caller rather than
                // reaching a response callback.
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
            }
            else if (type == HTTP_METHOD_POSTJSON)
            {                
                // In this branch param is still appended to the URL as query text, while the json
                // string alone forms the body.
                req = (HttpWebRequest)WebRequest.Create(new Uri(url + param));
                req.Method = "POST";
                req.ContentType = "text/html";
                byte[] data = Encoding.UTF8.GetBytes(json);
                req.ContentLength = data.Length;
                //加入头部验证
                req.Headers["clientid"] = FormMain.clientId.ToString();
                req.Headers["clientcode"] = FormMain.clientCode;
                req.KeepAlive = false;
                req.Proxy = null;
                req.Timeout = 30000; //30s超时                
                req.MaximumAutomaticRedirections = 3;
              
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
            }            
            return req;
        }
        //WebService回调函数       
        public delegate void ResponseMessage(string rspJson,object obj);
        /// <summary>
        /// Invoke blocks the calling worker thread until cb has run on the form's thread. Any
        /// exception is swallowed, whether it comes from cb itself or from the form being
        /// unavailable, so the caller never learns of it.
        /// </summary>
        public static void WebService_Response(string rspJson, object obj, ResponseMessage cb)
        {                
            try
            {
                //解决要创建控件的主调线程和不是创建控件的线程之间问题，所以用dotnetbar的form
                FormMain.m_mainform.Invoke(new ResponseMessage(cb), new object[] {rspJson, obj});
            }
            catch (Exception)
            {

            }         
        }

        /// <summary>
        /// State carried from BeginGetResponse to its callback. The text path fills cbResponse and
        /// encoder, while the XML path fills cbResponseXML and leaves encoder unset.
        /// </summary>
        private class AsyncWebService
        {
            public HttpWebRequest req;
            public Encoding encoder;
            public ResponseMessage cbResponse;
            public ResponseXML cbResponseXML;
            public object obj;
        }
        /// <summary>
        /// WebService异步调用回调
        /// </summary>
        /// <param name="ar">由AsyncThread方法构造的异步调用状态</param>
        private static void ResponseCallback(IAsyncResult ar)
        {
            AsyncWebService info = ar.AsyncState as AsyncWebService;
            // The empty default means a returned status other than OK or 500 reaches the callback
            // as an empty string.
            string rspJson = "";
            try
            {
                HttpWebResponse rsp = (HttpWebResponse)info.req.EndGetResponse(ar);
                if (rsp.StatusCode == HttpStatusCode.OK)
                {
                    Stream recStream = rsp.GetResponseStream();
                    // The body is decoded with the encoding the starter chose: UTF-8 for the
                    // name/method and command starters, or the caller's encoder for the URL
                    // overload.
                    StreamReader streamReder = new StreamReader(recStream, info.encoder);
                    rspJson = streamReder.ReadToEnd();
                    streamReder.Close();
                    recStream.Close();
                }
                else if (rsp.StatusCode == HttpStatusCode.InternalServerError)
                {
                    rspJson = "服务器忙，请重新登录";
                }
                rsp.Close();
            }
            catch (Exception)
            {
                rspJson = "服务器忙，请重新登录";
            }
            // Aborting after the response is finished releases the request; it runs before the
            // callback whether or not reading succeeded.
            info.req.Abort();

            WebService_Response(rspJson, info.obj, info.cbResponse);
        }

        public delegate void ResponseXML(XmlDocument rspXML, object obj);
        /// <summary>
        /// Marshals an XML result onto the main form's thread in the same way as
        /// WebService_Response, and also swallows any exception.
        /// </summary>
        public static void WebService_ResponseXML(XmlDocument rspXML, object obj, ResponseXML cb)
        {            
            try
            {
                FormMain.m_mainform.Invoke(new ResponseXML(cb), new object[] { rspXML, obj });
            }
            catch (Exception)
            {
            }
        }
        private static void ResponseXMLCallback(IAsyncResult ar)
        {
            AsyncWebService info = ar.AsyncState as AsyncWebService;
            XmlDocument rspXML = null;
                        
            try
            {
                HttpWebResponse rsp = (HttpWebResponse)info.req.EndGetResponse(ar);
                if (rsp.StatusCode == HttpStatusCode.OK)
                {
                    Stream recStream = rsp.GetResponseStream();

                    // XmlReader detects the document's encoding itself, which is why the XML path
                    // needs no encoder.
                    XmlReader reader = XmlReader.Create(recStream);
                    try
                    {
                        // rspXML is assigned before Load, so if Load throws an XmlException the
                        // callback gets this document rather than null. The message box is raised
                        // from this callback's thread.
                        rspXML = new XmlDocument();
                        rspXML.Load(reader);
                    }
                    catch (XmlException ex)
                    {
                        MyMessageBox.Show(ex.Message);
                    }                    
                    
                    recStream.Close();
                }
                rsp.Close();
            }
            catch (Exception)
            {
                
            }
            // If EndGetResponse throws or the status is not OK, rspXML stays null and cb receives
            // null.
            info.req.Abort();
            WebService_ResponseXML(rspXML, info.obj,info.cbResponseXML);
        }
        /// <summary>
        /// Arguments packed for AsyncThread, since ParameterizedThreadStart passes a single object.
        /// </summary>
        private class AsyncParam
        {
            public string url;
            public string param;
            public string json;
            public int type;
            public object obj;            
            public ResponseMessage cb;
            public Encoding encoder;
        }


        protected static void AsyncGetResponse(string name, string method, string param, string json, int type, object obj, ResponseMessage cb)
        {
            AsyncParam ap = new AsyncParam();
            // Builds the URL from the service root, for example name "user", method "login" and
            // clientId 7 give WebServiceUrl + "user_cs_login.do?clientid=7".
            ap.url = FormMain.WebServiceUrl + name + "_cs_" + method + ".do?clientid=" + FormMain.clientId.ToString();
            ap.param = param;
            ap.json = json;
            ap.type = type;
            ap.obj = obj;
            ap.cb = cb;
            ap.encoder = Encoding.UTF8;
            // A new Thread is foreground by default, so it keeps the process alive until
            // AsyncThread returns. It also keeps the synchronous body write off the caller's
            // thread.
            Thread thread = new Thread(new ParameterizedThreadStart(AsyncThread));
            thread.Start(ap);
        }

        protected static void AsyncGetCmdResponse(string method, string param, string json, int type, object obj, ResponseMessage cb)
        {
            AsyncParam ap = new AsyncParam();
            // Command URLs take the form CmdUrl + method + "/?clientid=" + id, so any GET param
            // must again start with "&".
            ap.url = FormMain.CmdUrl + method + "/?clientid=" + FormMain.clientId.ToString();
            ap.param = param;
            ap.json = json;
            ap.type = type;
            ap.obj = obj;
            ap.cb = cb;
            ap.encoder = Encoding.UTF8;
            Thread thread = new Thread(new ParameterizedThreadStart(AsyncThread));
            thread.Start(ap);
        }

        private static void AsyncThread(Object apobj) 
        {
            AsyncParam ap = apobj as AsyncParam;
            
            try
            {
                // A null ap, or a null req from an unhandled type code, throws inside this try and
                // ends in the busy message.
                HttpWebRequest req = WebService_CreateRequest(ap.url, ap.param, ap.json,ap.type);
                //第三步，异步发送请求
                AsyncWebService info = new AsyncWebService();
                info.req = req;
                info.encoder = ap.encoder;
                info.cbResponse = ap.cb;
                info.obj = ap.obj;
                // This returns at once. If building or sending throws, cb gets the busy message.
                HttpRequest.AbortOnTimeout(req.BeginGetResponse(new AsyncCallback(ResponseCallback), info), req);
            }
            catch (Exception)
            {
                WebService_Response("服务器忙，请重新登录", ap.obj, ap.cb);

            }
        }

        /// <summary>
        /// With type 0 and an empty param, the URL is fetched by GET exactly as given, and the body
        /// is decoded with the supplied encoder.
        /// </summary>
        protected static void AsyncGetResponse(string url, Encoding encoder, object obj, ResponseMessage cb)
        {
            AsyncParam ap = new AsyncParam();
            ap.url = url;
            ap.param = "";
            ap.json = "";
            ap.type = 0;
            ap.obj = obj;
            ap.cb = cb;
            ap.encoder = encoder;
            Thread thread = new Thread(new ParameterizedThreadStart(AsyncThread));
            thread.Start(ap);
        }
        /// <summary>
        /// Unlike the text starters, this method runs on the caller's thread. A GET writes no body,
        /// so only request creation and BeginGetResponse happen here. On failure cb gets null
        /// through Invoke.
        /// </summary>
        private static void AsyncGetResponseXML(string url, object obj, ResponseXML cb)
        {
            try
            {
                HttpWebRequest req = WebService_CreateRequest(url,"","",0);
                //第三步，异步发送请求
                AsyncWebService info = new AsyncWebService();
                info.req = req;                
                info.cbResponseXML = cb;
                info.obj = obj;
                HttpRequest.AbortOnTimeout(req.BeginGetResponse(new AsyncCallback(ResponseXMLCallback), info), req);
            }
            catch (Exception)
            {
                WebService_ResponseXML(null, obj, cb);
            }
        }
    }
}
