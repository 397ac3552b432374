using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Batch add, batch modify and batch modify of terminal info from the fleet menu.
    /// </summary>
    [Collection("client")]
    public class BatchCarTests
    {
        private readonly ClientApp app = ClientApp.Get();
        private readonly TreeUser user;

        public BatchCarTests()
        {
            user = new TreeUser(app);
        }

        /// <summary>
        /// A malformed number in the file is refused with a message; of the rest, a number already taken comes
        /// back failed and stays listed, the new ones are added, the fleet is reloaded and the totals above it follow.
        /// </summary>
        [Fact]
        public void BatchAdd_FileWithMalformedAndTakenNumbers_AddsTheNewOnes()
        {
            string file = Path.Combine(Path.GetTempPath(), "batadd.txt");
            File.WriteAllLines(file, new[] { "860000000101", "86-bad", "860000000102", "860000000001" });
            using (ServerProcess server = user.Login(0, "admin", "admin", false))
            {
                Team east = user.Expand(20);
                Team shanghai = user.Expand(21);
                user.TeamMenu(shanghai, "toolStripMenuItemBatAddCars");
                FormBatAddCars dlg = app.WaitForm<FormBatAddCars>();
                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "buttonInput")).PerformClick());
                app.ChooseFile(file);
                Assert.Contains("86-bad", app.Answer(DialogResult.OK));
                ListView list = (ListView)ClientApp.Find(dlg, "listViewCars");
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => list.Items.Count == 3)), "three valid numbers listed");

                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "BatAddBtn")).PerformClick());
                app.Answer(DialogResult.Yes);
                app.Answer(DialogResult.OK);

                Assert.Equal(new[] { "860000000001" }, app.Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => shanghai.cars.Count(c => c.CarNO.StartsWith("8600000001")) == 2)), "fleet reloaded with the new cars");
                Assert.Equal(3, (int)TreeUser.StoredTeam(server, 21)[6]);
                ToolStripItemCollection status = ((StatusStrip)ClientApp.Find(FormMain.m_mainform, "statusStrip")).Items;
                Assert.Equal(new[] { "上海分队[1/3]", "华东车队[3/6]", "admin[6/12]", "6/12" },
                    app.Ui(() => new[] { shanghai.TeamNode.Text, east.TeamNode.Text, ClientUi.Tree.Nodes[0].Text, status["statusOnline"].Text }));

                // a number that is the start of a listed one is listed too
                File.WriteAllLines(file, new[] { "860000000201", "86000000020" });
                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "buttonInput")).PerformClick());
                app.ChooseFile(file);
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => list.Items.Count == 2)), "both numbers listed");
                app.Ui(() => dlg.Close());
            }
        }

        /// <summary>
        /// The Excel import needs Jet/OleDb, which Mono lacks: the form's own error message comes and the
        /// client goes on. The cars it would have read are sent with car_cs_updateInfo.
        /// </summary>
        [Fact]
        public void BatchModify_ExcelUnavailable_ErrorShown_UpdateStillSent()
        {
            string file = Path.Combine(Path.GetTempPath(), "batmod.xls");
            File.WriteAllBytes(file, new byte[512]);
            using (ServerProcess server = user.Login(0, "admin", "admin", false))
            {
                Team south = user.Expand(10);
                app.UiAsync(() => FormMain.m_mainform.OpenBatChangeCars(south));
                FormBatModifyCars dlg = app.WaitForm<FormBatModifyCars>();
                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "buttonInput")).PerformClick());
                app.ChooseFile(file);
                Assert.Contains("Excel", app.Answer(DialogResult.OK));
                Assert.Equal(0, app.Ui(() => ((ListView)ClientApp.Find(dlg, "listViewCars")).Items.Count));

                // a row of the sheet: the car's full record with a new brand
                Car row = new Car();
                row.Clone(FormMain.user.GetCarByID(1001, true));
                row.CarBrand = "BYD";
                app.Ui(() => dlg.tempCar.Add(row));
                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "button1")).PerformClick());
                app.Answer(DialogResult.Yes);

                Assert.True(ClientApp.WaitFor(() => FormMain.user.GetCarByID(1001, true).CarBrand == "BYD"), "stored");
            }
        }

        /// <summary>
        /// Each line is machine number, SIM, terminal type; a malformed or unknown number is marked red.
        /// The car's dates go back in Beijing time, so the stand-in keeps them as they were.
        /// </summary>
        [Fact]
        public void BatchTerminalInfo_Lines_ValidOneModifiedOthersMarked()
        {
            using (ServerProcess server = user.Login(0, "admin", "admin", true))
            {
                Team south = user.Expand(10);
                Car before = FormMain.user.GetCarByID(1001, true);
                string joinTime = before.JoinTime;
                string serviceTime = before.OverServiceTime;
                user.TeamMenu(south, "ToolStripMenuItemBatAddCarsInfo");
                FormBatAddCarsInfo dlg = app.WaitForm<FormBatAddCarsInfo>();
                app.Ui(() =>
                {
                    ClientApp.Find(dlg, "textBoxInput").Text = "860000000001,13900000001,GT06\r\nbad#1,139\r\n860000009999,1390";
                    ((Button)ClientApp.Find(dlg, "buttonExcute")).PerformClick();
                });
                ListView result = (ListView)ClientApp.Find(dlg, "listViewResult");
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(dlg, "buttonExcute").Enabled && result.Items.Count == 3)), "done");

                Assert.Equal(new[] { false, true, true }, app.Ui(() => result.Items.Cast<ListViewItem>().Select(i => i.BackColor == System.Drawing.Color.Red).ToArray()));
                Car car = FormMain.user.GetCarByID(1001, true);
                Assert.Equal("13900000001", car.SimNO);
                Assert.Equal("GT06", car.MachineType);
                Assert.Equal(joinTime, car.JoinTime);
                Assert.Equal(serviceTime, car.OverServiceTime);
                app.Ui(() => dlg.Close());
            }
        }
    }
}
