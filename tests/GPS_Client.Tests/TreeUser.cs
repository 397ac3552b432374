using System;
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
    /// fleet menus, clicks a node in the green pick-a-fleet mode.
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
            app.SignIn(server, type, name, pw, web);
            return server;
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
            app.UiAsync(() => ClientUi.Menu(Tree.ContextMenuStripCar, car, item));
        }

        /// <summary>
        /// A left click on the node (in the pick-a-fleet mode this picks the destination).
        /// </summary>
        public void Click(TreeNode node)
        {
            // the point is taken once the node is scrolled into view and the tree finds it there, and
            // once the pick-a-fleet mode is on: the prompt box is shown before it is set
            System.Drawing.Point p = System.Drawing.Point.Empty;
            Assert.True(ClientApp.WaitFor(() => app.Ui(() =>
            {
                if (!Tree.enterTeamSelection)
                    return false;
                node.EnsureVisible();
                System.Drawing.Rectangle b = node.Bounds;
                p = new System.Drawing.Point(b.X + 4, b.Y + b.Height / 2);
                return Tree.treeViewTeams.GetNodeAt(p.X, p.Y) == node;
            })), "node in view");
            app.UiAsync(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Tree.treeViewTeams, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) }));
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
