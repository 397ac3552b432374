/*
 * Performs HTTP requests three ways: an asynchronous chain that reports back on a control's
 * thread, a blocking GET returning the body as text, and a blocking file download with percentage
 * progress. The asynchronous path starts in AsyncHttpWebRequest, which sends a body through
 * AsyncGetRequest when content is present before reading the reply in AsyncGetResponse, or goes
 * straight to AsyncGetResponse otherwise. Each Begin call is paired with AbortOnTimeout, and the
 * AsyncHttpParam passed as async state carries the request, callback and callback argument through
 * every step.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;

namespace TellaDex
{
    class HttpRequest
    {
        #region "标准HTTP操作"
        /// <summary>
        /// HTTP异步请求
        /// </summary>
        /// <param name="asyncParam">请求相关信息，控件，回调函数等</param>
        public static void AsyncHttpWebRequest(AsyncHttpParam asyncParam)
        {
            try
            {
                Console.WriteLine("异步HTTP:" + asyncParam.url);
                // A request already placed in the parameter is reused; otherwise one is created
                // from url. Close resets the field to null, so a reused parameter object gets a
                // fresh request.
                if (asyncParam.hwRequest == null)
                {
                    asyncParam.hwRequest = WebRequest.Create(asyncParam.url) as HttpWebRequest;
                }

                asyncParam.hwRequest.Method = asyncParam.method;

                asyncParam.hwRequest.KeepAlive = true;
                // Timeout is in milliseconds and governs synchronous calls only; the Begin calls
                // below rely on AbortOnTimeout, which reuses this value, to enforce the same
                // 20-second limit.
                asyncParam.hwRequest.Timeout = 20000;
                asyncParam.hwRequest.AllowAutoRedirect = true;
                asyncParam.hwRequest.Proxy = null;
                asyncParam.hwRequest.UseDefaultCredentials = false;

                // gzip is only requested; AutomaticDecompression is not set, so AsyncGetResponse
                // checks ContentEncoding and decompresses itself.
                asyncParam.hwRequest.Headers["Accept-Encoding"] = "gzip";
                asyncParam.hwRequest.ContentType = "application/json;charset=UTF-8";
                // A non-empty body needs the request stream first, so the response is requested
                // from AsyncGetRequest once the body is written.
                if (asyncParam.content != null && asyncParam.content.Length > 0)
                {
                    AbortOnTimeout(asyncParam.hwRequest.BeginGetRequestStream(new AsyncCallback(AsyncGetRequest), asyncParam), asyncParam.hwRequest);
                }
                else
                {
                    AbortOnTimeout(asyncParam.hwRequest.BeginGetResponse(new AsyncCallback(AsyncGetResponse), asyncParam), asyncParam.hwRequest);
                }

            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
                // Failures before any Begin call still report a null result, but only when both
                // control and callback are set, since delivery goes through control.BeginInvoke.
                if (asyncParam != null)
                {
                    if (asyncParam.control != null && asyncParam.onGetResult != null)
                    {
                        asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), new object[] { asyncParam.objParam, null });
                    }
                    asyncParam.Close();
                }
            }
        }

        /// <summary>
        /// Registers a one-shot wait on the pending operation's handle for the request's Timeout.
        /// If the handle is not signalled in time the request is aborted, which makes the pending
        /// End call throw and sends the chain into its catch, so the caller gets null.
        /// </summary>
        private static void AbortOnTimeout(IAsyncResult ar, HttpWebRequest request)
        {
            System.Threading.ThreadPool.RegisterWaitForSingleObject(ar.AsyncWaitHandle, delegate(object state, bool timedOut)
            {
                if (timedOut) { ((HttpWebRequest)state).Abort(); }
            }, request, request.Timeout, true);
        }

        /// <summary>
        /// 异步HTTP请求的回调函数
        /// </summary>
        /// <param name="ar"></param>
        private static void AsyncGetRequest(IAsyncResult ar)
        {
            AsyncHttpParam asyncParam = ar.AsyncState as AsyncHttpParam;
            if (asyncParam == null)
            {
                return;
            }

            Stream reqStream = null;
            StreamWriter sw = null;
            try
            {
                reqStream = asyncParam.hwRequest.EndGetRequestStream(ar);

                // StreamWriter writes UTF-8 without a byte order mark by default, matching the
                // charset in ContentType.
                sw = new StreamWriter(reqStream);
                sw.Write(asyncParam.content);
                // The request stream has to be closed before the response is requested.
                sw.Close();

                AbortOnTimeout(asyncParam.hwRequest.BeginGetResponse(new AsyncCallback(AsyncGetResponse), asyncParam), asyncParam.hwRequest);
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
                if (asyncParam.control != null && asyncParam.onGetResult != null)
                {
                    asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), new object[] { asyncParam.objParam, null });
                }
                if (asyncParam != null)
                {
                    asyncParam.Close();
                }
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (reqStream != null)
                {
                    reqStream.Close();
                }
            }
        }

        /// <summary>
        /// 异步HTTP请求的回调函数,获得HTTP响应，关于是否有输入流的判断留给开发者来做
        /// </summary>
        /// <param name="ar"></param>
        private static void AsyncGetResponse(IAsyncResult ar)
        {
            AsyncHttpParam asyncParam = ar.AsyncState as AsyncHttpParam;
            if (asyncParam == null)
            {
                return;
            }
            HttpWebResponse httpResponse = null;
            Stream respStream = null;
            StreamReader reader = null;
            try
            {
                // EndGetResponse throws for error status codes and after an abort, so such replies
                // reach the catch and yield a null result.
                httpResponse = asyncParam.hwRequest.EndGetResponse(ar) as HttpWebResponse;
                respStream = httpResponse.GetResponseStream();

                System.Text.Encoding respEncoding = null;

                // The charset comes from Content-Type by case-insensitive substring match:
                // application/json;charset=utf-8 is read as UTF-8, while text/plain with no
                // charset falls back to GB2312. GB2312 is checked first, so it wins if both
                // appear.
                if (httpResponse.ContentType.ToUpper().IndexOf("GB2312") >= 0)
                {
                    respEncoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                else if (httpResponse.ContentType.ToUpper().IndexOf("UTF-8") >= 0)
                {
                    respEncoding = System.Text.Encoding.UTF8;
                }
                else
                {
                    respEncoding = System.Text.Encoding.GetEncoding("GB2312");
                }  
                
                // A gzip Content-Encoding wraps the stream in a GZipStream; otherwise bytes are
                // decoded as they arrive.
                if (httpResponse.ContentEncoding.Contains("gzip"))
                {
                    reader = new StreamReader(new System.IO.Compression.GZipStream(respStream,System.IO.Compression.CompressionMode.Decompress), respEncoding);
                }
                else
                {
                    reader = new StreamReader(respStream, respEncoding);
                }
                string html = reader.ReadToEnd();
                
                if (asyncParam.control != null && asyncParam.onGetResult != null)
                {
                    // BeginInvoke queues the callback on the control's thread with objParam and
                    // the body as its two arguments, without waiting for it to run.
                    asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), asyncParam.objParam, html);
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
                if (asyncParam.control != null && asyncParam.onGetResult != null)
                {
                    asyncParam.control.BeginInvoke(new OnGetResult(asyncParam.onGetResult), new object[] { asyncParam.objParam, null });
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (respStream != null)
                {
                    respStream.Close();
                }
                if (httpResponse != null)
                {
                    httpResponse.Close();
                }
                // Close runs on every exit, success included, aborting the request and clearing
                // hwRequest.
                if (asyncParam != null)
                {
                    asyncParam.Close();
                }
            }
        }

        /// <summary>
        /// 同步HTTP请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static String SyncHttpReqeust(String url)
        {
            // Blocks the calling thread for a GET with the same headers, timeout and decoding as
            // the asynchronous path, returning the body, or null after logging any failure, HTTP
            // error statuses included.
            HttpWebRequest hwRequest = null;
            HttpWebResponse hwResponse = null;
            Stream respStream = null;
            StreamReader reader = null;
            try
            {
                Console.WriteLine("同步HTTP:" + url);
                hwRequest = WebRequest.Create(url) as HttpWebRequest;

                hwRequest.Method = "GET";

                hwRequest.KeepAlive = true;
                hwRequest.Timeout = 20000;
                hwRequest.AllowAutoRedirect = true;
                hwRequest.Proxy = null;
                hwRequest.UseDefaultCredentials = false;

                hwRequest.Headers["Accept-Encoding"] = "gzip";

                hwResponse = hwRequest.GetResponse() as HttpWebResponse;

                respStream = hwResponse.GetResponseStream();

                System.Text.Encoding respEncoding = null;

                if (hwResponse.ContentType.ToUpper().IndexOf("GB2312") >= 0)
                {
                    respEncoding = System.Text.Encoding.GetEncoding("GB2312");
                }
                else if (hwResponse.ContentType.ToUpper().IndexOf("UTF-8") >= 0)
                {
                    respEncoding = System.Text.Encoding.UTF8;
                }
                else
                {
                    respEncoding = System.Text.Encoding.GetEncoding("GB2312");
                }

                if (hwResponse.ContentEncoding.Contains("gzip"))
                {
                    reader = new StreamReader(new System.IO.Compression.GZipStream(respStream,System.IO.Compression.CompressionMode.Decompress), respEncoding);
                }
                else
                {
                    reader = new StreamReader(respStream, respEncoding);
                }
                
                string html = reader.ReadToEnd();
                return html;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (respStream != null)
                {
                    respStream.Close();
                }
                if (hwResponse != null)
                {
                    hwResponse.Close();
                }
                if (hwRequest != null)
                {
                    hwRequest.Abort();
                }
            }
        }

        public static bool DownloadFile(String url, String localPath, OnDownload onDownload)
        {
            // Streams a GET reply straight to localPath in chunks of up to 1024 bytes, returning
            // true on success and false after logging any failure. No gzip is requested and
            // nothing is decompressed, so the file holds the bytes as received.
            HttpWebRequest hwRequest = null;
            HttpWebResponse hwResponse = null;
            Stream respStream = null;

            try
            {
                Console.WriteLine("同步下载文件:" + url);
                hwRequest = WebRequest.Create(url) as HttpWebRequest;

                hwRequest.Method = "GET";

                hwRequest.KeepAlive = true;
                hwRequest.Timeout = 20000;
                hwRequest.AllowAutoRedirect = true;
                hwRequest.Proxy = null;
                hwRequest.UseDefaultCredentials = false;

                hwResponse = hwRequest.GetResponse() as HttpWebResponse;

                respStream = hwResponse.GetResponseStream();

                // ContentLength is -1 when the server sends no length; then only the final 100 is
                // reported.
                long length = hwResponse.ContentLength;

                if (!Directory.Exists(Config.getPathName(localPath)))
                {
                    Directory.CreateDirectory(Config.getPathName(localPath));
                }

                using (Stream fileStream = new FileStream(localPath, FileMode.Create))
                {
                    long readOffset = 0;
                    byte[] buffer = new byte[1024];

                    int iRead = respStream.Read(buffer, 0, buffer.Length);
                    while (iRead > 0)
                    {
                        readOffset += iRead;
                        fileStream.Write(buffer, 0, iRead);
                        if (onDownload != null && length > 0)
                        {
                            // Progress is bytes so far times 100 over the total: with length 4096,
                            // a first read of 1024 bytes reports 25. The product is computed in
                            // long, so large files do not overflow before dividing.
                            onDownload((int)(readOffset * 100 / length));
                        }

                        iRead = respStream.Read(buffer, 0, buffer.Length);
                    }

                    if (onDownload != null)
                    {
                        // 100 is reported once the stream ends, whether or not intermediate values
                        // were sent.
                        onDownload(100);
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
                return false;
            }
            finally
            {
                if (respStream != null)
                {
                    respStream.Close();
                }
                if (hwResponse != null)
                {
                    hwResponse.Close();
                }
                if (hwRequest != null)
                {
                    hwRequest.Abort();
                }
            }
        }

        #endregion


        /// <summary>
        /// Receives the caller's objParam unchanged and the response text, or null when the request
        /// failed.
        /// </summary>
        public delegate void OnGetResult(object objParam, String result);
        /// <summary>
        /// Receives a completion percentage on the thread that called DownloadFile.
        /// </summary>
        public delegate void OnDownload(int iValue);

        /// <summary>
        /// Carries one asynchronous request through its callbacks; set url, method and, for a body,
        /// content, plus control and onGetResult to receive the result.
        /// </summary>
        public class AsyncHttpParam
        {
            public HttpWebRequest hwRequest;
            public String method;
            public String url;
            public String content;
            /// <summary>
            /// Without a control no callback is made, because the result is delivered through its
            /// BeginInvoke.
            /// </summary>
            public Control control;
            public OnGetResult onGetResult;
            public object objParam;

            /// <summary>
            /// Aborts the request and clears the field; calling it again does nothing.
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

    }
}
