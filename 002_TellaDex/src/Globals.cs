/*
 * Keeps shared settings in static fields and moves them to and from XML files. loadConfigFile
 * builds webRoot from client.xml, loadServerPath fills the two remote paths from server.xml, and
 * loadUpdateFile turns the local update.xml into localUpdateList through parseUpdateFile.
 * getLocalUpdateNode searches that list, and saveUpdateFile writes it back using the element and
 * attribute names that parseUpdateFile reads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace TellaDex
{
    /// <summary>
    /// All members are static, so the fields act as process-wide state. APP_PATH must end with a
    /// directory separator because file names are appended to it by plain concatenation.
    /// </summary>
    public class Config
    {
        public const string MAIN_EXE = "GPS_Client";
        public const string CONFIG_FILE = "client.xml";
        public const string UPDATE_FILE = "update.xml";
        public const string SERVER_FILE = "server.xml";

        public static bool bSelfStart = false;

        public static string APP_PATH = "";
        public static string webRoot = ""; //升级服务器

        public static List<UpdateNode> localUpdateList = new List<UpdateNode>();

        public static string REMOTE_UPDATE_FILE = ""; //update.xml服务器下路径（文件全路径）
        public static string REMOTE_FILE_PATH = "";   //update.xml服务器下路径（仅路径）   

        public static bool loadConfigFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(APP_PATH + CONFIG_FILE);

                XmlElement root = doc.DocumentElement;

                XmlNodeList nodes = root.GetElementsByTagName("hosts"); //载入gps服务器
                if (nodes.Count > 0)
                {
                    string host = readXmlNode(nodes.Item(0) as XmlElement, "host");
                    int port = int.Parse(readXmlNode(nodes.Item(0) as XmlElement, "webport"));
                    webRoot = "http://" + host;
                    if (port != 80) webRoot += (":" + port);
                }

                return true;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
            }
            return false;
        }
        /// <summary>
        /// 通过读取文件server.xml，获取服务器及文件位置
        /// </summary>
        /// <returns></returns>
        public static bool loadServerPath()
        {
            // Returns true in every case, even when server.xml is missing or fails to parse; the
            // remote paths then keep their previous values.
            try
            {
                if (File.Exists(APP_PATH + SERVER_FILE))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(APP_PATH + SERVER_FILE);

                    // The indexer yields null when no such element exists, which the check relies
                    // on. The lowercase name attribute is preferred over Name, and with neither
                    // the field is left unchanged.
                    XmlNode node = doc.GetElementsByTagName("remote_file_path")[0];
                    if (node != null)
                    {
                        if (node.Attributes["name"] != null)
                        {
                            REMOTE_FILE_PATH = node.Attributes["name"].Value;
                        }
                        else if (node.Attributes["Name"] != null)
                        {
                            REMOTE_FILE_PATH = node.Attributes["Name"].Value;
                        }
                    }


                    node = doc.GetElementsByTagName("remote_update_file")[0];
                    if (node != null)
                    {
                        if (node.Attributes["name"] != null)
                        {
                            REMOTE_UPDATE_FILE = node.Attributes["name"].Value;
                        }
                        else if (node.Attributes["Name"] != null)
                        {
                            REMOTE_UPDATE_FILE = node.Attributes["Name"].Value;
                        }

                    }
                }
            }
            catch (Exception err)
            {
                FormMain.logger.AddErr(err, null);
            }
            return true;
        }

        public static bool loadUpdateFile()
        {
            StreamReader sr = null;
            try
            {
                if (File.Exists(APP_PATH + UPDATE_FILE))
                {
                    sr = new StreamReader(APP_PATH + UPDATE_FILE, System.Text.Encoding.GetEncoding("UTF-8"));
                    string content = sr.ReadToEnd();
                    // Clear empties the old list object before the field is replaced, so code
                    // still holding the old reference sees it empty. Malformed content gives an
                    // empty list rather than an exception.
                    localUpdateList.Clear();
                    localUpdateList = parseUpdateFile(content);
                }
                else
                {
                    localUpdateList.Clear();
                }
                return true;
            }
            catch (Exception err)
            {
                FormMain.logger.AddErr(err, null);
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
        }

        /// <summary>
        /// Collects every UpdateNode element at any depth, in document order. An element lacking
        /// Name, Version, Size or Url throws on the null attribute and is skipped by the empty
        /// inner catch; malformed XML is logged and an empty list is returned.
        /// </summary>
        public static List<UpdateNode> parseUpdateFile(string content)
        {
            List<UpdateNode> nodeList = new List<UpdateNode>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(content);
                
                XmlNodeList updateNode = doc.GetElementsByTagName("UpdateNode");
                for (int i = 0; i < updateNode.Count; i++)
                {
                    try
                    {
                        string name = updateNode[i].Attributes["Name"].Value;
                        string ver = updateNode[i].Attributes["Version"].Value;
                        string size = updateNode[i].Attributes["Size"].Value;
                        string url = updateNode[i].Attributes["Url"].Value;

                        UpdateNode node = new UpdateNode(name, ver, size, url);
                        nodeList.Add(node);
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
            }
            return nodeList;
        }

        /// <summary>
        /// Returns the first entry whose Name matches ignoring case under the current culture, or
        /// null when none does; a null Name throws inside the loop, is logged, and also gives null.
        /// </summary>
        public static UpdateNode getLocalUpdateNode(string Name)
        {
            UpdateNode node;
            try
            {
                foreach (UpdateNode item in localUpdateList)
                {
                    if (Name.Equals(item.Name,StringComparison.CurrentCultureIgnoreCase))
                    {
                        node = item;
                        return node;
                    }
                }
            }
            catch (Exception err)
            {
                FormMain.logger.AddErr(err, null);
            }
            return null;
        }

        /// <summary>
        /// 保存最新本地 update.xml 文件
        /// </summary>
        public static void saveUpdateFile()
        {
            // Rebuilds update.xml from scratch, overwriting the previous file; an empty list gives
            // an empty UpdateList root. Exceptions are not caught here.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><UpdateList></UpdateList>");

            XmlElement root = doc.DocumentElement;
            XmlElement e;

            foreach (UpdateNode item in localUpdateList)
            {
                e = doc.CreateElement("UpdateNode");
                e.SetAttribute("Name", item.Name);
                e.SetAttribute("Version", item.Version);
                e.SetAttribute("Size", item.Size);
                e.SetAttribute("Url", item.Url);
                root.AppendChild(e);
            }
            doc.Save(APP_PATH + UPDATE_FILE);
        }

        public static void saveUpdateFile(string updateXml)
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(updateXml);
            doc.Save(APP_PATH + UPDATE_FILE);
        }

        public static string getPathName(string name)
        {
            return Path.GetDirectoryName(name);
        }

        public static string getFileName(string name)
        {
            // Takes the text after the last backslash: a\b\c.txt gives c.txt, and a name without a
            // backslash comes back whole because LastIndexOf returns -1.
            return name.Substring(name.LastIndexOf('\\') + 1);
        }

        private static string readXmlNode(XmlElement node, string name)
        {
            // The indexer gives null when no descendant has that tag, so the InnerText access
            // throws.
            return node.GetElementsByTagName(name)[0].InnerText;
        }
    }

    public enum VER_TYPE : int
    {
        VER_TBIT = 0,
        VER_WXYD = 1,
        VER_YLT = 2,
        VER_WXJG = 3,
        VER_NC = 4,
    }
}
