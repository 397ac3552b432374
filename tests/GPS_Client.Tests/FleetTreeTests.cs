using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The fleet tree against the stand-in: expanding a fleet (CG) with its roll call (PO) and
    /// counters, the team menu's re-download, and a request for a fleet's cars (CI → onFillCar).
    /// </summary>
    [Collection("client")]
    public class FleetTreeTests
    {
        private readonly ClientApp app = ClientApp.Get();

        [Fact]
        public void FleetTree_ExpandRollCallReDownloadAndCarsInfo()
        {
            using (ServerProcess server = new ServerProcess())
            {
                app.SignIn(server, 0, "admin", "admin", false);
                User user = FormMain.user;
                Team south = user.GetTeamByID(10);
                TreeNode root = app.Ui(() => ClientUi.Tree.Nodes[0]);

                // Expanding asks for the fleet's children and its roll call: the online car is
                // marked, and the counters stay those of the server.
                app.Ui(() => south.TeamNode.Expand());
                Assert.True(ClientApp.WaitFor(() => south.isChildCarsMount && user.GetCarByID(1001) != null && user.GetCarByID(1001).IsOnline), "children and roll call");
                Assert.False(user.GetCarByID(1002).IsOnline);
                Assert.Equal(new[] { Team.CarNodeName + "[1/2]", "广州分队[1/2]", "深圳分队[1/2]" }, app.Ui(() => ClientUi.Texts(south.TeamNode.Nodes)));
                Assert.Equal("华南车队[3/6]", app.Ui(() => south.TeamNode.Text));
                Assert.Equal("admin[6/10]", app.Ui(() => root.Text));

                // The team menu's re-download empties the fleet and fetches it again.
                ContextMenuStrip teamMenu = FormMain.m_mainform.carListView.ContextMenuStripTeam;
                Assert.Equal(0, app.Ui(() =>
                {
                    FormMain.m_mainform.carListView.showNode(south.TeamNode, false);
                    ClientUi.Menu(teamMenu, south, "toolStripMenuRefresh");
                    return south.TeamNode.Nodes.Count;
                }));
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => south.TeamNode.Nodes.Count == 3 && south.cars.Count == 2)), "fleet fetched again");
                // Its sub-fleets are back in the fleet list that the statistics and history pages offer.
                Assert.True(app.Ui(() => south.children.Count == 2 && south.children.All(user.TeamList.Contains)), "sub-fleets listed");

                // Commands to all cars of a fleet ask for its cars (CI): the fleet's own cars go to
                // the command page; the car of its unloaded sub-fleet is not hung under the fleet.
                Team east = user.GetTeamByID(20);
                app.Ui(() => ClientUi.Menu(teamMenu, east, "toolStripMenuItemOrderAll"));
                ListView orderCars = (ListView)ClientApp.Find(FormMain.m_mainform.m_carOrderView, "listCar");
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => orderCars.Items.Count == 3)), "cars on the command page");
                Assert.Equal(new[] { 1007, 1008, 1009 }, east.cars.Select(c => c.CarID).OrderBy(i => i).ToArray());
                Assert.NotNull(user.GetCarByID(1010));
                Assert.Equal("admin[6/10]", app.Ui(() => root.Text));
            }
        }
    }
}
