using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Track playback: the car menu's history, a two-day query against the stand-in, mileage, stop
    /// times, play/pause, the position list, and a range that ends before it starts.
    /// </summary>
    [Collection("client")]
    public class HistoryTests : IDisposable
    {
        private readonly ClientApp app = ClientApp.Get();

        public void Dispose()
        {
            app.Logout();
        }

        /// <summary>
        /// Logs in as admin (socket and web session) and loads the fleet's cars as expanding its node
        /// does.
        /// </summary>
        internal static Car LoginAndLoadCar(ClientApp app, ServerProcess server, int teamId, int carId)
        {
            app.SignIn(server, 0, "admin", "admin", true);
            Team team = null;
            Assert.True(ClientApp.WaitFor(() => (team = FormMain.user.GetTeamByID(teamId)) != null), "fleet " + teamId);
            // What expanding the fleet's node asks for.
            FormMain.C_Info_Team_Get_Child(team, 2);
            Car car = null;
            Assert.True(ClientApp.WaitFor(() => (car = FormMain.user.GetCarByID(carId)) != null && car.Team != null), "car loaded");
            return car;
        }

        [Fact]
        public void History_TwoDays_ListMileageStopsAndPlayback()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Car car = LoginAndLoadCar(app, server, 10, 1001);
                HistoryView view = FormMain.m_mainform.m_historyView;
                DateTimePicker start = (DateTimePicker)ClientApp.Find(view, "dtpStart");
                DateTimePicker end = (DateTimePicker)ClientApp.Find(view, "dtpEnd");
                Button query = (Button)ClientApp.Find(view, "btnQuery");
                Label total = (Label)ClientApp.Find(view, "lblTotal");
                app.Ui(() =>
                {
                    ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripCar, car, "toolStripMenuItemHisTrace");
                    start.Value = DateTime.Today.AddDays(-1);
                    query.PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => total.Text) != "0", 20000), "positions shown");

                // One request per day: the stand-in's 24 hours of fixes come back from both days, in order.
                List<Position> list = app.Ui(() => new List<Position>(FormMain.hisPosList));
                Assert.Equal(list.Count.ToString(), app.Ui(() => total.Text));
                List<DateTime> times = list.Select(p => DateTime.Parse(p.GpsTime)).ToList();
                Assert.Contains(times, t => t.Date == DateTime.Today.AddDays(-1));
                Assert.Contains(times, t => t.Date == DateTime.Today);
                Assert.True(times.Zip(times.Skip(1), (a, b) => a < b).All(x => x));

                // Mileage against the stand-in's odometer (whole km per fix).
                double km = list.Last().Mileage - list.First().Mileage;
                string unit = FormStartup.lc.GetStringRes("kilometer");
                Func<double> shown = () =>
                {
                    string text = app.Ui(() => ClientApp.Find(view, "lblMileage").Text);
                    return double.Parse(text.Substring(0, text.Length - unit.Length));
                };
                Assert.True(ClientApp.WaitFor(() => Math.Abs(shown() - km) <= km * 0.01 + 1), "mileage");

                // A stop that ends with the car driving off lasts until that next fix.
                int i = Enumerable.Range(1, list.Count - 2).First(k => list[k].Speed == 0 && list[k - 1].Speed != 0);
                int next = Enumerable.Range(i, list.Count - i).First(k => list[k].Speed != 0);
                Assert.Equal((int)(times[next] - times[i]).TotalSeconds, list[i].StopTime);
                Assert.All(list.GetRange(i + 1, next - i - 1), p => Assert.Equal(0, p.StopTime));

                // Play steps the slider forward, pause holds it.
                Slider pos = (Slider)ClientApp.Find(view, "sldPos");
                app.Ui(() =>
                {
                    ((Slider)ClientApp.Find(view, "sldSpeed")).Value = 50;
                    ((Button)ClientApp.Find(view, "btnPlay")).PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => pos.Value) >= 2), "playing");
                int held = app.Ui(() =>
                {
                    ((Button)ClientApp.Find(view, "btnPause")).PerformClick();
                    return pos.Value;
                });
                System.Threading.Thread.Sleep(600);
                Assert.Equal(held, app.Ui(() => pos.Value));
                Assert.Equal(list[held].GpsTime, app.Ui(() => ClientApp.Find(view, "lblCurTime").Text));

                // The list button shows every position in frmHisPos.
                app.Ui(() => ((Button)ClientApp.Find(view, "btnList")).PerformClick());
                Assert.True(app.Ui(() => FormMain.frmHisPos.Visible));
                Assert.Equal(list.Count, app.Ui(() => ((ListView)ClientApp.Find(FormMain.frmHisPos, "listView1")).VirtualListSize));

                // An end before the start is refused with a message, and nothing is queried.
                app.Ui(() => end.Value = start.Value.AddHours(-1));
                app.UiAsync(() => query.PerformClick());
                app.Answer(DialogResult.OK);
                Assert.Equal("0", app.Ui(() => total.Text));
                Assert.Empty(FormMain.hisPosList);
            }
        }
    }
}
