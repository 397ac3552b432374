using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Editing, adding and deleting fleets, the own account, and the fleet password protection.
    /// </summary>
    [Collection("client")]
    public class FleetAccountTests
    {
        /// <summary>
        /// ClientApp.Get hands every test the single client of the process, so these tests rely on
        /// the "client" collection to run one after another.
        /// </summary>
        private readonly ClientApp app = ClientApp.Get();
        private readonly TreeUser user;

        public FleetAccountTests()
        {
            user = new TreeUser(app);
        }

        /// <summary>
        /// The tree holds only base records; the form fetches the fleet's full record, so an edit of one field
        /// keeps password, linkman and address.
        /// </summary>
        [Fact]
        public void EditFleet_OneFieldChanged_OthersKept()
        {
            using (ServerProcess server = user.Login(0, "admin", "admin", false))
            {
                user.Expand(10);
                user.TeamMenu(FormMain.user.GetTeamByID(12), "toolStripMenuItemTeamModify");
                FormTeamSetting dlg = app.WaitForm<FormTeamSetting>();
                // The dialog's OK button being enabled is the test's only sign that the full fleet
                // record has arrived; editing before it could send fields that are still empty.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(dlg, "buttonOK").Enabled)), "full record fetched");
                Assert.Equal("王五", app.Ui(() => ClientApp.Find(dlg, "textBoxLinkman").Text));
                app.Ui(() =>
                {
                    // Only the phone changes, so the later check that the name, linkman, password
                    // 123456 and address are unchanged shows that the form sent the full record
                    // and not just the tree's base record.
                    ClientApp.Find(dlg, "textBoxTel").Text = "020-88888888";
                    ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick();
                });

                // Either a disposed or a hidden dialog counts as closed.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => dlg.IsDisposed || !dlg.Visible)), "closed after the reply");
                Newtonsoft.Json.Linq.JArray stored = TreeUser.StoredTeam(server, 12);
                Assert.Equal(new[] { "广州分队", "王五", "123456", "020-88888888", "广州市天河区" },
                    new[] { (string)stored[2], (string)stored[3], (string)stored[9], (string)stored[10], (string)stored[11] });
            }
        }

        /// <summary>
        /// A new fleet appears under its parent; deleted after both confirmations it leaves the tree and its
        /// parent. A fleet with cars is refused and stays.
        /// </summary>
        [Fact]
        public void AddFleet_ThenDelete_GoneFromTree_FleetWithCarsRefused()
        {
            using (ServerProcess server = user.Login(0, "admin", "admin", false))
            {
                Team south = user.Expand(10);
                user.TeamMenu(south, "toolStripMenuItemTeamAddTeam");
                FormTeamSetting dlg = app.WaitForm<FormTeamSetting>();
                app.Ui(() =>
                {
                    ClientApp.Find(dlg, "textBoxTeamName").Text = "Foshan";
                    ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick();
                });
                Team foshan = null;
                // foshan is assigned inside the wait so the found fleet can be used afterwards;
                // the wait also requires its TreeNode, because the child list entry and the node
                // may not appear together.
                Assert.True(ClientApp.WaitFor(() => (foshan = app.Ui(() => south.children.Find(t => t.TeamName == "Foshan"))) != null && app.Ui(() => foshan.TeamNode != null)), "added");

                user.TeamMenu(foshan, "toolStripMenuItemTeamDel");
                // The delete asks twice, and both are answered OK.
                app.Answer(DialogResult.OK);
                app.Answer(DialogResult.OK);
                // A node whose TreeView is null has been taken out of the tree.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => foshan.TeamNode.TreeView == null && !south.children.Contains(foshan))), "deleted");
                Assert.Null(FormMain.user.GetTeamByID(foshan.TeamID));

                Team guangzhou = FormMain.user.GetTeamByID(12);
                user.TeamMenu(guangzhou, "toolStripMenuItemTeamDel");
                app.Answer(DialogResult.OK);
                app.Answer(DialogResult.OK);
                // A refused delete changes nothing that can be waited on, so a fixed pause gives
                // the server time to answer before the checks that fleet 12 is still stored and
                // still under its parent.
                Thread.Sleep(1000);
                Assert.NotNull(TreeUser.StoredTeam(server, 12));
                Assert.True(app.Ui(() => guangzhou.TeamNode.TreeView != null && south.children.Contains(guangzhou)));
            }
        }

        /// <summary>
        /// Root menu "修改信息": the login password is asked again, then the account form's changes are sent (AM).
        /// </summary>
        [Fact]
        public void OwnAccount_AfterPasswordCheck_Modified()
        {
            using (ServerProcess server = user.Login(0, "admin", "admin", false))
            {
                // The root's modify item first opens a password check, not the fleet form.
                user.TeamMenu(FormMain.user.TeamRoot, "toolStripMenuItemTeamModify");
                FormCheckPw check = app.WaitForm<FormCheckPw>();
                app.Ui(() =>
                {
                    ClientApp.Find(check, "textBoxPw").Text = "admin";
                    ((Button)ClientApp.Find(check, "buttonOK")).PerformClick();
                });
                FormUserInfo dlg = app.WaitForm<FormUserInfo>();
                app.Ui(() =>
                {
                    ClientApp.Find(dlg, "textBoxPw").Text = "admin2";
                    ClientApp.Find(dlg, "textBoxPwConfirm").Text = "admin2";
                    ClientApp.Find(dlg, "textBoxTel").Text = "0755-86666666";
                    ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick();
                });

                // Success is judged from the client's own user record, which is only updated with
                // the new password and phone once the change is accepted.
                Assert.True(ClientApp.WaitFor(() => FormMain.user.Pw == "admin2" && FormMain.user.Tel == "0755-86666666"), "accepted by the server");
            }
        }

        /// <summary>
        /// The admin protects fleet 10's password; its fleet account then has to give its password again before
        /// a fleet's settings open, and the password field shows *** and is kept.
        /// </summary>
        [Fact]
        public void PasswordProtection_FleetAccountChecksPasswordAndSeesItHidden()
        {
            // SignIn is called with web set to true, so each login also waits for the web session.
            using (ServerProcess server = new ServerProcess())
            {
                app.SignIn(server, 0, "admin", "admin", true);
                user.TeamMenu(FormMain.user.GetTeamByID(10), "ToolStripMenuItemOpenPro");
                Assert.Contains("设置成功", app.Answer(DialogResult.OK));

                // Type 2 is the index chosen in the login dialog's type combo box, here for the
                // fleet account fleet1.
                app.SignIn(server, 2, "fleet1", "123456", true);
                Assert.True(ClientApp.WaitFor(() => FormMain.user.bHideTeamPsw), "switch read at login");
                user.TeamMenu(FormMain.user.GetTeamByID(12), "toolStripMenuItemTeamModify");
                FormCheckPw check = app.WaitForm<FormCheckPw>();
                app.Ui(() =>
                {
                    ClientApp.Find(check, "textBoxPw").Text = "123456";
                    ((Button)ClientApp.Find(check, "buttonOK")).PerformClick();
                });
                FormTeamSetting dlg = app.WaitForm<FormTeamSetting>();
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(dlg, "buttonOK").Enabled)), "full record fetched");
                Assert.Equal("***", app.Ui(() => ClientApp.Find(dlg, "textBoxPassword").Text));
                // OK is pressed with "***" left in the password field; the stored password must
                // still be 123456 afterwards, not the mask.
                app.Ui(() => ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick());

                Assert.True(ClientApp.WaitFor(() => app.Ui(() => dlg.IsDisposed || !dlg.Visible)), "closed after the reply");
                Assert.Equal("123456", (string)TreeUser.StoredTeam(server, 12)[9]);
            }
        }
    }
}
