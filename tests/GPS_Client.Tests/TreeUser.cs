using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// What a user does in the fleet jobs: expands fleets in the car tree, picks menu items of the car and
    /// fleet menus, clicks a node in the green pick-a-fleet mode, answers message boxes and the file dialog.
    /// </summary>
    public sealed class TreeUser
    {
        private readonly ClientApp app;

        public TreeUser(ClientApp app)
        {
            this.app = app;
        }

        public static TeamsMgr.CarsMgrView Tree
        {
            get { return FormMain.m_mainform.carListView; }
        }

        /// <summary>
        /// Starts a fresh stand-in and logs in through the login dialog; with web, waits for the web session.
        /// </summary>
        public ServerProcess Login(int type, string name, string pw, bool web)
        {
            ServerProcess server = new ServerProcess();
            Login(server, type, name, pw, web);
            return server;
        }

        public void Login(ServerProcess server, int type, string name, string pw, bool web)
        {
            app.SignIn(server, type, name, pw, web);
        }

        /// <summary>
        /// Expands the fleet's node (the tree fetches its sub-fleets and cars) and waits for them.
        /// </summary>
        public Team Expand(int teamId)
        {
            Team t = null;
            Assert.True(ClientApp.WaitFor(() => (t = FormMain.user.GetTeamByID(teamId)) != null && app.Ui(() => t.TeamNode != null)), "fleet " + teamId);
            app.Ui(() => t.TeamNode.Expand());
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => t.isChildTeamsMount && !t.isLoading)), "fleet " + teamId + " loaded");
            if (app.Ui(() => t.CarNode != null))
            {
                app.Ui(() => t.CarNode.Expand());
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => t.isChildCarsMount && !t.isLoading)), "cars of fleet " + teamId);
            }
            return t;
        }

        /// <summary>
        /// A fleet menu item, as after a right click on the fleet's node (the menu is set up for it first).
        /// </summary>
        public void TeamMenu(Team team, string item)
        {
            app.UiAsync(() =>
            {
                Tree.treeViewTeams.SelectedNode = team.TeamNode;
                Tree.ContextMenuStripTeam.Tag = team;
                typeof(TeamsMgr.CarsMgrView).GetMethod("contextMenuStripTeam_Setting", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Tree, new object[] { team.TeamNode, team });
                ClientApp.MenuItem(Tree.ContextMenuStripTeam.Items, item).PerformClick();
            });
        }

        public void CarMenu(Car car, string item)
        {
            app.UiAsync(() =>
            {
                Tree.ContextMenuStripCar.Tag = car;
                ClientApp.MenuItem(Tree.ContextMenuStripCar.Items, item).PerformClick();
            });
        }

        /// <summary>
        /// A left click on the node (in the pick-a-fleet mode this picks the destination).
        /// </summary>
        public void Click(TreeNode node)
        {
            // the point is taken once the node is scrolled into view and the tree finds it there
            System.Drawing.Point p = System.Drawing.Point.Empty;
            Assert.True(ClientApp.WaitFor(() => app.Ui(() =>
            {
                node.EnsureVisible();
                System.Drawing.Rectangle b = node.Bounds;
                p = new System.Drawing.Point(b.X + 4, b.Y + b.Height / 2);
                return Tree.treeViewTeams.GetNodeAt(p.X, p.Y) == node;
            })), "node in view");
            app.UiAsync(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Tree.treeViewTeams, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) }));
        }

        public string Answer(DialogResult answer)
        {
            return app.Answer(answer);
        }

        /// <summary>
        /// Types the path into the open file dialog and presses its Open button.
        /// </summary>
        public void PickFile(string path)
        {
            System.Windows.Forms.Form dlg = null;
            Assert.True(ClientApp.WaitFor(() => (dlg = app.Ui(() => Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Visible && AllControls(f).OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown)))) != null), "file dialog");
            app.Ui(() =>
            {
                AllControls(dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                AllControls(dlg).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control g in AllControls(child))
                {
                    yield return g;
                }
            }
        }

        /// <summary>
        /// A fleet as the stand-in stores it (team_cs_getInfo): [id, parentId, name, linkman, ., teams, cars, ., ., password, tel, address, ...].
        /// </summary>
        public static JArray StoredTeam(ServerProcess server, int teamId)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                string json = wc.DownloadString(server.WebRoot + "/WebServ/team_cs_getInfo.do?clientid=0&tid=" + teamId);
                return json.StartsWith("[") ? JArray.Parse(json) : null;
            }
        }
    }
}
