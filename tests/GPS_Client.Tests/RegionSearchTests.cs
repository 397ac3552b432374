/*
 * Tests the fleet menu's region in/out search. After a login that loads car 1001, it types a
 * region large enough to hold every track, runs the search and reads the result rows as text. It
 * checks that there is one open stay per car and that the progress bar is full. Double-clicking
 * car 1001's row must open the history view for that car, from its entry time to the end of the
 * search range.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Region in/out search from the fleet menu: every car of the fleet is searched against a typed
    /// region, and double-clicking a stay that has not ended opens its history up to the range's end.
    /// </summary>
    [Collection("client")]
    public class RegionSearchTests : IDisposable
    {
        private readonly ClientApp app = ClientApp.Get();

        /// <summary>
        /// Logging out after each test lets the next SignIn start from a logged-out client.
        /// </summary>
        public void Dispose()
        {
            app.Logout();
        }

        [Fact]
        public void RegionSearch_Fleet_ListsStaysAndOpensHistoryOfOpenStay()
        {
            using (ServerProcess server = new ServerProcess())
            {
                // Reuses the history tests' login, which also loads fleet 10's cars.
                HistoryTests.LoginAndLoadCar(app, server, 10, 1001);
                app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripTeam, FormMain.user.GetTeamByID(10), "toolStripMenuItemSearchHisRegion"));
                FormSearchHisRegion form = app.WaitForm<FormSearchHisRegion>();
                ListView result = (ListView)ClientApp.Find(form, "listViewSearchResult");
                // The search runs synchronously inside this call, so the end picker's value is
                // read after the click.
                DateTime rangeEnd = app.Ui(() =>
                {
                    // A region holding every track of the fleet: each car stays inside to the end.
                    ClientApp.Find(form, "txtRegion").Text = "100,10;130,10;130,40;100,40";
                    ((Button)ClientApp.Find(form, "buttonX5")).PerformClick();
                    // The range end is captured here, because the history view must later show
                    // this exact end.
                    return ((DateTimePicker)ClientApp.Find(form, "dateTimePickerHisTime2")).Value;
                });

                // Each row becomes an array of its column texts.
                string[][] rows = app.Ui(() => result.Items.Cast<ListViewItem>()
                    .Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
                Assert.NotEmpty(rows);
                // Column 0, the plate, is distinct: exactly one stay per car.
                Assert.Equal(rows.Length, rows.Select(r => r[0]).Distinct().Count());
                // Column 1, the entry, is set, and column 2, the exit, is empty, since every car
                // stays inside to the end.
                Assert.All(rows, r => Assert.True(r[1] != "" && r[2] == ""));
                ProgressBar bar = (ProgressBar)ClientApp.Find(form, "progressBar");
                // The bar has reached its maximum, which is at least the number of rows.
                Assert.True(app.Ui(() => bar.Value == bar.Maximum && bar.Maximum >= rows.Length));

                int row = Array.FindIndex(rows, r => r[0] == "粤B10001");
                app.Ui(() =>
                {
                    result.Items[row].Selected = true;
                    // The same reflection call on OnDoubleClick opens the selected stay.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(result, new object[] { EventArgs.Empty });
                });
                HistoryView view = FormMain.m_mainform.m_historyView;
                Assert.Equal("粤B10001", app.Ui(() => ClientApp.Find(view, "cobCar").Text));
                // The history starts at the stay's entry time, parsed back from its column text.
                Assert.Equal(DateTime.Parse(rows[row][1]), app.Ui(() => ((DateTimePicker)ClientApp.Find(view, "dtpStart")).Value));
                // An open stay has no exit, so the history ends at the search range's end.
                Assert.Equal(rangeEnd, app.Ui(() => ((DateTimePicker)ClientApp.Find(view, "dtpEnd")).Value));
                app.Ui(() => form.Close());
            }
        }
    }
}
