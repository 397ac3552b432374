/*
 * Wraps HttpWebRequest for the client's GET and POST calls, in blocking and callback-driven forms,
 * with one static cookie container shared by every request except the no-cookie variant. The async
 * path starts in AsyncHttpWebRequest or AsyncHttpWebRequestNoCookie, which configure the request;
 * when there is a body, AsyncGetRequest writes it and starts the response read, and
 * AsyncGetResponse decodes the body and posts it to the caller's control through onGetResult.
 * AbortOnTimeout guards each asynchronous stage and aborts the request if the stage has not
 * completed within the request's Timeout. When a control and callback are set, a failure posts a
 * null result, so UI callbacks must treat null as an error. The sync methods return the decoded
 * text or bytes directly, or null after logging.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace RalroRa
{
    class HttpRequest
    {
        /// <summary>
        /// Builds "PC-Client;" followed by the fixed client version, joined with ';'. Every
        /// cookie-carrying text request sends this value, while the no-cookie async path sends a
        /// browser-style string instead and SyncGetFile sets no user agent.
        /// </summary>
        public static string GetUserAgent()
        {
            System.Text.StringBuilder ua = new System.Text.StringBuilder();
            ua.Append("PC-Client").Append(';').Append("5.1.1.8");
            return ua.ToString();
        }
        /// <summary>
        /// URL-encodes each key and value as UTF-8 and joins the pairs with '&amp;'. For example,
        /// {a:"x y", b:"1&amp;2"} gives "a=x+y&amp;b=1%262", because HttpUtility.UrlEncode turns a
        /// space into '+'. Pairs follow the dictionary's enumeration order, and an empty dictionary
        /// gives "". The result suits SyncPostReqeust's data, or content with bJson set to false.
        /// </summary>
        public static string EncodePostData(Dictionary<string, string> paramList)
        {
            System.Text.StringBuilder sbPostData = new System.Text.StringBuilder();
            foreach (KeyValuePair<string, string> kp in paramList)
            {
                string strKey = System.Web.HttpUtility.UrlEncode(kp.Key, System.Text.Encoding.UTF8);
                string strVal = System.Web.HttpUtility.UrlEncode(kp.Value, System.Text.Encoding.UTF8);
                // The separator goes in only once a pair is already present, so the string never
                // starts with '&'.
                if (sbPostData.Length > 0)
                {
                    sbPostData.Append('&');
                }
                sbPostData.Append(strKey + "=" + strVal);
            }
            return sbPostData.ToString();
        }
        /// <summary>
        /// Applied to every request built here, both sync and async.
        /// </summary>
        public static readonly bool keepalive = true;
        /// <summary>
        /// result is the decoded response body, or null when any stage of the request failed.
        /// </summary>
        public delegate void OnGetResult(object objParam, string result);
        /// <summary>
        /// Carries one request's state through the async callbacks as their AsyncState. Close nulls
        /// hwRequest, so an instance reused after completion gets a fresh request from the entry
        /// method. A caller may also preset hwRequest, and the entry method then configures that
        /// request instead of creating one.
        /// </summary>
        public class AsyncHttpParam
        {
            public HttpWebRequest hwRequest    ;   //引用request，用于异步获取响应
            public String         method       ;   //heep  请求的方法，GET和POST是用来提交数据客户端向服务端提交数据，获取服务端的资源
            public String         url          ;
            public String         content      ;   //POST方式有提交数据这里保存了数据内容
            public bool           bJson = true ;   //(true ==  Json:application/json;charset=UTF-8)(false == x-www-form-urlencoded;charset=UTF-8;)设置HTTP协议中的Content-type属性值,这个属性值在请求协议头(Request Headers)里可以查看到如:Content-type: application/json; charset=UTF-8
            public Control        control      ;   //返回的结果显示在这个控件上
            public OnGetResult    onGetResult  ;   //设置 获取消息结果之后相应委托调用此方法将结果内容显示到指定的控件界面
            public Object         objParam     ;   //指定的控件解析获取的信息依赖的对象通过objParm对象解析。(其实是解析的数据)
            /// <summary>
            /// Abort cancels any pending Begin* operation, which makes its End* call throw. After
            /// the first call, hwRequest is null, so a second call does nothing.
            /// </summary>
            public void Close()
            {
                if (hwRequest != null)
                {
                    hwRequest.Abort();
                    hwRequest = null;
                }
            }
        }

        /// <summary>
        /// Shared by the sync methods and AsyncHttpWebRequest, so cookies a server sets in one
        /// response are sent with later calls. clearCookie swaps in an empty container, and
        /// requests already built keep a reference to the old one.
        /// </summary>
        private static System.Net.CookieContainer cookie = new System.Net.CookieContainer();
        public static void clearCookie()
        {
            cookie = new System.Net.CookieContainer();
        }
        /// <summary>
        /// Returns as soon as the first asynchronous stage is started. The result arrives later
        /// through onGetResult on the control's thread. url and method must be set before the call.
        /// </summary>
        public static void AsyncHttpWebRequest(AsyncHttpParam asyncParam)
        {
            try
            {
                System.Console.WriteLine("异步HTTP:" + asyncParam.url);
                // A preset request is reused; otherwise one is created from url, and a malformed
                // url throws into the catch below.
                if (asyncParam.hwRequest == null)
                {
                    asyncParam.hwRequest = WebRequest.Create(asyncParam.url) as HttpWebRequest;
                }
                asyncParam.hwRequest.Method = asyncParam.method;//获取 发送和接收 Internet 请求的方法。
                asyncParam.hwRequest.KeepAlive = keepalive;//获取或设置一个值，该值指示是否与 Internet 资源建立持久连接
                // This 10-second value also becomes the wait limit that AbortOnTimeout applies to
                // each stage.
                asyncParam.hwRequest.Timeout = 10000;//获取或设置请求的超时值
                asyncParam.hwRequest.ReadWriteTimeout = 10000;//获取或设置读取请求或响应的超时值
                asyncParam.hwRequest.AllowAutoRedirect = true;//获取或设置一个值，该值指示请求是否跟随来自 Internet 资源的重定向响应
                // A null proxy sends the request directly and skips any system proxy.
                asyncParam.hwRequest.Proxy = null;//获取或设置请求的代理信息。
                asyncParam.hwRequest.UseDefaultCredentials = false;//获取或设置一个值，该值指示是否由请求随 HttpWebRequest 一起发送默认身份验证凭据
                asyncParam.hwRequest.Headers["Accept-Encoding"] = "gzip";//获取或设置“Content-encoding”头的字符串的值-设置压缩的格式
                asyncParam.hwRequest.CookieContainer = cookie;//设置Cookie
                asyncParam.hwRequest.UserAgent = GetUserAgent();
                //这个属性值在请求协议头(Request Headers)里面可以查看到
                //如:Content-type: application/json; charset=UTF-8
                if (asyncParam.bJson)
                {
                    asyncParam.hwRequest.ContentType = "application/json;charset=UTF-8";//“请求的数据格式”
                }
                else
                {
                    asyncParam.hwRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                }

                // A non-empty body means it must be written before the response is requested. An
                // empty or null content goes straight to the response. ContentType is still set on
                // a GET, following bJson.
                if (asyncParam.content != null && asyncParam.content.Length > 0)
                {
                    AbortOnTimeout(asyncParam.hwRequest.BeginGetRequestStream(new AsyncCallback(AsyncGetRequest), asyncParam), asyncParam.hwRequest);
                }
                else
                {
                    AbortOnTimeout(asyncParam.hwRequest.BeginGetResponse(new AsyncCallback(AsyncGetResponse), asyncParam), asyncParam.hwRequest);
                }
            }
            catch (Exception ex)
            {
                // Synchronous failures, such as a bad URL or a Begin* call throwing, are reported
                // the same way as failures in the callbacks: a null result is posted and the
                // request is aborted and released.
                FormMain.logger.AddErr(ex, null);
                if (asyncParam != null)
                {
                    if (asyncParam.control != null && asyncParam.onGetResult != null)
                    {
                        asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), asyncParam.objParam, null);
                    }
                    asyncParam.Close();
                }
            }
        }
        /// <summary>
        /// 此方法用来建立请求，并准备发送
        /// </summary>
        /// <param name="asyncParam"></param>
        public static void AsyncHttpWebRequestNoCookie(AsyncHttpParam asyncParam)
        {
            // Differs from AsyncHttpWebRequest in three ways: it attaches no CookieContainer, so
            // cookies neither go out nor get stored; it leaves Proxy at its default; and it sends
            // a fixed browser-style user agent. The later stages, AsyncGetRequest and
            // AsyncGetResponse, are shared.
            try
            {
                System.Console.WriteLine("异步HTTP:" + asyncParam.url);
                if (asyncParam.hwRequest == null)
                {
                    asyncParam.hwRequest = WebRequest.Create(asyncParam.url) as HttpWebRequest;
                }
                asyncParam.hwRequest.Method = asyncParam.method;//获取 发送和接收 Internet 请求的方法。
                asyncParam.hwRequest.KeepAlive = keepalive;//获取或设置一个值，该值指示是否与 Internet 资源建立持久连接
                asyncParam.hwRequest.Timeout = 10000;//获取或设置请求的超时值
                asyncParam.hwRequest.ReadWriteTimeout = 10000;//获取或设置读取请求或响应的超时值
                asyncParam.hwRequest.AllowAutoRedirect = true;//获取或设置一个值，该值指示请求是否跟随来自 Internet 资源的重定向响应
                asyncParam.hwRequest.UseDefaultCredentials = false;//获取或设置一个值，该值指示是否由请求随 HttpWebRequest 一起发送默认身份验证凭据
                asyncParam.hwRequest.Headers["Accept-Encoding"] = "gzip";//获取或设置“Content-encoding”头的字符串的值-设置压缩的格式
                asyncParam.hwRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/46.0.2490.80 Safari/537.36";
                //这个属性值在请求协议头(Request Headers)里面可以查看到
                //如:Content-type: application/json; charset=UTF-8
                if (asyncParam.bJson)
                {
                    asyncParam.hwRequest.ContentType = "application/json;charset=UTF-8";//“请求的数据格式”
                }
                else
                {
                    asyncParam.hwRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                }

                if (asyncParam.content != null && asyncParam.content.Length > 0)
                {
                    AbortOnTimeout(asyncParam.hwRequest.BeginGetRequestStream(new AsyncCallback(AsyncGetRequest), asyncParam), asyncParam.hwRequest);
                }
                else
                {
                    AbortOnTimeout(asyncParam.hwRequest.BeginGetResponse(new AsyncCallback(AsyncGetResponse), asyncParam), asyncParam.hwRequest);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                if (asyncParam != null)
                {
                    if (asyncParam.control != null && asyncParam.onGetResult != null)
                    {
                        asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), asyncParam.objParam, null);
                    }
                    asyncParam.Close();
                }
            }
        }

        /// <summary>
        /// Registers a one-shot thread-pool wait on the operation's handle, limited to
        /// request.Timeout milliseconds (10000 on the async paths). If the handle is not signalled
        /// in time, the callback aborts the request, so the pending End* call throws and the
        /// stage's catch posts a null result. If the operation finishes first, the callback runs
        /// with timedOut false and does nothing.
        /// </summary>
        public static void AbortOnTimeout(IAsyncResult ar, HttpWebRequest request)
        {
            System.Threading.ThreadPool.RegisterWaitForSingleObject(ar.AsyncWaitHandle, delegate(object state, bool timedOut)
            {
                if (timedOut) { ((HttpWebRequest)state).Abort(); }
            }, request, request.Timeout, true);
        }
        /// <summary>
        /// 写入异步操作的请求就绪回调
        /// </summary>
        /// <param name="ar"></param>
        private static void AsyncGetRequest(IAsyncResult ar)
        {
            // AsyncState is the AsyncHttpParam handed to BeginGetRequestStream. Any other state
            // ends the chain silently.
            AsyncHttpParam asyncParam = ar.AsyncState as AsyncHttpParam;
            if (asyncParam == null) return;

            Stream stream = null;
            try
            {
                stream = asyncParam.hwRequest.EndGetRequestStream(ar);//完成将数据写入 Internet 资源的异步请求。

                // The body is always encoded as UTF-8, matching the charset declared in both
                // ContentType choices.
                byte[] rawRequest = System.Text.Encoding.UTF8.GetBytes(asyncParam.content);
                stream.Write(rawRequest, 0, rawRequest.Length);

                //完成了数据的写入，通知主控制器写入之后返回结果被接收请求被收到了(后面会继续建立异步收取响应内容操作)
                AbortOnTimeout(asyncParam.hwRequest.BeginGetResponse(new AsyncCallback(AsyncGetResponse), asyncParam), asyncParam.hwRequest);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                if (asyncParam.control != null && asyncParam.onGetResult != null)
                {
                    asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), asyncParam.objParam, null);
                }
                if (asyncParam != null)
                {
                    asyncParam.Close();
                }
            }
            finally
            {
                // The request stream is closed on every path, including after BeginGetResponse has
                // already been started.
                if (stream != null)
                { stream.Close(); }
            }
        }
        /// <summary>
        /// The final async stage. Its finally block closes the reader, stream, response and
        /// AsyncHttpParam whether reading succeeded or failed, which leaves the param's hwRequest
        /// null.
        /// </summary>
        private static void AsyncGetResponse(IAsyncResult ar)
        {
            AsyncHttpParam   asyncParam        = ar.AsyncState as AsyncHttpParam;
            if (asyncParam == null) return;

            HttpWebResponse  webResponse       = null;
            Stream           stream            = null;
            StreamReader     reader            = null;
            try
            {
               
                webResponse = asyncParam.hwRequest.EndGetResponse(ar) as HttpWebResponse;
                stream      = webResponse.GetResponseStream();//获取响应的文本数据流

                System.Text.Encoding encoding = null;//定义编码方式

                // Chooses a charset from the Content-Type header. GB2312 is checked first, then
                // UTF-8, and anything else falls back to GB2312. For example,
                // "application/json;charset=utf-8" upper-cases to contain "UTF-8" and selects
                // UTF8, while "text/html" selects GB2312. A header naming both charsets picks
                // GB2312.
                if (webResponse.ContentType.ToUpper().IndexOf("GB2312") >= 0)
                {
                    encoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                else if (webResponse.ContentType.ToUpper().IndexOf("UTF-8") >= 0)
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                else
                {
                    encoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                // The request offers gzip, but the server's Content-Encoding decides whether the
                // stream is wrapped in a decompressor.
                if (webResponse.ContentEncoding.Contains("gzip"))
                {
                    //解压读取
                    reader = new StreamReader(new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress), encoding);
                }
                else//非压缩读取
                {
                    reader = new StreamReader(stream, encoding);
                }

                String result = reader.ReadToEnd();//获取HTTP响应数据
                // Without both a control and a callback, the body is read and then discarded.
                if (asyncParam.control != null && asyncParam.onGetResult != null)
                {
                    // BeginInvoke needs a window handle, so the handle is created first if the
                    // control has not been shown yet. This runs on a thread-pool callback thread,
                    // which has no message loop, so the handle is made on the UI thread through the
                    // main window.
                    if (!asyncParam.control.Created)
                    { FormMain.m_mainform.Invoke(new MethodInvoker(asyncParam.control.CreateControl)); }
                    // BeginInvoke queues the callback on the control's thread without waiting. The
                    // finally block may therefore close everything before the callback runs, which
                    // is harmless because the result string is already fully read.
                    asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), asyncParam.objParam, result);
                }
            }
            catch (Exception ex)
            {
                // This catch also covers aborts from AbortOnTimeout and HTTP error statuses, since
                // EndGetResponse throws a WebException for them. Each such case posts a null
                // result.
                FormMain.logger.AddErr(ex, null);
                if (asyncParam.control != null && asyncParam.onGetResult != null)
                {
                    if (!asyncParam.control.Created)
                    { FormMain.m_mainform.Invoke(new MethodInvoker(asyncParam.control.CreateControl)); }
                    asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), asyncParam.objParam, null);//null为返回结果
                }
            }
            finally
            {
                if (reader != null)
                { reader.Close(); }
                if (stream != null)
                { stream.Close(); }
                if (webResponse != null)
                { webResponse.Close(); }
                // Aborting the request after a completed read releases it and clears hwRequest for
                // reuse.
                if (asyncParam != null)
                { asyncParam.Close(); }
            }
        }
        /// <summary>
        /// 获取HttpWEb的同步结果
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static String SyncGetReqeust(String url)
        {
            // Blocks the calling thread for up to the 20-second timeout. It returns the decoded
            // body, or null after logging any failure, HTTP error statuses included.
            HttpWebRequest  webRequest  = null;
            HttpWebResponse webResponse = null;
            Stream          stream      = null;
            StreamReader    reader      = null;
            try
            {
                System.Console.WriteLine("同步HTTP:"+url);
                // TickCount gives a millisecond difference, which is printed once the body has
                // been read.
                int startTicks=System.Environment.TickCount;
                webRequest = WebRequest.Create(url) as HttpWebRequest;
                webRequest.Method               =   "GET";         //GET请求
                webRequest.KeepAlive            =   keepalive;
                webRequest.Timeout              =   20000;
                webRequest.AllowAutoRedirect    =   true;
                webRequest.Proxy                =   null;
                webRequest.UseDefaultCredentials = false;
                webRequest.Headers["Accept-Encoding"] = "gzip";
                webRequest.CookieContainer      = cookie;

                webRequest.UserAgent = GetUserAgent();
                //字符串用以向所访问的网站传达有关浏览器的类型等信息
                webResponse = webRequest.GetResponse() as HttpWebResponse;
                //返回结果
                stream = webResponse.GetResponseStream();//GetResponseStream方法返回响应的数据流然后得到响应内容

                System.Text.Encoding encoding = null;//定义编码方式

                // Uses the same charset rule as AsyncGetResponse, with GB2312 first, then UTF-8,
                // and GB2312 as the fallback.
                if (webResponse.ContentType.ToUpper().IndexOf("GB2312") >= 0)
                {
                    encoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                else if (webResponse.ContentType.ToUpper().IndexOf("UTF-8") >= 0)
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                else
                {
                    encoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                //接下来获取服务器端返回的响应头中的ContentEncoding属性
                if (webResponse.ContentEncoding.Contains("gzip"))
                {
                    //解压读取
                    reader = new StreamReader(new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress), encoding);
                }
                else
                {
                    reader = new StreamReader(stream, encoding);
                }
                //最后调用流读取方法 注意参数采用指定的编码格式
                string result= reader.ReadToEnd();//读取HTTP响应数据
                int endTicks = System.Environment.TickCount;
                System.Console.WriteLine(string.Format("耗时:{0}ms",endTicks-startTicks));
                return result;//返回结果
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
            finally
            {
                if (reader != null)
                { reader.Close(); }
                if (stream != null)
                { stream.Close(); }
                if (webResponse != null)
                { webResponse.Close(); }
                // Abort runs on every path, after the response has been read or after the failure.
                if (webRequest != null)
                { webRequest.Abort(); }
            }
        }
        /// <summary>
        /// Posts data as a form-encoded body and returns the decoded response text, or null after
        /// logging. The form content type and the body are added only when data is non-empty, so an
        /// empty string sends a POST with no body. Output of EncodePostData fits data directly.
        /// </summary>
        public static String SyncPostReqeust(String url, String data)
        {
            HttpWebRequest webRequest = null;
            HttpWebResponse webResponse = null;
            Stream stream = null;
            StreamReader reader = null;
            try
            {
                System.Console.WriteLine("同步HTTP:" + url);
                webRequest = WebRequest.Create(url) as HttpWebRequest;//协议的请求
                webRequest.Method = "POST";
                webRequest.KeepAlive = keepalive;
                webRequest.Timeout = 20000;
                webRequest.AllowAutoRedirect = true;
                webRequest.Proxy = null;
                webRequest.UseDefaultCredentials = false;
                webRequest.Headers["Accept-Encoding"] = "gzip";
                webRequest.CookieContainer = cookie;
                webRequest.UserAgent = GetUserAgent();

                //如果有数据则加入Post数据(POST方式有提交数据这里保存了数据内容)
                if (data != null && data.Length > 0)
                {
                    webRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                    // Disposing the writer closes the request stream and finishes the body. That
                    // has to happen before GetResponse is called. StreamWriter's default encoding
                    // is UTF-8, which matches the declared charset.
                    using (StreamWriter strmWriter = new StreamWriter(webRequest.GetRequestStream()))
                    {
                        strmWriter.Write(data);
                        strmWriter.Flush();//强制输入资源
                    }
                }

                //返回结果
                webResponse = webRequest.GetResponse() as HttpWebResponse;
                stream = webResponse.GetResponseStream();//这个和异步方法一模一样
                System.Text.Encoding encoding = null;//定义编码方式

                // Uses the same charset selection as the other text readers.
                if (webResponse.ContentType.ToUpper().IndexOf("GB2312") >= 0)
                {
                    encoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                else if (webResponse.ContentType.ToUpper().IndexOf("UTF-8") >= 0)
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                else
                {
                    encoding = System.Text.Encoding.GetEncoding("GB2312");
                }

                if (webResponse.ContentEncoding.Contains("gzip"))
                {
                    //解压读取
                    reader = new StreamReader(new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress), encoding);
                }
                else
                {
                    reader = new StreamReader(stream, encoding);
                }
                return reader.ReadToEnd();//读取HTTP响应数据

            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
            finally
            {
                if (reader != null)
                { reader.Close(); }
                if (stream != null)
                { stream.Close(); }
                if (webResponse != null)
                { webResponse.Close(); }
                if (webRequest != null)
                { webRequest.Abort(); }
            }
        }
        /// <summary>
        /// Downloads the body as raw bytes and returns null after logging any failure. It sends no
        /// user agent, and the 20-second limit applies both to getting the response and to each
        /// stream read.
        /// </summary>
        public static byte[] SyncGetFile(string url)//下载文件
        {
            HttpWebRequest webRequest = null;
            HttpWebResponse webResponse = null;
            Stream stream = null;
            StreamReader reader = null;
            try
            {
                System.Console.WriteLine("同步HTTP:" + url);
                webRequest = WebRequest.Create(url) as HttpWebRequest;
                webRequest.Method = "GET";
                webRequest.KeepAlive = keepalive;
                webRequest.Timeout = 20000;
                webRequest.ReadWriteTimeout = 20000;
                webRequest.AllowAutoRedirect = true;
                webRequest.Proxy = null;
                webRequest.UseDefaultCredentials = false;
                webRequest.Headers["Accept-Encoding"] = "gzip";
                webRequest.CookieContainer = cookie;

                //返回结果
                webResponse = webRequest.GetResponse() as HttpWebResponse;
                stream = webResponse.GetResponseStream();
                // The decompressor replaces the stream variable, so the finally block closes the
                // GZipStream, and that in turn closes the response stream it wraps. The returned
                // bytes are the decompressed payload.
                if (webResponse.ContentEncoding.Contains("gzip"))
                { stream = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress); }

                long length = webResponse.ContentLength;
                long total = 0;
                using (MemoryStream mem = new MemoryStream())
                {
                    // Reads in 1024-byte chunks until Read returns 0. For example, a 2500-byte
                    // body arrives as reads of 1024, 1024, 452 and then 0, so Read can return
                    // fewer bytes than the buffer holds before the end.
                    byte[] data = new byte[1024];
                    int bytes = stream.Read(data, 0, data.Length);
                    while (bytes > 0)
                    {
                        total += bytes;
                        mem.Write(data, 0, bytes);
                        bytes = stream.Read(data, 0, data.Length);
                    }
                    // ToArray copies the accumulated bytes. Returning from inside the using block
                    // still disposes the MemoryStream and runs the finally cleanup.
                    return mem.ToArray();
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
            finally
            {
                if (reader != null)
                { reader.Close(); }
                // This closes the GZipStream when the body was compressed; otherwise it closes the
                // raw response stream.
                if (stream != null)
                { stream.Close(); }
                if (webResponse != null)
                { webResponse.Close(); }
                if (webRequest != null)
                { webRequest.Abort(); }
            }
        }
    }
}
