using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RalroRa
{
    /// <summary>
    /// 本地配置 client.xml（与升级程序共用）：
    /// 每个 hosts 元素是一个服务器（host/port/webhost/webport），第一个是最近登录的，升级程序只读它的 host 和 webport；
    /// users 中是登录过的账号，options 中是选项。
    /// </summary>
    public class Config
    {
        public const string CONFIG_FILE = "client.xml";

        public static string APP_PATH = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 服务器列表，第一个为最近登录的
        /// </summary>
        public static List<HostConfig> HostList = new List<HostConfig>();
        /// <summary>
        /// 账号列表，第一个为最近登录的
        /// </summary>
        public static List<UserConfig> UserList = new List<UserConfig>();

        public static string StrLanguage = "zh-Hans";
        public static int UserType = 0;
        public static bool AutoLogin = false;
        public static bool AutoWatchOnPoint = true;
        public static bool fCheckCarOnline = false;
        public static int PreProtocol = 0;
        public static int PreRouteway = 0;
        /// <summary>
        /// 地图页面的地图类型（MapBrowserHY 传给页面，页面初始化时报回）
        /// </summary>
        public static int Maptype = 0;

        public static string Map_Path
        {
            get { return APP_PATH + "maps\\NewMap\\page\\map.html"; }
        }

        public enum MapType { Map_Google = 0, Map_Baidu = 1 }

        /// <summary>
        /// 网页接口用的语言：cn 或 en
        /// </summary>
        public static string StrLanguageNet
        {
            get { return StrLanguage.StartsWith("zh") ? "cn" : "en"; }
        }

        /// <summary>
        /// 当前登录用户的 Web 服务器地址，不带结尾的 /
        /// </summary>
        public static string WebRoot
        {
            get
            {
                string host = FormMain.user != null ? FormMain.user.WebHost : HostList[0].WebHost;
                int port = FormMain.user != null ? FormMain.user.iWebPort : HostList[0].webPort;
                return "http://" + host + (port != 80 ? ":" + port : "");
            }
        }

        public static bool loadFromFile()
        {
            HostList.Clear();
            UserList.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(APP_PATH + CONFIG_FILE);
                XmlElement root = doc.DocumentElement;
                foreach (XmlElement h in root.GetElementsByTagName("hosts"))
                {
                    HostList.Add(new HostConfig(readNode(h, "host", ""), int.Parse(readNode(h, "port", "8800")),
                        readNode(h, "webhost", readNode(h, "host", "")), int.Parse(readNode(h, "webport", "80"))));
                }
                foreach (XmlElement u in root.GetElementsByTagName("user"))
                {
                    UserList.Add(new UserConfig(int.Parse(u.GetAttribute("type")), u.GetAttribute("name"), Pub.decode(u.GetAttribute("pw"))));
                }
                XmlElement op = root["options"];
                if (op != null)
                {
                    StrLanguage = readNode(op, "language", StrLanguage);
                    UserType = int.Parse(readNode(op, "usertype", UserType.ToString()));
                    AutoLogin = readNode(op, "autologin", "0") == "1";
                    AutoWatchOnPoint = readNode(op, "autowatch", "1") == "1";
                    fCheckCarOnline = readNode(op, "checkonline", "0") == "1";
                    Maptype = int.Parse(readNode(op, "maptype", Maptype.ToString()));
                }
                return true;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, CONFIG_FILE);
                return false;
            }
            finally
            {
                if (HostList.Count == 0)
                {
                    HostList.Add(new HostConfig("127.0.0.1", 8800, "127.0.0.1", 8080));
                }
            }
        }

        public static bool saveToFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = doc.CreateElement("client");
                doc.AppendChild(root);
                foreach (HostConfig hc in HostList)
                {
                    XmlElement h = doc.CreateElement("hosts");
                    addNode(h, "host", hc.Host);
                    addNode(h, "port", hc.Port.ToString());
                    addNode(h, "webhost", hc.WebHost);
                    addNode(h, "webport", hc.webPort.ToString());
                    root.AppendChild(h);
                }
                XmlElement users = doc.CreateElement("users");
                foreach (UserConfig uc in UserList)
                {
                    XmlElement u = doc.CreateElement("user");
                    u.SetAttribute("type", uc.Type.ToString());
                    u.SetAttribute("name", uc.Name);
                    u.SetAttribute("pw", Pub.encode(uc.Psw));
                    users.AppendChild(u);
                }
                root.AppendChild(users);
                XmlElement op = doc.CreateElement("options");
                addNode(op, "language", StrLanguage);
                addNode(op, "usertype", UserType.ToString());
                addNode(op, "autologin", AutoLogin ? "1" : "0");
                addNode(op, "autowatch", AutoWatchOnPoint ? "1" : "0");
                addNode(op, "checkonline", fCheckCarOnline ? "1" : "0");
                addNode(op, "maptype", Maptype.ToString());
                root.AppendChild(op);
                doc.Save(APP_PATH + CONFIG_FILE);
                return true;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, CONFIG_FILE);
                return false;
            }
        }

        /// <summary>
        /// 登录成功后保存服务器与账号，放在列表最前
        /// </summary>
        public static void AddLogin(string host, int port, string webHost, int webPort, int type, string name, string pw)
        {
            HostList.RemoveAll(h => h.Host == host && h.Port == port);
            HostList.Insert(0, new HostConfig(host, port, webHost, webPort));
            UserList.RemoveAll(u => u.Type == type && u.Name == name);
            UserList.Insert(0, new UserConfig(type, name, pw));
            saveToFile();
        }

        private static string readNode(XmlElement node, string name, string def)
        {
            XmlNodeList list = node.GetElementsByTagName(name);
            return list.Count > 0 ? list[0].InnerText : def;
        }

        private static void addNode(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = text;
            parent.AppendChild(e);
        }
    }
}
