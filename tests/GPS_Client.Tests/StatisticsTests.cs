/*
 * Each test signs in as admin against its own server process, opens one statistics page, sets its
 * inputs on the UI thread and runs the query. Pages are opened either from the side bar through
 * Page<T> or from a tree context menu through ClientUi.Menu. Results are read from the page's
 * non-public dtTable through Member, or from its list view and jsonInfoResult. On table pages the
 * test first calls OnInit(0) on the page's MapBrowser, then calls onItemClick(row, column) to
 * follow a cell, and checks the drill-down table or the history view's date pickers. Actions that
 * raise modal boxes go through UiAsync, and the boxes are handled with app.Answer, app.WaitForm or
 * app.ChooseFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The statistics tab: each page opened from its side-bar button or from the car tree's statistics
    /// menus and queried against the stand-in. The table pages hand their DataTable to the map
    /// control's web page, which never loads under Mono, so they are checked by the page's own table;
    /// where a test clicks a row it makes the calls that page would make (MapBrowser.OnInit, onItemClick).
    /// </summary>
    [Collection("client")]
    public class StatisticsTests : IDisposable
    {
        private readonly ClientApp app = ClientApp.Get();
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts a server with fresh data
        /// and its own ports, and Dispose stops it.
        /// </summary>
        private readonly ServerProcess server = new ServerProcess();

        public void Dispose()
        {
            // Logging out before the server is killed leaves the shared client signed out for the
            // next test.
            app.Logout();
            server.Dispose();
        }

        #region helpers

        /// <summary>
        /// Walks up the base types because GetField with these flags does not return private fields
        /// declared in a base class. If no type in the chain declares the field, t becomes null and
        /// the loop throws.
        /// </summary>
        private static object Member(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                t = t.BaseType;
            return t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Logs in as admin through the dialog and waits for the web session the statistics calls need.
        /// </summary>
        private void Login()
        {
            // Every test calls this first, after a fresh server was started for the instance.
            app.SignIn(server, 0, "admin", "admin", true);
            // The web login's own calls (stolen cars, alarms, service list) are sent from the UI thread;
            // under Mono their replies need that thread, so a synchronous call made there before they
            // are in waits for a connection forever. A user is never that quick.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => FormMain.stolenList.Count > 0
                && Get<ListView>(FormMain.m_mainform, "listViewAlarm").Items.Count > 0
                && Get<ListView>(FormMain.m_mainform.overSvrListView, "listView").Items.Count > 0)), "login lists");
        }

        /// <summary>
        /// A click on the statistics tab, then on the side-bar button; the page it shows.
        /// </summary>
        private T Page<T>(string button) where T : UserControl
        {
            // Runs on the UI thread. It clicks the ButtonItem held in the statistics view's field
            // named by button, then returns the page stored in ctrlList under that same name, so
            // the field name and the key must match (for example btnSpeed). The cast throws if
            // that page is of another type.
            return app.Ui(() =>
            {
                FormMain.m_mainform.SelectStatisticView();
                ((ButtonItem)Member(FormMain.m_mainform.m_statisticView, button)).PerformClick();
                return (T)FormMain.m_mainform.m_statisticView.ctrlList[button];
            });
        }

        private Team TopTeam(string name)
        {
            // First throws when no team in TeamList has the name.
            return app.Ui(() => FormMain.user.TeamList.First(t => t.TeamName == name));
        }

        /// <summary>
        /// Expands the fleet and its cars node in the tree, as a user opens them, until the car is known.
        /// </summary>
        private Car TreeCar(string teamName, int carId)
        {
            Team team = TopTeam(teamName);
            // Expanding the node is what starts the fleet's load, as it would for a user.
            app.Ui(() => team.TeamNode.Expand());
            // CarNode must exist and isLoading must be false before the cars node can be expanded.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => team.CarNode != null && !team.isLoading)), "fleet node loaded");
            app.Ui(() => team.CarNode.Expand());
            Car car = null;
            // The assignment inside the lambda keeps the car found on the last poll, and that car
            // is returned.
            Assert.True(ClientApp.WaitFor(() => (car = app.Ui(() => FormMain.user.GetCarByID(carId, false))) != null), "car loaded");
            return car;
        }

        private DataTable Table(UserControl page)
        {
            // The pages build their results in this private DataTable, so reading it bypasses the
            // map page's rendering.
            return (DataTable)Member(page, "dtTable");
        }

        private static T Get<T>(object o, string name)
        {
            return (T)Member(o, name);
        }

        #endregion

        [Fact]
        public void StatMileage_CarMenuDayQuery_FillsHoursAndRowOpensHistory()
        {
            Login();
            Car car = TreeCar("华南车队", 1001);
            app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripCar, car, "menuStatMileageCar"));
            StatMileage page = app.Ui(() => (StatMileage)FormMain.m_mainform.m_statisticView.ctrlList["btnMileage"]);
            // Two hours back keeps the recent records inside the chosen day; just after midnight
            // it picks the previous day.
            DateTime day = DateTime.Now.AddHours(-2).Date;
            app.Ui(() =>
            {
                // what the map page does once loaded
                ((MapBrowser)ClientApp.Find(page, "webControl")).OnInit(0);
                ((DateTimePicker)ClientApp.Find(page, "dtDay")).Value = day;
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            DataTable dt = Table(page);
            // There are 25 rows: one per hour plus a total row at index 24. Column 3 holds the
            // mileage that the total must equal.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => dt.Rows.Count == 25)), "24 hours and the total");
            int sum = app.Ui(() => dt.Rows.Cast<DataRow>().Take(24).Sum(r => Convert.ToInt32(r[3])));
            Assert.True(sum > 0);
            Assert.Equal(sum.ToString(), app.Ui(() => dt.Rows[24][3].ToString()));
            // Column 1 holds the car number on every hour row.
            Assert.Equal("粤B10001", app.Ui(() => dt.Rows[0][1].ToString()));

            // a click on the action cell of hour 5 replays that hour
            app.Ui(() => ((MapBrowser)ClientApp.Find(page, "webControl")).onItemClick(5, 4));
            // onItemClick(5, 4) targets row 5 (hour 5) and column 4, so the history view opens
            // with its start at the day plus 5 hours.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => FormMain.m_mainform.m_historyView.Visible)), "history tab");
            Assert.Equal(day.AddHours(5), app.Ui(() => ((DateTimePicker)ClientApp.Find(FormMain.m_mainform.m_historyView, "dtpStart")).Value));
        }

        [Fact]
        public void StatOffline_TeamMenuMonth_FillsDaysAndDayCellDrillsDown()
        {
            Login();
            Team team = TopTeam("华东车队");
            app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripTeam, team, "menuStatOfflineTeam"));
            StatOffline page = app.Ui(() => (StatOffline)FormMain.m_mainform.m_statisticView.ctrlList["btnOffline"]);
            ComboBox cobCar = (ComboBox)ClientApp.Find(page, "cobCar");
            // Index 0 is selected once the menu has loaded the fleet's cars into the combo box.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => cobCar.SelectedIndex == 0)), "the fleet's cars");
            // This is a month query, so only the year and month of this value matter; the same
            // two-hour shift applies near midnight.
            DateTime month = DateTime.Now.AddHours(-2);
            app.Ui(() =>
            {
                ((MapBrowser)ClientApp.Find(page, "webControl")).OnInit(0);
                // the fleet's own car that has not reported for 200 hours
                cobCar.SelectedIndex = cobCar.Items.IndexOf("沪C40008");
                ((ComboBox)ClientApp.Find(page, "cobTime")).SelectedIndex = 1;
                ((DateTimePicker)ClientApp.Find(page, "dtMonth")).Value = month;
            });
            // The query is started with UiAsync, so the wait below polls its result.
            app.UiAsync(() => ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick());
            // Rows come to one per day of the month plus a total, for example 31 + 1 for a 31-day
            // month.
            int days = DateTime.DaysInMonth(month.Year, month.Month);
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => Table(page).Rows.Count == days + 1)), "the days and the total");
            DataTable dt = Table(page);
            // Column 3 holds the offline time as TimeSpan text. The sum of the day rows must equal
            // the total row at index days.
            TimeSpan sum = app.Ui(() => dt.Rows.Cast<DataRow>().Take(days).Aggregate(TimeSpan.Zero, (a, r) => a + TimeSpan.Parse(r[3].ToString())));
            Assert.Equal(sum, app.Ui(() => TimeSpan.Parse(dt.Rows[days][3].ToString())));
            Assert.True(sum > TimeSpan.Zero);

            // the offline cell of the day opens that day's offline spans
            app.Ui(() => ((MapBrowser)ClientApp.Find(page, "webControl")).onItemClick(month.Day - 1, 3));
            // Rows are zero-based, so the click used month.Day - 1 (row 14 for the 15th). After
            // the drill-down the time combo is back at index 0 and column 3's header no longer
            // starts with "#".
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => ((ComboBox)ClientApp.Find(page, "cobTime")).SelectedIndex == 0 && !Table(page).Columns[3].ColumnName.StartsWith("#") && Table(page).Rows.Count > 0)), "day spans");
            dt = Table(page);
            // In the day table, the last row's column 4 is the sum of column 4 over all the rows
            // above it.
            Assert.Equal(app.Ui(() => TimeSpan.Parse(dt.Rows[dt.Rows.Count - 1][4].ToString())), app.Ui(() => dt.Rows.Cast<DataRow>().Take(dt.Rows.Count - 1).Aggregate(TimeSpan.Zero, (a, r) => a + TimeSpan.Parse(r[4].ToString()))));
        }

        [Fact]
        public void StatSpeed_SideBarRangeQuery_CountsPerDayAndDayCellOpensHistory()
        {
            Login();
            StatSpeed page = Page<StatSpeed>("btnSpeed");
            ComboBox cobCar = (ComboBox)ClientApp.Find(page, "cobCar");
            // The car list fills asynchronously after the page opens.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => cobCar.Items.Count > 0)), "cars");
            DateTime end = DateTime.Now;
            app.Ui(() =>
            {
                ((MapBrowser)ClientApp.Find(page, "webControl")).OnInit(0);
                // IndexOf returns -1 if the car is not listed, and setting that index throws.
                cobCar.SelectedIndex = cobCar.Items.IndexOf("粤B10001");
                ((ComboBox)ClientApp.Find(page, "cobTime")).SelectedIndex = 2;
                ((DateTimePicker)ClientApp.Find(page, "dtDayStart")).Value = end.AddDays(-2);
                ((DateTimePicker)ClientApp.Find(page, "dtDayEnd")).Value = end;
                ((NumericUpDown)ClientApp.Find(page, "numSpeed")).Value = 60;
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            // A range from two days back to today counts three calendar days, plus the total row.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => Table(page).Rows.Count == 4)), "three days and the total");
            DataTable dt = Table(page);
            int sum = app.Ui(() => dt.Rows.Cast<DataRow>().Take(3).Sum(r => Convert.ToInt32(r[3])));
            Assert.True(sum > 0);
            Assert.Equal(sum.ToString(), app.Ui(() => dt.Rows[3][3].ToString()));

            // the action cell of the last day replays that whole day
            app.Ui(() => ((MapBrowser)ClientApp.Find(page, "webControl")).onItemClick(2, 4));
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => FormMain.m_mainform.m_historyView.Visible)), "history tab");
            // Clicking a whole day sets the history range from 00:00:00 to 23:59:59 of that day.
            Assert.Equal(end.Date, app.Ui(() => ((DateTimePicker)ClientApp.Find(FormMain.m_mainform.m_historyView, "dtpStart")).Value));
            Assert.Equal(end.Date.AddDays(1).AddSeconds(-1), app.Ui(() => ((DateTimePicker)ClientApp.Find(FormMain.m_mainform.m_historyView, "dtpEnd")).Value));
        }

        [Fact]
        public void StatSpeed_RangeEndBeforeStart_RefusedWithoutRequest()
        {
            Login();
            StatSpeed page = Page<StatSpeed>("btnSpeed");
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => ((ComboBox)ClientApp.Find(page, "cobCar")).Items.Count > 0)), "cars");
            // The click raises a modal message box, so it runs through UiAsync and the box is
            // closed by Answer.
            app.UiAsync(() =>
            {
                ((ComboBox)ClientApp.Find(page, "cobTime")).SelectedIndex = 2;
                ((DateTimePicker)ClientApp.Find(page, "dtDayStart")).Value = DateTime.Now;
                ((DateTimePicker)ClientApp.Find(page, "dtDayEnd")).Value = DateTime.Now.AddDays(-1);
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            app.Answer(DialogResult.OK);
            // The page refuses the range before querying: the button stays enabled and no rows are
            // added.
            Assert.True(app.Ui(() => ClientApp.Find(page, "btnQuery").Enabled));
            Assert.Equal(0, app.Ui(() => Table(page).Rows.Count));
        }

        [Fact]
        public void StatAlarm_CarMenuRange_CountsTheAlarmAndItsDayListsIt()
        {
            Login();
            Car car = TreeCar("华南车队", 1001);
            app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripCar, car, "menuStatAlarmCar"));
            StatAlarm page = app.Ui(() => (StatAlarm)FormMain.m_mainform.m_statisticView.ctrlList["btnAlarm"]);
            DateTime end = DateTime.Now;
            app.Ui(() =>
            {
                ((MapBrowser)ClientApp.Find(page, "webControl")).OnInit(0);
                ((ComboBox)ClientApp.Find(page, "cobTime")).SelectedIndex = 2;
                ((DateTimePicker)ClientApp.Find(page, "dtDayStart")).Value = end.AddDays(-2);
                ((DateTimePicker)ClientApp.Find(page, "dtDayEnd")).Value = end;
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => Table(page).Rows.Count == 4)), "three days and the total");
            DataTable dt = Table(page);
            // the stand-in's one alarm of this car, two hours back
            Assert.Equal("1", app.Ui(() => dt.Rows[3][3].ToString()));
            // The index of the day row whose count is "1" locates the alarm's day in the range.
            int row = app.Ui(() => dt.Rows.Cast<DataRow>().Take(3).ToList().FindIndex(r => r[3].ToString() == "1"));

            // its count cell opens that day's alarm list
            app.Ui(() => ((MapBrowser)ClientApp.Find(page, "webControl")).onItemClick(row, 3));
            // The alarm list has six columns, which is how it differs from the three-day count
            // table.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => Table(page).Columns.Count == 6 && Table(page).Rows.Count == 1)), "the day's alarm");
            dt = Table(page);
            Assert.Equal("粤B10001", app.Ui(() => dt.Rows[0][1].ToString()));
            // Column 5 must hold the same text that Position.ParseAlarm produces for that alarm
            // code.
            Assert.Equal(Position.ParseAlarm("a:2"), app.Ui(() => dt.Rows[0][5].ToString()));
        }

        [Fact]
        public void StatPreview_MoreCarsThanOneQuery_FormAlertPicksThePageAndExportFailsCleanly()
        {
            Login();
            // 1001 more cars in the fleet, through the client's own batch-add call
            string[] mnos = Enumerable.Range(0, 1001).Select(i => "99" + i.ToString("D8")).ToArray();
            string added = null;
            // The callback stores the reply text, and a non-null value marks the batch as
            // finished. The cars go into team 10.
            app.Ui(() => WebServerThread.WebServer_BatAddCar(mnos, 10, new WebServerThread.OnGetResult((o, r) => added = r)));
            Assert.True(ClientApp.WaitFor(() => added != null, 30000), "cars added");
            // a new login, so the fleet's cars are fetched again
            Login();

            Team team = TopTeam("华南车队");
            app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripTeam, team, "menuStatPreviewTeam"));
            StatPreview page = app.Ui(() => (StatPreview)FormMain.m_mainform.m_statisticView.ctrlList["btnPreview"]);
            List<Car> cars = Get<List<Car>>(page, "carList");
            // 1001 of the 1003 cars are the ones just added. Index 0 of cobCar is the all-cars
            // choice the query starts from.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => cars.Count == 1003 && ((ComboBox)ClientApp.Find(page, "cobCar")).SelectedIndex == 0), 30000), "the fleet's cars, all selected");

            app.UiAsync(() => ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick());
            // The alert appears because the fleet has more cars than one query takes.
            FormAlert alert = app.WaitForm<FormAlert>();
            app.Ui(() =>
            {
                ListBox pages = (ListBox)ClientApp.Find(alert, "listPage");
                // Two pages for 1003 cars; selecting index 1 and OK queries the second page.
                Assert.Equal(2, pages.Items.Count);
                pages.SelectedIndex = 1;
                ((ButtonX)ClientApp.Find(alert, "btnOK")).PerformClick();
            });
            // the second page holds the fleet's cars 1001 to 1003
            List<Car> second = app.Ui(() => cars.Skip(1000).Where(c => c.TeamID == 10).ToList());
            // The second page's rows are the cars of team 10 past the first 1000, in list order,
            // plus a total row.
            DataTable dt = Table(page);
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => dt.Rows.Count == second.Count + 1)), "the page's cars and the total");
            Assert.Equal(second.Select(c => c.CarNO), app.Ui(() => dt.Rows.Cast<DataRow>().Take(second.Count).Select(r => r[1].ToString()).ToList()));
            // The total row's column 3 must equal the sum of column 3 over the car rows.
            Assert.Equal(app.Ui(() => dt.Rows.Cast<DataRow>().Take(second.Count).Sum(r => Convert.ToInt32(r[3]))).ToString(), app.Ui(() => dt.Rows[second.Count][3].ToString()));

            // Excel export: OleDb is missing under Mono, the export reports its error and the client goes on
            app.UiAsync(() => ((ButtonX)ClientApp.Find(page, "btnExport")).PerformClick());
            // The HTTP port makes the file name differ between test runs.
            app.ChooseFile(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "stat_preview_" + server.HttpPort + ".xls"));
            // Answer returns the message box text, which must name OleDb.
            Assert.Contains("OleDb", app.Answer(DialogResult.OK));
            Assert.True(app.Ui(() => FormMain.m_mainform.Visible && ClientApp.Find(page, "btnQuery").Enabled));
        }

        [Fact]
        public void QueryOffline_TeamMenuOneDay_ListsTheSilentCar()
        {
            // Each query test signs in again so the page reads data from this test's server.
            Login();
            Team team = TopTeam("华南车队");
            app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripTeam, team, "menuQueryOfflineByTeam"));
            QueryOffline page = app.Ui(() => (QueryOffline)FormMain.m_mainform.m_statisticView.ctrlList["btnQueryOffline"]);
            app.Ui(() =>
            {
                ((NumericUpDown)ClientApp.Find(page, "numDuration")).Value = 1;
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            // curPage becomes 1 once the first page of results has arrived.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => page.curPage == 1)), "first page");
            // the stand-in's car that last reported 50 hours ago
            Assert.Equal(new[] { "粤A30006" }, app.Ui(() => page.jsonInfoResult.data.Select(i => i.carNO).ToArray()));
            // The list is virtual: its size equals the number of results rather than the number of
            // added items.
            Assert.Equal(1, app.Ui(() => ((ListView)ClientApp.Find(page, "listView1")).VirtualListSize));
        }

        [Fact]
        public void StatOnline_TeamMenu_CountsDrawnAndCategoryListed()
        {
            Login();
            Team team = TopTeam("华南车队");
            app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripTeam, team, "menuStatOnlineByTeam"));
            StatOnline page = app.Ui(() => (StatOnline)FormMain.m_mainform.m_statisticView.ctrlList["btnOnline"]);
            app.Ui(() => ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick());
            // seed: three cars online, two silent for less than 12 hours (one is out of service), one for 50 hours
            string[] expected = { "3", "0", "0", "2", "0", "1" };
            // The labels cnt1 to cnt6 are read in order and compared with the seeded counts, with
            // polling until they all match.
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => Enumerable.Range(1, 6).Select(i => ClientApp.Find(page, "cnt" + i).Text).SequenceEqual(expected))), "counts");
            // The chart holds only the non-zero counts, in label order.
            AssertPie(Get<System.Drawing.PieChart.PieChartControl>(page, "pieChart"), 3, 2, 1);

            // The fourth choice is the category counted 2, and selecting it loads its details.
            app.Ui(() => ((RadioButton)ClientApp.Find(page, "radioButton4")).Checked = true);
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => page.curPage == 1)), "details");
            Assert.Equal(new[] { "粤B10002", "粤B20004" }, app.Ui(() => page.jsonInfoResult.data.Select(i => i.carNO).OrderBy(n => n).ToArray()));
            // One virtual row per listed car.
            Assert.Equal(2, app.Ui(() => ((ListView)ClientApp.Find(page, "listView1")).VirtualListSize));
        }

        [Fact]
        public void StatOnService_SideBar_CountsDrawnAndCategoryListed()
        {
            Login();
            // Side-bar path: the fleet is chosen in the page's own combo box instead of from the
            // tree.
            StatOnService page = Page<StatOnService>("btnOnService");
            app.Ui(() =>
            {
                ComboBox cobTeam = (ComboBox)ClientApp.Find(page, "cobTeam");
                cobTeam.SelectedIndex = cobTeam.Items.IndexOf("华南车队");
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            // seed: four in service, one ending within 30 days, one stopped
            string[] expected = { "4", "1", "0", "1" };
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => Enumerable.Range(1, 4).Select(i => ClientApp.Find(page, "cnt" + i).Text).SequenceEqual(expected))), "counts");
            // As with the online page, only the non-zero counts 4, 1 and 1 reach the chart.
            AssertPie(Get<System.Drawing.PieChart.PieChartControl>(page, "pieChart"), 4, 1, 1);

            // The second choice is the category counted 1, giving a single car.
            app.Ui(() => ((RadioButton)ClientApp.Find(page, "radioButton2")).Checked = true);
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => page.curPage == 1)), "details");
            Assert.Equal(new[] { "粤A30005" }, app.Ui(() => page.jsonInfoResult.data.Select(i => i.carNO).ToArray()));
        }

        /// <summary>
        /// The chart holds the values and paints them: more of its area is covered than with no values.
        /// </summary>
        private void AssertPie(System.Drawing.PieChart.PieChartControl pie, params int[] values)
        {
            // The values are compared as decimals, the type the chart stores them in.
            Assert.Equal(values.Select(v => (decimal)v), app.Ui(() => pie.Values));
            Func<int> painted = () =>
            {
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(pie.Width, pie.Height))
                {
                    // The pixel at (0, 0) is taken as the background; every pixel that differs
                    // from it counts as painted.
                    pie.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, pie.Width, pie.Height));
                    System.Drawing.Color back = bmp.GetPixel(0, 0);
                    int n = 0;
                    // Every second pixel is sampled in each direction, about Width*Height/4
                    // samples. The threshold Width*Height/40 means about one sample in ten must be
                    // painted; for 200×200 that is 10000 samples and more than 1000 painted.
                    for (int x = 0; x < bmp.Width; x += 2)
                        for (int y = 0; y < bmp.Height; y += 2)
                            if (bmp.GetPixel(x, y) != back)
                                n++;
                    return n;
                }
            };
            int withValues = app.Ui(painted);
            Assert.True(withValues > pie.Width * pie.Height / 40, "pie painted");
        }

        [Fact]
        public void StatFactory_SideBarAdd_ListsTheNewFactory()
        {
            Login();
            StatFactory page = Page<StatFactory>("btnFactory");
            ListView list = (ListView)ClientApp.Find(page, "listView1");
            // One factory is listed before the add.
            Assert.Equal(1, app.Ui(() => list.Items.Count));

            app.UiAsync(() => ((ButtonX)ClientApp.Find(page, "btnAdd")).PerformClick());
            FormFactory dlg = app.WaitForm<FormFactory>();
            // OK raises a message box, so the click goes through UiAsync and Answer closes the
            // box.
            app.UiAsync(() =>
            {
                ClientApp.Find(dlg, "textIdent").Text = "TK";
                ClientApp.Find(dlg, "textName").Text = "测试终端厂";
                ClientApp.Find(dlg, "textPassword").Text = "123456";
                ((ButtonX)ClientApp.Find(dlg, "btnOK")).PerformClick();
            });
            app.Answer(DialogResult.OK);
            Assert.True(ClientApp.WaitFor(() => app.Ui(() => list.Items.Count == 2)), "refreshed list");
            // The new factory is second in the list, with its name in sub-item 3.
            Assert.Equal("测试终端厂", app.Ui(() => list.Items[1].SubItems[3].Text));
        }

        [Fact]
        public void QueryOpHis_SideBarToday_ListsTheLogin()
        {
            Login();
            QueryOpHis page = Page<QueryOpHis>("btnOperator");
            ListView list = (ListView)ClientApp.Find(page, "listView1");
            // the web login that the stand-in records may still be on its way: query again until it is listed
            Assert.True(ClientApp.WaitFor(() =>
            {
                // Each poll types the user and queries again, so a login recorded late is still
                // found.
                app.Ui(() =>
                {
                    ClientApp.Find(page, "txtOpUser").Text = "admin";
                    ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
                });
                return app.Ui(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[3].Text == "admin" && i.SubItems[5].Text == "login"));
            }), "the login");

            // a remark with "&" is searched as typed
            StandInWeb admin = new StandInWeb(server, 0, "admin", "admin");
            // Geo B is also matched by a remark search cut at the &, so only a search for the full
            // "B&A" returns the second entry alone.
            admin.Call("geo!add.action", "geoName=B&inWarn=False&outWarn=False");
            // %26 is the URL-encoded &, so the geo is stored as "B&A".
            admin.Call("geo!add.action", "geoName=B%26A&inWarn=False&outWarn=False");
            app.Ui(() =>
            {
                ClientApp.Find(page, "txtRemark").Text = "B&A";
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            Assert.Equal(new[] { "add geo B&A" }, app.Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text).ToArray()));
        }

        [Fact]
        public void QueryOrderHis_SideBarToday_ListsTheSentCommand()
        {
            Login();
            Car car = TreeCar("华南车队", 1001);
            // The command is sent before the page is opened, then its record is polled below.
            app.Ui(() => FormMain.C_Set_Order(car.CarID, 0, "GPSINTERVAL", ""));
            QueryOrderHis page = Page<QueryOrderHis>("btnOrder");
            ListView list = (ListView)ClientApp.Find(page, "listView1");
            // The query is repeated until the server has recorded the command.
            Assert.True(ClientApp.WaitFor(() =>
            {
                app.Ui(() => ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick());
                return app.Ui(() => list.Items.Count == 1);
            }), "the command");
            // Sub-item 3 holds the car number and sub-item 4 the sending user.
            Assert.Equal("粤B10001", app.Ui(() => list.Items[0].SubItems[3].Text));
            Assert.Equal("admin", app.Ui(() => list.Items[0].SubItems[4].Text));
        }

        [Fact]
        public void QuerySW_SideBarVersion_ListsItsCars()
        {
            Login();
            QuerySW page = Page<QuerySW>("btnVersion");
            app.Ui(() =>
            {
                ClientApp.Find(page, "textBoxSoftVersion").Text = "V3.2";
                ((ButtonX)ClientApp.Find(page, "btnQuery")).PerformClick();
            });
            // The list is read without polling, so it must already be filled when the click
            // returns.
            ListView list = (ListView)ClientApp.Find(page, "listView1");
            // Sub-item 2 holds the car number; sorting makes the check independent of row order.
            Assert.Equal(new[] { "粤B10001", "粤B20003" }, app.Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).OrderBy(n => n).ToArray()));
        }
    }
}
