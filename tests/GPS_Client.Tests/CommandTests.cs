using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The command console: a fleet's cars from the fleet menu, a parameter query answered by the
    /// stand-in (send result, then the tracker's reply), a stopped car refused, and the stored orders.
    /// </summary>
    [Collection("client")]
    public class CommandTests : IDisposable
    {
        private readonly ClientApp app = ClientApp.Get();

        public void Dispose()
        {
            app.Logout();
        }

        [Fact]
        public void Command_QueryForFleet_LogsReplyAndStoppedCarRefusal()
        {
            using (ServerProcess server = new ServerProcess())
            {
                HistoryTests.LoginAndLoadCar(app, server, 10, 1001);
                CarOrderView view = FormMain.m_mainform.m_carOrderView;
                ListView cars = (ListView)ClientApp.Find(view, "listCar");
                app.Ui(() => ClientUi.Menu(FormMain.m_mainform.carListView.ContextMenuStripTeam, FormMain.user.GetTeamByID(10), "toolStripMenuItemOrderAll"));
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => cars.Items.Count) == 2), "fleet's cars listed");

                // the log keeps earlier sessions' lines; new ones are inserted at the top
                ListView log = (ListView)ClientApp.Find(view, "listLog");
                int before = app.Ui(() => log.VirtualListSize);
                app.Ui(() =>
                {
                    ClientApp.Find(view, "comboBoxQueryName").Text = "gpsinterval";
                    ((Button)ClientApp.Find(view, "btnQuery")).PerformClick();
                });

                // 粤B10001 is accepted and answers; 粤B10002's service is stopped (-5).
                string[] expected =
                {
                    "粤B10001  " + FormStartup.lc.GetStringRes("str_tip_car_ord_5"),
                    "粤B10002  " + FormStartup.lc.GetStringRes("str_tip_car_ord_6") + ":" + ERROR_CODE.GetErrorString(ERROR_CODE.ERR_CAR_SERVICE_STOP),
                    "粤B10001  GPSINTERVAL=30",
                };
                List<string> lines = null;
                Assert.True(ClientApp.WaitFor(() => (lines = app.Ui(() => Enumerable.Range(0, log.VirtualListSize - before)
                    .Select(k => log.Items[k].SubItems[2].Text).ToList())).Count == 3), "log lines");
                Assert.Equal(expected.OrderBy(x => x), lines.OrderBy(x => x));
                Assert.Equal(expected[2], lines[0]);

                // The order log on the server holds the accepted order with the tracker's answer.
                List<JsonOrder> orders = WebServerThread.WebServer_GetOrderHis(DateTime.Today, DateTime.Now.AddMinutes(1), "", "", "");
                JsonOrder order = Assert.Single(orders);
                Assert.Equal("粤B10001", order.carNO);
                Assert.Equal("query GPSINTERVAL", order.msg);
                Assert.Equal("ok GPSINTERVAL=30", order.remark);
            }
        }
    }
}
