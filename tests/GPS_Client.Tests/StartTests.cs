/*
 * Drives the client's start over real sockets. One test uses a port where nothing listens. Another
 * has the test itself act as the server through a TcpListener: it reads the client's framed login
 * and answers with a frame written in two parts, split inside a UTF-8 character, so the client
 * must join two reads. After login it checks the team tree, client.xml and Config reloaded from
 * that file, then drops the link and expects a new connection with the same login frame. A last
 * test feeds separator-delimited records straight to Team.getTeamList and Car.getCarsList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The start: login dialog, the connection-failed path, and a login reply that arrives in two
    /// reads (framing, a character cut in two, tree fill, client.xml saved for the updater, a new
    /// connection when the server closes the link).
    /// </summary>
    [Collection("client")]
    public class StartTests
    {
        /// <summary>
        /// The client instance comes from ClientApp.Get and is shared across the "client"
        /// collection, so FormMain state can be left over from an earlier test.
        /// </summary>
        private readonly ClientApp app = ClientApp.Get();

        [Fact]
        public void Login_NothingListening_ShowsFailureAndKeepsRunning()
        {
            // No listener is opened on this port, so the client's connect attempt is refused and
            // it takes its failure path.
            int closedPort = ClientApp.FreePort();
            app.LoginDialog(closedPort, ClientApp.FreePort(), 0, "admin", "admin");

            FormLogin dlg = FormMain.m_mainform.m_FormLogin;
            // The dialog's OK button is re-enabled only after the failed attempt ends, so waiting
            // for it also waits for the attempt to end.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(dlg, "buttonOK").Enabled)), "connection-failed path re-enables the dialog");
            Assert.False(FormMain.hasLogin);
            Assert.True(app.Ui(() => dlg.Visible && !FormMain.m_mainform.IsDisposed));
        }

        [Fact]
        public void Login_ReplySplitAcrossTwoReads_FillsTreeAndSavesHost()
        {
            // Port 0 lets the system choose a free port; the port it picked is read back from
            // LocalEndpoint.
            TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
            peer.Start();
            int port = ((IPEndPoint)peer.LocalEndpoint).Port;
            try
            {
                // Nothing serves web port 8081 here; the value only has to come back from
                // client.xml.
                app.LoginDialog(port, 8081, 0, "admin", "secret");
                using (TcpClient c = peer.AcceptTcpClient())
                {
                    NetworkStream ns = c.GetStream();
                    string login = ReadFrame(ns);
                    Assert.Equal("AL0\u000Eadmin\u000Esecret\u000E5.1.1.8", login);

                    string root = "1\u000E0\u000Eadmin\u000Esecret\u000E\u000E\u000E\u000E1\u000E1\u000E1\u000E1";
                    string teams = "11\u000E-1\u000EFleet A\u000E2\u000E1\u000E0\u000E2\u000E1\u000F\u000F12\u000E-1\u000E车队B\u000E0\u000E0\u000E0\u000E0\u000E0";
                    string cars = "";
                    byte[] reply = Encoding.UTF8.GetBytes("noise" + Constant.HEAD + "AF1" + root + "\0" + teams + "\0" + cars + Constant.FOOT);
                    // the cut falls inside the first character of 车队B
                    int half = Encoding.UTF8.GetByteCount("noise" + Constant.HEAD + "AF1" + root + "\0" + teams.Substring(0, teams.IndexOf('车'))) + 1;
                    // The first write ends one byte into the three-byte UTF-8 form of 车, so the
                    // first read ends mid-character and only the joined bytes decode to 车队B.
                    ns.Write(reply, 0, half);
                    ns.Flush();
                    // longer than the receive thread's 1 s wait for a connected socket, so the halves come in two reads
                    Thread.Sleep(1500);
                    ns.Write(reply, half, reply.Length - half);

                    Assert.True(ClientApp.WaitFor(() => FormMain.hasLogin && app.Ui(() => FormMain.m_mainform.m_FormLogin == null)), "logged in");
                    Assert.Equal(2, FormMain.user.TeamRoot.children.Count);
                    Assert.Equal("Fleet A", FormMain.user.GetTeamByID(11).TeamName);
                    Assert.Equal("车队B", FormMain.user.GetTeamByID(12).TeamName);
                    Assert.Equal(2, FormMain.user.TeamRoot.carAllNum);
                    Assert.Equal(2, app.Ui(() => FormMain.m_mainform.carListView.treeViewTeams.Nodes[0].Nodes.Count));

                    // The updater reads the first <hosts> element's host and webport from the same file.
                    XmlDocument doc = new XmlDocument();
                    // The client wrote this file to Config.APP_PATH during login.
                    doc.Load(Path.Combine(Config.APP_PATH, "client.xml"));
                    XmlElement hosts = (XmlElement)doc.DocumentElement.GetElementsByTagName("hosts")[0];
                    Assert.Equal("127.0.0.1", hosts.GetElementsByTagName("host")[0].InnerText);
                    Assert.Equal("8081", hosts.GetElementsByTagName("webport")[0].InnerText);
                    // Reloading from the file shows the saved port and user round-trip. The
                    // password is kept only when AutoLogin is on.
                    Config.loadFromFile();
                    Assert.Equal(port, Config.HostList[0].Port);
                    Assert.Equal("admin", Config.UserList[0].Name);
                    Assert.Equal(Config.AutoLogin ? "secret" : "", Config.UserList[0].Psw);
                }

                // the server closes the link: the client connects again at once and logs in
                Assert.True(ClientApp.WaitFor(() => peer.Pending(), 5000), "connects again");
                // This is the second connection, made after the first TcpClient was disposed and
                // the link closed.
                using (TcpClient c = peer.AcceptTcpClient())
                {
                    // The client sends the same credentials again without the dialog.
                    Assert.Equal("AL0\u000Eadmin\u000Esecret\u000E5.1.1.8", ReadFrame(c.GetStream()));
                }
            }
            finally
            {
                // Stopping the listener in finally frees the port even when an assertion throws.
                peer.Stop();
            }
        }

        /// <summary>
        /// Reads until the first footer appears and returns the text between the header and that
        /// footer. Bytes before the header are dropped. n &gt; 0 fails the test if the peer closes
        /// before a footer arrives.
        /// </summary>
        private static string ReadFrame(NetworkStream ns)
        {
            StringBuilder sb = new StringBuilder();
            byte[] buf = new byte[1024];
            // A peer that stays silent makes Read throw after 10 s instead of hanging the test.
            ns.ReadTimeout = 10000;
            while (sb.ToString().IndexOf(Constant.FOOT) < 0)
            {
                int n = ns.Read(buf, 0, buf.Length);
                Assert.True(n > 0);
                sb.Append(Encoding.UTF8.GetString(buf, 0, n));
            }
            string s = sb.ToString();
            int head = s.IndexOf(Constant.HEAD);
            return s.Substring(head + 1, s.IndexOf(Constant.FOOT) - head - 1);
        }

        [Fact]
        public void RecordLists_SkipEmptyAndMalformedRecords()
        {
            // The parsers run without a login here, so a User with an empty TeamRoot is created
            // only when no earlier test left one.
            if (FormMain.user == null)
            {
                FormMain.user = new User();
                FormMain.user.TeamRoot = new Team();
            }
            // Team IDs 5 and 6 come out: the empty record and the one starting with "bad" are
            // skipped, while record 6 is kept despite having only three fields, with parent 5.
            List<Team> teams = Team.getTeamList("5\u000E-1\u000EA\u000E1\u000E0\u000E0\u000E1\u000E0\u000F\u000Fbad\u000F6\u000E5\u000EB", true);
            Assert.Equal(new[] { 5, 6 }, teams.ConvertAll(t => t.TeamID).ToArray());
            Assert.Equal(5, teams[1].ParentTeamID);

            // flags: stopped, free, has join time; service time in seconds since 1970 (Beijing time)
            List<Car> cars = Car.getCarsList("7\u000E5\u000EA-1\u000Edrv\u000E0\u000E110\u000E2\u000F8\u000E5\u000EA-2\u000E\u000E\u000E1\u000E0", true);
            // Only car 7 is returned; record 8 is rejected.
            Assert.Single(cars);
            Assert.Equal(1, cars[0].Stoped);
            Assert.True(cars[0].isFree);
            Assert.Equal(2, cars[0].CarIcon);
            // A service-time field of 0 seconds is 1970-01-01 Beijing time, converted to local
            // time and formatted with Pub.strDateTimeFormat.
            Assert.Equal(Pub.bjToLocal(new DateTime(1970, 1, 1)).ToString(Pub.strDateTimeFormat), cars[0].OverServiceTime);
        }
    }
}
