/*
 * Holds process-wide settings in static members; loadFromFile fills the single policy flag from an
 * XML settings document.
 */
using System.Xml;

namespace RalroRa
{
    public class ConfigServer
    {
        public static string APP_PATH = "";
        private static bool policy_EditParamName = false;
        public static bool Policy_EditParamName
        {
            get { return ConfigServer.policy_EditParamName; }
            set { ConfigServer.policy_EditParamName = value; }
        }
        private ConfigServer()
        {
        }
        private static string readXmlNode(XmlElement node, string name)
        {
            return node.GetElementsByTagName(name)[0].InnerText;
        }
        /// <summary>
        /// The flag becomes true only when the first policy_EditParamName element under the root
        /// reads exactly "1". A missing element or a null document throws inside the try, so false
        /// is returned and the flag keeps its previous value.
        /// </summary>
        public static bool loadFromFile(XmlDocument doc)
        {
            bool ret = false;
            try
            {
                ConfigServer.policy_EditParamName = (readXmlNode(doc.DocumentElement, "policy_EditParamName") == "1") ? true : false;
                ret = true;
            }
            catch
            {
            }
            return ret;
        }
    }
}
