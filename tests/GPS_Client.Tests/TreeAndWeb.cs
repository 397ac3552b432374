using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// A second web client on the stand-in with its own session, as another user's browser would
    /// have: to set up or read the server's store around a test.
    /// </summary>
    public sealed class StandInWeb
    {
        private readonly string root;
        private readonly CookieContainer cookies = new CookieContainer();

        public StandInWeb(ServerProcess server, int type, string name, string pw)
        {
            root = server.WebRoot + "/";
            Assert.Contains("\"ret\":true", Call("account!login.action", "type=" + type + "&name=" + name + "&password=" + pw));
        }

        /// <summary>
        /// GET when body is null, else a form POST; returns the reply body.
        /// </summary>
        public string Call(string action, string body = null)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(root + action);
            req.CookieContainer = cookies;
            req.Proxy = null;
            if (body != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(data, 0, data.Length);
                }
            }
            using (WebResponse rsp = req.GetResponse())
            using (StreamReader sr = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// The car tree and lists of the running client.
    /// </summary>
    public static class ClientUi
    {
        public static TreeView Tree
        {
            get { return FormMain.m_mainform.carListView.treeViewTeams; }
        }

        public static ListView List(string name)
        {
            return (ListView)ClientApp.Find(FormMain.m_mainform, name);
        }

        public static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// A mouse press on the node's text (scrolled into view first), as the tree receives it
        /// from the mouse.
        /// </summary>
        public static void Press(TreeNode node, MouseButtons button)
        {
            node.EnsureVisible();
            System.Drawing.Rectangle r = node.Bounds;
            MethodInfo m = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(node.TreeView, new object[] { new MouseEventArgs(button, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
        }

        /// <summary>
        /// A mouse click on a list row.
        /// </summary>
        public static void Click(ListView lv, ListViewItem item)
        {
            System.Drawing.Rectangle r = item.Bounds;
            MethodInfo m = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(lv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 10, r.Y + r.Height / 2, 0) });
        }

        public static void Menu(ContextMenuStrip menu, object tag, string item)
        {
            menu.Tag = tag;
            ClientApp.MenuItem(menu.Items, item).PerformClick();
        }

    }
}
