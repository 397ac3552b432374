/*
 * Tests moving cars and fleets and pre-transferring cars to another server. Each test logs in as
 * admin against its own ServerProcess, which is disposed at the end. It drives the client through
 * TreeUser menus and clicks, answers each prompt in the order it appears, and waits for the change
 * to reach the client model. It then reads the server's stored fleet row to check that the server
 * changed too.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// Moving vehicles and fleets (the green pick-a-fleet mode) and the pre-transfer to another server.
    /// </summary>
    [Collection("client")]
    public class FleetMoveTests
    {
        /// <summary>
        /// The ClientApp instance comes from ClientApp.Get, shared by all tests in the "client"
        /// collection; xUnit runs that collection's tests one at a time, so they never race for it.
        /// </summary>
        private readonly ClientApp app = ClientApp.Get();
        private readonly TreeUser user;

        /// <summary>
        /// xUnit builds a fresh instance per test, so each test gets its own TreeUser over the
        /// shared app.
        /// </summary>
        public FleetMoveTests()
        {
            user = new TreeUser(app);
        }

        /// <summary>
        /// User index 0 with admin/admin; web also opens a web session. The caller owns and must
        /// dispose the returned server.
        /// </summary>
        private ServerProcess LoginAdmin(bool web = false)
        {
            return user.Login(0, "admin", "admin", web);
        }

        [Fact]
        public void CarMenuMove_PickFleet_MovesCarNodeAndStore()
        {
            using (ServerProcess server = LoginAdmin())
            {
                // Expanding fleet 10 loads its children first, so the lookups of fleet 11 and car
                // 1001 below resolve only after it.
                Team south = user.Expand(10);
                Team shenzhen = FormMain.user.GetTeamByID(11);
                Car car = FormMain.user.GetCarByID(1001);

                user.CarMenu(car, "toolStripMenuItemCarMove");
                // Two OK prompts come before the tree enters pick-a-fleet mode; the click then
                // picks the destination and one more OK confirms it.
                app.Answer(DialogResult.OK);
                app.Answer(DialogResult.OK);
                user.Click(shenzhen.TeamNode);
                app.Answer(DialogResult.OK);
                FormBatMoveCars dlg = app.WaitForm<FormBatMoveCars>();
                // The dialog lists the car by its machine number, not by its ID.
                Assert.Equal(new object[] { "860000000001" }, app.Ui(() => ((ListBox)ClientApp.Find(dlg, "listBoxOrigin")).Items.Cast<object>().ToArray()));
                // UiAsync, since the click raises a Yes/No box that the next Answer must close
                // while the UI thread waits on it.
                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "buttonBatMove")).PerformClick());
                app.Answer(DialogResult.Yes);

                // Polled, because the move reaches the client asynchronously; the car must have
                // left fleet 10's list and joined fleet 11's.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => car.Team == shenzhen && !south.cars.Contains(car) && shenzhen.cars.Contains(car))), "moved in the client");
                // Field 6 of fleet 11's stored row must read 3 after the move.
                Assert.Equal(3, (int)TreeUser.StoredTeam(server, 11)[6]);
            }
        }

        /// <summary>
        /// The fleet menu's batch move takes the checked cars; the dialog lists and moves them by machine number.
        /// </summary>
        [Fact]
        public void FleetMenuBatchMove_CheckedCar_ListedByMachineNumberAndMoved()
        {
            using (ServerProcess server = LoginAdmin())
            {
                Team south = user.Expand(10);
                Team guangzhou = FormMain.user.GetTeamByID(12);
                Car car = FormMain.user.GetCarByID(1002);
                app.Ui(() => car.Node.Checked = true);

                // The batch move must find its cars from the checked nodes rather than from the
                // car menu's Tag.
                app.Ui(() => TreeUser.Tree.ContextMenuStripCar.Tag = null); // no car menu opened yet, as after a start
                user.TeamMenu(south, "toolStripMenuItemBatMoveCars");
                app.Answer(DialogResult.OK);
                // a fleet loaded while the destination is picked is marked as one too
                user.Expand(20);
                // That colour is the pick-mode background; fleet 21 was loaded only after the mode
                // began.
                Assert.Equal(System.Drawing.Color.FromArgb(199, 237, 204), app.Ui(() => FormMain.user.GetTeamByID(21).TeamNode.BackColor));
                user.Click(guangzhou.TeamNode);
                app.Answer(DialogResult.OK);
                FormBatMoveCars dlg = app.WaitForm<FormBatMoveCars>();
                Assert.Equal(new object[] { "860000000002" }, app.Ui(() => ((ListBox)ClientApp.Find(dlg, "listBoxOrigin")).Items.Cast<object>().ToArray()));
                app.UiAsync(() => ((Button)ClientApp.Find(dlg, "buttonBatMove")).PerformClick());
                app.Answer(DialogResult.Yes);

                Assert.True(ClientApp.WaitFor(() => app.Ui(() => car.Team == guangzhou)), "moved in the client");
                // Fleet 12's stored row, field 6, reads 3 once the checked car arrives.
                Assert.Equal(3, (int)TreeUser.StoredTeam(server, 12)[6]);
            }
        }

        [Fact]
        public void FleetMove_PickDestination_FleetMovesBelowIt()
        {
            using (ServerProcess server = LoginAdmin())
            {
                user.Expand(10);
                Team shenzhen = FormMain.user.GetTeamByID(11);
                Team east = FormMain.user.GetTeamByID(20);

                user.TeamMenu(shenzhen, "toolStripMenuItemTeamMove");
                app.Answer(DialogResult.OK);
                user.Click(east.TeamNode);
                app.Answer(DialogResult.OK);
                FormMoveTeam dlg = app.WaitForm<FormMoveTeam>();
                // Ui, not UiAsync: this OK raises no prompt to answer.
                app.Ui(() => ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick());

                // Both sides are checked: the fleet's parent ID and the new parent's children
                // list.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => shenzhen.ParentTeamID == 20 && east.children.Contains(shenzhen))), "moved in the client");
                // Field 1 of fleet 11's stored row becomes 20, the new parent's ID.
                Assert.Equal(20, (int)TreeUser.StoredTeam(server, 11)[1]);
            }
        }

        /// <summary>
        /// Malformed machine numbers are dropped before the transfer; the car leaves this server.
        /// </summary>
        [Fact]
        public void PreTransfer_ToOtherServer_CarLeavesStore()
        {
            using (ServerProcess server = LoginAdmin(true))
            {
                Team south = user.Expand(10);
                user.TeamMenu(south, "ToolStripMenuItemBatMoveServer");
                FormMoveServer dlg = app.WaitForm<FormMoveServer>();
                // The server box offers two entries.
                Assert.Equal(2, app.Ui(() => ((ComboBox)ClientApp.Find(dlg, "comboBoxServer")).Items.Count));
                app.UiAsync(() =>
                {
                    // Machine numbers go one per line, split by CRLF.
                    ClientApp.Find(dlg, "textBoxMnos").Text = "860000000005\r\nx-1";
                    ((Button)ClientApp.Find(dlg, "buttonOK")).PerformClick();
                });
                // Yes confirms the transfer; the OK acknowledges its result.
                app.Answer(DialogResult.Yes);
                app.Answer(DialogResult.OK);

                // A disposed dialog and a hidden one both count as closed.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => dlg.IsDisposed || !dlg.Visible)), "dialog closed after success");
                // Fleet 12's stored row, field 6, drops to 1.
                Assert.Equal(1, (int)TreeUser.StoredTeam(server, 12)[6]);
            }
        }
    }
}
