using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Search from the tree's box (CS), a click on a hit in a fleet not loaded yet (CP → CM →
    /// node shown), and the advanced search dialog.
    /// </summary>
    [Collection("client")]
    public class SearchTests
    {
        private readonly ClientApp app = ClientApp.Get();

        [Fact]
        public void Search_KeywordHitInUnloadedFleetAndAdvanced()
        {
            using (ServerProcess server = new ServerProcess())
            {
                app.SignIn(server, 0, "admin", "admin", false);
                Control view = FormMain.m_mainform.carListView;
                ListView result = (ListView)ClientApp.Find(view, "listViewResult");

                // Typing starts the search after a pause; the rows show the car number beside the icon.
                app.Ui(() => ClientApp.Find(view, "comboBoxExKey").Text = "B2000");
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => result.Items.Count == 2)), "hits");
                Assert.Equal(new[] { "粤B20003", "粤B20004" }, app.Ui(() => result.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(t => t).ToArray()));

                // The hit's fleet (深圳分队 under 华南车队) is not loaded: its chain is fetched and
                // the car's node is selected.
                Assert.Null(FormMain.user.GetTeamByID(11));
                app.Ui(() => ClientUi.Click(result, result.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "粤B20003")));
                Car car = null;
                Assert.True(ClientApp.WaitFor(() => (car = FormMain.user.GetCarByID(1003)) != null && app.Ui(() => car.Node != null && ClientUi.Tree.SelectedNode == car.Node)), "hit shown");
                Assert.Equal("深圳分队[1/2]", app.Ui(() => car.Node.Parent.Text));
                Assert.Equal("admin[6/10]", app.Ui(() => ClientUi.Tree.Nodes[0].Text));

                // Advanced search: first condition (car number) contains "a3".
                app.UiAsync(() => ((Button)ClientApp.Find(view, "buttonQueryCar")).PerformClick());
                FormComplexSearch dlg = app.WaitForm<FormComplexSearch>();
                app.Ui(() =>
                {
                    ClientApp.Find(dlg, "textBoxKey1").Text = "a3";
                    ((Button)ClientApp.Find(dlg, "buttonQuery")).PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => !dlg.Visible && result.Items.Count == 2 && result.Items[0].SubItems[1].Text.StartsWith("粤A3"))), "advanced hits");
            }
        }
    }
}
