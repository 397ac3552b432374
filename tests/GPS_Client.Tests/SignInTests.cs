using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Sign in against the stand-in: AF3 and retry in the same dialog, the tree from AF, the web
    /// login and the lists it loads; a fleet account (non-admin path of the web login) and the
    /// re-login after an empty reply.
    /// </summary>
    [Collection("client")]
    public class SignInTests
    {
        private readonly ClientApp app = ClientApp.Get();

        [Fact]
        public void SignIn_WrongPasswordThenRetry_FillsTreeAndWebLists()
        {
            using (ServerProcess server = new ServerProcess())
            {
                app.LoginDialog(server.TcpPort, server.HttpPort, 0, "admin", "bad");
                FormLogin dlg = FormMain.m_mainform.m_FormLogin;
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(dlg, "buttonOK").Enabled)), "AF3 gives the dialog back");
                Assert.False(FormMain.hasLogin);

                app.Ui(() =>
                {
                    ClientApp.Find(dlg, "textBoxPw").Text = "admin";
                    ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => FormMain.hasLogin && app.Ui(() => FormMain.m_mainform.m_FormLogin == null)), "logged in");
                Assert.Equal("admin[6/10]", app.Ui(() => ClientUi.Tree.Nodes[0].Text));
                Assert.Equal(new[] { "华东车队[3/4]", "华南车队[3/6]" }, app.Ui(() => ClientUi.Texts(ClientUi.Tree.Nodes[0].Nodes)));

                // The web login follows the socket login at once; its lists fill the bottom tabs.
                ListView stolen = ClientUi.List("listViewStolen");
                ListView alarms = ClientUi.List("listViewAlarm");
                ListView over = FormMain.m_mainform.overSvrListView.Controls.OfType<ListView>().First();
                Assert.True(ClientApp.WaitFor(() => WebServerThread.m_Login
                    && app.Ui(() => stolen.Items.Count == 1 && alarms.Items.Count == 4 && over.Items.Count == 4), 8000), "web lists");
                Assert.Equal("粤B20004", app.Ui(() => stolen.Items[0].Text));
                Assert.False(FormMain.user.bHideTeamPsw);
            }
        }

        [Fact]
        public void SignIn_FleetAccount_ReadsSwitchWithoutStallAndLogsInAgainOnEmptyReply()
        {
            using (ServerProcess server = new ServerProcess())
            {
                StandInWeb admin = new StandInWeb(server, 0, "admin", "admin");
                admin.Call("userPermission!set.action", "type=2&id=10&permissionType=0&isOpen=True");

                app.SignIn(server, 2, "fleet1", "123456", false);
                Assert.Equal(10, FormMain.user.TeamRoot.TeamID);
                Assert.Equal("华南车队[3/6]", app.Ui(() => ClientUi.Tree.Nodes[0].Text));

                // getSwitch runs synchronously on the UI thread right after the list requests: all
                // of them must be answered (before the 10 s timeout of the list requests).
                ListView alarms = ClientUi.List("listViewAlarm");
                Assert.True(ClientApp.WaitFor(() => FormMain.user.bHideTeamPsw && app.Ui(() => alarms.Items.Count == 3), 8000), "switch and alarms");

                // The session is lost (the client's cookie is dropped): the keepAlive gets an empty
                // body and the client logs in again.
                typeof(FormMain).Assembly.GetType("RalroRa.HttpRequest").GetMethod("clearCookie").Invoke(null, null);
                WebServerThread.WebServer_SendPulse();
                Assert.True(ClientApp.WaitFor(() => Regex.Matches(admin.Call("operation!getOperationList.action?opUser=fleet1"), "\"remark\":\"login\"").Count == 2), "web login again");
                Assert.True(ClientApp.WaitFor(() => WebServerThread.m_Login));
            }
        }
    }
}
