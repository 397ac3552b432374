// Part of the plain stand-in for the platform server (stubs/GpsServer): the HTTP listener. It routes
// "*!*.action" by the path suffix (any prefix is ignored), "*_cs_*.do" the same way, and serves any
// other GET path from the www folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GpsServer
{
    public class WebSession
    {
        public string id;
        public Account account;
        // The client's offset from UTC in hours, sent at login ("8.00").
        public double timeZone = 8;
    }

    /// <summary>
    /// A raw reply (the Excel export); every other handler returns JSON.
    /// </summary>
    public class RawReply
    {
        public byte[] body;
        public string contentType;
    }

    public class WebRequest
    {
        public HttpListenerContext ctx;
        public string name;
        public Dictionary<string, string> args = new Dictionary<string, string>();
        public WebSession session;

        public Account Acc
        {
            get { return session == null ? null : session.account; }
        }

        public string Get(string key)
        {
            string v;
            return args.TryGetValue(key, out v) && v != null ? v : "";
        }

        public int Int(string key, int def)
        {
            return Util.Int(Get(key), def);
        }
    }

    public class WebServer
    {
        public const string JsonType = "application/json;charset=UTF-8";
        public static readonly Dictionary<string, WebSession> Sessions = new Dictionary<string, WebSession>();

        HttpListener listener;
        string www;
        public int Port;

        public void Start(int port, string wwwDir)
        {
            www = wwwDir;
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread t = new Thread(Loop);
            t.IsBackground = true;
            t.Start();
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("http: " + ex.Message);
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(ctx); });
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                string last = path.Substring(path.LastIndexOf('/') + 1);
                if (last.EndsWith(".action", StringComparison.Ordinal) && last.Contains("!"))
                    ServeAction(ctx, last.Substring(0, last.Length - ".action".Length), true);
                else if (last.EndsWith(".do", StringComparison.Ordinal) && last.Contains("_cs_"))
                    ServeAction(ctx, last.Substring(0, last.Length - ".do".Length), false);
                else
                    ServeFile(ctx, path);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("http " + ctx.Request.RawUrl + ": " + ex);
                try
                {
                    Write(ctx, 200, JsonType, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { ret = false, success = false, msg = ex.Message })));
                }
                catch { }
            }
        }

        /// <summary>
        /// Query strings arrive escaped by System.Uri and are decoded as UTF-8. The *.action bodies are
        /// url-encoded; the *_cs_*.do bodies are sent as plain text and are split without decoding.
        /// </summary>
        static void Parse(string text, Dictionary<string, string> into, bool decode)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string k = eq < 0 ? pair : pair.Substring(0, eq);
                string v = eq < 0 ? "" : pair.Substring(eq + 1);
                if (decode)
                {
                    k = WebUtility.UrlDecode(k);
                    v = WebUtility.UrlDecode(v);
                }
                into[k] = v;
            }
        }

        void ServeAction(HttpListenerContext ctx, string name, bool isAction)
        {
            WebRequest r = new WebRequest();
            r.ctx = ctx;
            r.name = name;
            string raw = ctx.Request.RawUrl;
            int q = raw.IndexOf('?');
            if (q >= 0)
                Parse(raw.Substring(q + 1), r.args, true);
            if (ctx.Request.HasEntityBody)
            {
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = sr.ReadToEnd();
                if (!(ctx.Request.ContentType ?? "").StartsWith("text/html", StringComparison.OrdinalIgnoreCase))
                    Parse(body, r.args, isAction);
            }

            object reply;
            lock (Store.Sync)
            {
                if (isAction)
                {
                    Cookie ck = ctx.Request.Cookies["JSESSIONID"];
                    if (ck != null)
                        Sessions.TryGetValue(ck.Value, out r.session);
                    // Without a valid session every endpoint but login answers 200 with an empty body.
                    if (r.session == null && name != "account!login")
                    {
                        Write(ctx, 200, JsonType, new byte[0]);
                        return;
                    }
                    reply = Actions.Handle(r);
                }
                else
                    reply = WebServ.Handle(r);
            }
            RawReply rr = reply as RawReply;
            if (rr != null)
                Write(ctx, 200, rr.contentType, rr.body);
            else
                Write(ctx, 200, JsonType, Encoding.UTF8.GetBytes(((JToken)reply).ToString(Formatting.None)));
        }

        /// <summary>
        /// Starts a session for the account and sets its cookie on the reply.
        /// </summary>
        public static void NewSession(WebRequest r, Account a, double timeZone)
        {
            WebSession s = new WebSession();
            s.id = Guid.NewGuid().ToString("N").ToUpperInvariant();
            s.account = a;
            s.timeZone = timeZone;
            Sessions[s.id] = s;
            Cookie ck = new Cookie("JSESSIONID", s.id, "/");
            r.ctx.Response.SetCookie(ck);
            r.session = s;
        }

        void ServeFile(HttpListenerContext ctx, string path)
        {
            string rel = WebUtility.UrlDecode(path).TrimStart('/').Replace('\\', '/');
            string file = Path.Combine(www, rel.Replace('/', Path.DirectorySeparatorChar));
            if (ctx.Request.HttpMethod != "GET" || rel.Contains("..") || rel.Length == 0 || !File.Exists(file))
            {
                Write(ctx, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string type = ext == ".xml" ? "text/xml; charset=utf-8"
                : ext == ".html" || ext == ".htm" ? "text/html; charset=utf-8"
                : ext == ".txt" ? "text/plain; charset=utf-8"
                : "application/octet-stream";
            Write(ctx, 200, type, File.ReadAllBytes(file));
        }

        static void Write(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            HttpListenerResponse rsp = ctx.Response;
            rsp.StatusCode = status;
            rsp.ContentType = type;
            rsp.ContentLength64 = body.Length;
            rsp.OutputStream.Write(body, 0, body.Length);
            rsp.OutputStream.Close();
        }
    }
}
