using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Monitoring against the stand-in: ticking a car (PW → PD), locate now (PP → PD), the car and
    /// fleet pop-ups, alarm packets (PA) and releasing an alarm (car!unChainAlarmByID → EB).
    /// </summary>
    [Collection("client")]
    public class MonitorTests
    {
        private readonly ClientApp app = ClientApp.Get();

        [Fact]
        public void Monitor_TickLocatePopupsAlarmsAndRelease()
        {
            using (ServerProcess server = new ServerProcess())
            {
                app.SignIn(server, 0, "admin", "admin", false);
                User user = FormMain.user;
                Team south = user.GetTeamByID(10);
                app.Ui(() => south.TeamNode.Expand());
                Assert.True(ClientApp.WaitFor(() => south.isChildCarsMount && app.Ui(() => south.CarNode != null && south.CarNode.Nodes.Count == 2)), "fleet loaded");
                Car watched = user.GetCarByID(1001);
                Car located = user.GetCarByID(1002);

                // Ticking the car watches it: its positions fill the watch list and the status bar.
                ListView watch = ClientUi.List("listViewWatch");
                ToolStripItemCollection status = ((StatusStrip)ClientApp.Find(FormMain.m_mainform, "statusStrip")).Items;
                app.Ui(() => watched.Node.Checked = true);
                Assert.True(ClientApp.WaitFor(() => watched.Pos != null && app.Ui(() => watch.Items.Count == 1
                    && watch.Items[0].Text == "粤B10001" && watch.Items[0].SubItems[2].Text == watched.Pos.GpsTime)), "watch list");
                Assert.StartsWith("粤B10001 ", app.Ui(() => status["statusPos"].Text));

                // Locate now from the car menu (without the option that also ticks the car).
                bool autoWatch = Config.AutoWatchOnPoint;
                Config.AutoWatchOnPoint = false;
                try
                {
                    app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripCar, located, "toolStripMenuItemLocate"));
                    Assert.True(ClientApp.WaitFor(() => located.Pos != null), "located");
                }
                finally
                {
                    Config.AutoWatchOnPoint = autoWatch;
                }
                Assert.False(located.IsWatched);

                // A left click shows the car's pop-up, then the fleet's.
                app.Ui(() => ClientUi.Press(watched.Node, MouseButtons.Left));
                Assert.True(app.Ui(() => FormMain.frmCarInfo.Visible && ClientApp.Find(FormMain.frmCarInfo, "labelCarNO").Text == "粤B10001"
                    && ClientApp.Find(FormMain.frmCarInfo, "labelGpsTime").Text != ""));
                app.Ui(() => ClientUi.Press(south.TeamNode, MouseButtons.Left));
                Assert.True(app.Ui(() => FormMain.frmTeamInfo.Visible && !FormMain.frmCarInfo.Visible));

                // The alarm download answers one alarm packet per active alarm (4 in the seed),
                // added to the alarms the web login listed.
                ListView alarms = ClientUi.List("listViewAlarm");
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => alarms.Items.Count == 4)), "history alarms");
                FormMain.dataSocket.C_Alarm_DownLoad();
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => alarms.Items.Count == 8)), "alarm packets");

                // Releasing a car's alarms from the list's menu: the server answers EB and the
                // car's rows go.
                System.Action<int> release = carId => app.Ui(() =>
                {
                    ((TabControl)ClientApp.Find(FormMain.m_mainform, "tabControlList")).SelectedTab = (TabPage)ClientApp.Find(FormMain.m_mainform, "tabPageAlarm");
                    foreach (ListViewItem item in alarms.Items)
                    {
                        item.Selected = ((Position)item.Tag).CarID == carId;
                    }
                    ClientApp.MenuItem(alarms.ContextMenuStrip.Items, "menuFreeAlarm").PerformClick();
                });
                release(1001);
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => alarms.Items.Count == 6
                    && alarms.Items.Cast<ListViewItem>().All(i => ((Position)i.Tag).CarID != 1001))), "alarm released");
                // The rows of a car whose fleet (华东车队) was never expanded go too, and the status bar
                // counts the rest.
                Assert.Null(user.GetCarByID(1007));
                release(1007);
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => alarms.Items.Count == 4 && status["statusAlarm"].Text == "4"
                    && alarms.Items.Cast<ListViewItem>().All(i => ((Position)i.Tag).CarID != 1007))), "unloaded car's alarm released");
            }
        }
    }
}
