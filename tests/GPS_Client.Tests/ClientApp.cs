using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The client as a user runs it: its own entry point (Program.Main) on a UI thread, with client.xml
    /// beside the exe. One instance per test process (FormMain and its threads are static), so tests
    /// that use it sit in the "client" collection and log in through the login dialog themselves.
    /// </summary>
    public sealed class ClientApp
    {
        private static ClientApp instance;
        private static readonly object sync = new object();

        public static ClientApp Get()
        {
            lock (sync)
            {
                if (instance == null)
                {
                    instance = new ClientApp();
                }
                return instance;
            }
        }

        private ClientApp()
        {
            // The test host's base directory has no trailing separator; the exe's has one.
            Config.APP_PATH = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            WriteClientXml(Config.APP_PATH, "127.0.0.1", FreePort(), FreePort());
            Thread ui = new Thread(() => typeof(FormMain).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(WaitFor(() => FormMain.m_mainform != null && FormMain.m_mainform.IsHandleCreated, 20000), "main window");
        }

        public static void WriteClientXml(string dir, string host, int port, int webPort)
        {
            File.WriteAllText(Path.Combine(dir, "client.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<client><hosts><host>" + host + "</host><port>" + port
                + "</port><webhost>" + host + "</webhost><webport>" + webPort + "</webport></hosts></client>");
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static bool WaitFor(Func<bool> cond, int ms = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                try
                {
                    if (cond())
                        return true;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread and waits for the result.
        /// </summary>
        public T Ui<T>(Func<T> f)
        {
            return (T)FormMain.m_mainform.Invoke(f);
        }

        public void Ui(Action a)
        {
            FormMain.m_mainform.Invoke(a);
        }

        /// <summary>
        /// Starts an action on the UI thread without waiting (it may open a modal dialog).
        /// </summary>
        public void UiAsync(Action a)
        {
            FormMain.m_mainform.BeginInvoke(a);
        }

        /// <summary>
        /// The open form of type T, once it is shown.
        /// </summary>
        public T WaitForm<T>(int ms = 10000) where T : System.Windows.Forms.Form
        {
            T form = null;
            Assert.True(WaitFor(() => (form = FindForm<T>()) != null && Ui(() => form.Visible), ms), typeof(T).Name + " shown");
            return form;
        }

        public T FindForm<T>() where T : System.Windows.Forms.Form
        {
            return Ui(() => Application.OpenForms.OfType<T>().LastOrDefault());
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>
        /// A menu item by name at any depth (Mono's Items.Find(name, true) does not look into drop-downs).
        /// </summary>
        public static ToolStripItem MenuItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripDropDownItem dd = item as ToolStripDropDownItem;
                ToolStripItem found = item.Name == name ? item : dd != null ? MenuItem(dd.DropDownItems, name) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Closes the windows an earlier step left open (message boxes, dialogs), then ends the session
        /// through the System menu, leaving the login dialog open as at the start.
        /// </summary>
        public void Logout()
        {
            Ui(() =>
            {
                foreach (System.Windows.Forms.Form f in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    if (f.Visible && !(f is FormMain) && !(f is FormLogin))
                    {
                        f.DialogResult = DialogResult.Cancel;
                        f.Hide();
                    }
                }
            });
            if (Ui(() => FormMain.hasLogin || FormMain.m_mainform.m_FormLogin == null))
            {
                UiAsync(() => MenuItem(FormMain.m_mainform.MainMenuStrip.Items, "menuLogout").PerformClick());
            }
            FormLogin dlg = null;
            Assert.True(WaitFor(() => !FormMain.hasLogin && (dlg = FormMain.m_mainform.m_FormLogin) != null && Ui(() => dlg.Visible && Find(dlg, "buttonOK").Enabled)), "login dialog");
        }

        /// <summary>
        /// Logs out, then fills the login dialog and presses OK.
        /// </summary>
        public void LoginDialog(int port, int webPort, int type, string name, string pw)
        {
            Logout();
            FormLogin dlg = FormMain.m_mainform.m_FormLogin;
            Ui(() =>
            {
                Find(dlg, "comboBoxHost").Text = "127.0.0.1";
                Find(dlg, "textBoxPort").Text = port.ToString();
                Find(dlg, "textBoxWebHost").Text = "127.0.0.1";
                Find(dlg, "textBoxWebPort").Text = webPort.ToString();
                ((ComboBox)Find(dlg, "comboBoxType")).SelectedIndex = type;
                Find(dlg, "comboBoxName").Text = name;
                Find(dlg, "textBoxPw").Text = pw;
                ((Button)Find(dlg, "buttonOK")).PerformClick();
            });
        }

        /// <summary>
        /// Logs in through the dialog and waits for the tree; with web, also for the web session
        /// the *.action calls need (it follows the socket login).
        /// </summary>
        public void SignIn(ServerProcess server, int type, string name, string pw, bool web)
        {
            LoginDialog(server.TcpPort, server.HttpPort, type, name, pw);
            Assert.True(WaitFor(() => FormMain.hasLogin && Ui(() => FormMain.m_mainform.m_FormLogin == null && FormMain.m_mainform.carListView.treeViewTeams.Nodes.Count == 1)), "logged in");
            Assert.True(!web || WaitFor(() => WebServerThread.m_Login, 40000), "web session");
        }

        /// <summary>
        /// Waits for a message box and answers it; returns its text.
        /// </summary>
        public string Answer(DialogResult answer)
        {
            System.Windows.Forms.Form box = null;
            Assert.True(WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible))) != null), "message box");
            return Ui(() =>
            {
                FieldInfo msg = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                string t = (msg != null ? (string)msg.GetValue(box) + " " : "") + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Where(c => c != ""));
                box.DialogResult = answer;
                return t;
            });
        }

        /// <summary>
        /// Types the path into the open or save file dialog that comes up and accepts it.
        /// </summary>
        public void ChooseFile(string path)
        {
            System.Windows.Forms.Form dlg = null;
            Assert.True(WaitFor(() => (dlg = Ui(() => Application.OpenForms.Cast<System.Windows.Forms.Form>()
                .LastOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible))) != null), "file dialog");
            Ui(() =>
            {
                dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dlg.AcceptButton.PerformClick();
            });
        }
    }

    [CollectionDefinition("client")]
    public class ClientCollection
    {
    }
}
