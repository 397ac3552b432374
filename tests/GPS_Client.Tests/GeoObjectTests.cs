/*
 * Tests the geo-object forms: a point is added from the car menu, listed under the fleet, edited
 * by double-click and deleted. Save fills the form and clicks save without waiting, because every
 * save raises a message box that the test then answers. Row finds a list row by its name on the UI
 * thread. The point text shown in the list is checked against the text typed.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Points, lines and regions ("空间对象管理"): the coordinates typed into the form are what is sent.
    /// </summary>
    [Collection("client")]
    public class GeoObjectTests
    {
        private readonly ClientApp app = ClientApp.Get();
        /// <summary>
        /// A new TreeUser per test, built in the constructor over the shared ClientApp.
        /// </summary>
        private readonly TreeUser user;

        public GeoObjectTests()
        {
            user = new TreeUser(app);
        }

        /// <summary>
        /// A point added from the car menu (a malformed coordinate is refused first), edited from the list, and
        /// deleted from the list.
        /// </summary>
        [Fact]
        public void GeoPoint_AddFromCarMenu_EditAndDeleteFromList()
        {
            // Logged in with the web session as well as the socket.
            using (ServerProcess server = user.Login(0, "admin", "admin", true))
            {
                user.Expand(10);
                user.CarMenu(FormMain.user.GetCarByID(1001), "menuAddPtByCar");
                FormGeo geo = null;
                // WaitFor keeps reassigning geo, so the variable ends up holding the form that is
                // currently open.
                Assert.True(ClientApp.WaitFor(() => (geo = FormMain.m_mainform.m_FormGeo) != null && app.Ui(() => geo.Visible)), "geo form");
                // Semicolon-separated coordinates are refused; the form stays open for a retry.
                Save(geo, "P1", "113.93;22.54");
                app.Answer(DialogResult.OK);
                Assert.True(app.Ui(() => geo.Visible));
                // The same point with a comma is accepted.
                Save(geo, "P1", "113.93,22.54");
                app.Answer(DialogResult.OK);

                user.TeamMenu(FormMain.user.GetTeamByID(10), "menuManagerGeoByTeam");
                FormGeoList list = null;
                Assert.True(ClientApp.WaitFor(() => (list = FormMain.m_mainform.m_FormGeoList) != null), "geo list");
                ListView lv = (ListView)ClientApp.Find(list, "listViewGeo");
                Assert.True(ClientApp.WaitFor(() => Row(lv, "P1") != null), "listed");
                // Column 3 holds the point text exactly as typed.
                Assert.Equal("113.93,22.54", app.Ui(() => Row(lv, "P1").SubItems[3].Text));

                app.Ui(() =>
                {
                    Row(lv, "P1").Selected = true;
                    // ListView has no public way to raise DoubleClick, so the protected
                    // OnDoubleClick is invoked by reflection on the selected row.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { System.EventArgs.Empty });
                });
                Assert.True(ClientApp.WaitFor(() => (geo = FormMain.m_mainform.m_FormGeo) != null && app.Ui(() => geo.Visible && ClientApp.Find(geo, "textBoxName").Text == "P1")), "edit form");
                Save(geo, "P2", "113.95,22.55");
                app.Answer(DialogResult.OK);
                // Renaming replaces the row rather than adding one: P2 appears and P1 is gone.
                Assert.True(ClientApp.WaitFor(() => Row(lv, "P2") != null && Row(lv, "P1") == null), "edited");

                // UiAsync, because the delete button raises prompts that the two Answers below
                // close in order.
                app.UiAsync(() =>
                {
                    Row(lv, "P2").Selected = true;
                    ((Button)ClientApp.Find(list, "buttonDel")).PerformClick();
                });
                app.Answer(DialogResult.OK);
                app.Answer(DialogResult.OK);
                // One row stays in the list after the delete.
                Assert.True(ClientApp.WaitFor(() => Row(lv, "P2") == null && app.Ui(() => lv.Items.Count) == 1), "deleted");
                app.Ui(() => list.Close());
            }
        }

        /// <summary>
        /// The caller must Answer the box that follows, or the next UI call blocks behind it.
        /// </summary>
        private void Save(FormGeo geo, string name, string points)
        {
            app.UiAsync(() =>
            {
                ClientApp.Find(geo, "textBoxName").Text = name;
                ClientApp.Find(geo, "textBoxPoints").Text = points;
                ((Button)ClientApp.Find(geo, "buttonSave")).PerformClick();
            });
        }

        /// <summary>
        /// Matches on column 1, the name; returns null when no row has that name.
        /// </summary>
        private ListViewItem Row(ListView lv, string name)
        {
            return app.Ui(() => lv.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == name));
        }
    }
}
