using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
        /// Logs out when logged in, then fills the login dialog and presses OK.
        /// </summary>
        public void LoginDialog(int port, int webPort, int type, string name, string pw)
        {
            if (Ui(() => FormMain.hasLogin || FormMain.m_mainform.m_FormLogin == null))
            {
                UiAsync(() => ((ToolStripMenuItem)FormMain.m_mainform.MainMenuStrip.Items[0]).DropDownItems["menuLogout"].PerformClick());
            }
            FormLogin dlg = null;
            Assert.True(WaitFor(() => (dlg = FormMain.m_mainform.m_FormLogin) != null && Ui(() => dlg.Visible && Find(dlg, "buttonOK").Enabled)), "login dialog");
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
    }

    [CollectionDefinition("client")]
    public class ClientCollection
    {
    }
}
