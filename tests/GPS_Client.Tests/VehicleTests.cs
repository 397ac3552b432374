/*
 * Exercises the vehicle jobs of the car tree's menus in the running client, each test against a
 * freshly started server. Most tests sign in as admin through LoginAndOpenShenzhen, which expands
 * fleets 10 and 11 until cars 1003 and 1004 have tree nodes. A test then right-presses a node as
 * the mouse would and clicks a menu item found by name through Menu. The dialog that opens is
 * awaited with WaitForm and filled in on the UI thread. Results are checked on the client's cars
 * and again through GetCarByID with a true second argument, which the tests read stored values
 * from.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The vehicle jobs of the car tree's menus, each started by a right click on a tree node as a user
    /// does it, against the stand-in server (fresh store per test).
    /// </summary>
    [Collection("client")]
    public class VehicleTests : IDisposable
    {
        /// <summary>
        /// The "client" collection keeps these tests from running in parallel with the other
        /// classes that share this one client.
        /// </summary>
        private readonly ClientApp app = ClientApp.Get();

        /// <summary>
        /// Each test leaves the client logged out, with the login dialog open.
        /// </summary>
        public void Dispose()
        {
            // Runs after each test, after its using block has already killed that test's server,
            // so the next test starts from the login dialog.
            app.Logout();
        }

        [Fact]
        public void AddAndEditCar_EmptyMachineNoRefused_NodeFollowsAndDatesKept()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Team team = LoginAndOpenShenzhen(server);
                app.Ui(() => ClientUi.Press(team.TeamNode, MouseButtons.Right));
                // UiAsync is used because the handler does not return while the dialog it opens is
                // shown; WaitForm then picks the dialog up.
                app.UiAsync(() => Menu("toolStripMenuItemTeamAddCar").PerformClick());
                FormCar add = app.WaitForm<FormCar>();

                // The machine number is mandatory: the form refuses and stays open.
                app.UiAsync(() => ((Button)ClientApp.Find(add, "button1")).PerformClick());
                // Answers the message box raised by the refused save; the refusal shows as the
                // form staying visible and carNum staying at the seeded 2 (cars 1003 and 1004).
                app.Answer(DialogResult.OK);
                Assert.True(app.Ui(() => add.Visible));
                Assert.Equal(2, team.carNum);

                app.Ui(() =>
                {
                    ClientApp.Find(add, "textBoxMachineNO").Text = "860000000099";
                    ClientApp.Find(add, "textBoxCarNO").Text = "TEST-99";
                    ((Button)ClientApp.Find(add, "button1")).PerformClick();
                });
                Car car = null;
                // The wait ends only once the new car is known by its number and has a node, since
                // the reply and the tree update arrive asynchronously.
                Assert.True(ClientApp.WaitFor(() => (car = FormMain.user.GetCarByNO("TEST-99")) != null && car.Node != null), "added car in the tree");
                Assert.Equal(team.TeamNode, app.Ui(() => car.Node.Parent));
                // The new node sits directly under the fleet's node, and the fleet's count goes
                // from 2 to 3.
                Assert.Equal(3, team.carNum);

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemEdit").PerformClick());
                FormCar edit = app.WaitForm<FormCar>();
                // Taken before the edit: the save below must send the join time back unchanged,
                // and the picker must show it parsed.
                string joinTime = car.JoinTime;
                Assert.Equal(DateTime.Parse(joinTime), app.Ui(() => ((DateTimePicker)ClientApp.Find(edit, "dateTimePickerJoinTime")).Value));
                app.Ui(() => ((Button)ClientApp.Find(edit, "button_Swversion")).PerformClick());
                // Each query button fills its text box when the reply arrives; the server answers
                // "V3.1.0" for the version and any non-empty text for the card id.
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(edit, "textBox_SwVersion").Text) == "V3.1.0"), "SOFTVERSION reply");
                app.Ui(() => ((Button)ClientApp.Find(edit, "button_GetCCID")).PerformClick());
                Assert.True(ClientApp.WaitFor(() => app.Ui(() => ClientApp.Find(edit, "textBox_CtrlCardID").Text) != ""), "CID reply");

                app.Ui(() =>
                {
                    ClientApp.Find(edit, "textBoxCarNO").Text = "TEST-98";
                    ((Button)ClientApp.Find(edit, "button1")).PerformClick();
                });
                // Renaming refreshes the node, whose text starts with the car number.
                Assert.True(ClientApp.WaitFor(() => !app.Ui(() => edit.Visible) && app.Ui(() => car.Node.Text).StartsWith("TEST-98")), "node follows the edit");
                // The stored join time equals the one read before the edit, so saving the form did
                // not replace it with the picker's value.
                Assert.Equal(joinTime, FormMain.user.GetCarByID(car.CarID, true).JoinTime);

                // the form shows the stored protocol
                Car seeded = FormMain.user.GetCarByID(1003, true);
                app.Ui(() => ClientUi.Press(seeded.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemEdit").PerformClick());
                edit = app.WaitForm<FormCar>();
                // The protocol combo's SelectedIndex must equal the car's Protocol number, so the
                // combo's item order and the protocol numbers have to coincide.
                Assert.Equal(seeded.Protocol, app.Ui(() => ((ComboBox)ClientApp.Find(edit, "comboBoxProtocal")).SelectedIndex));
                app.Ui(() => edit.Close());
            }
        }

        [Fact]
        public void CarUsage_SavesIconAndKeepsDates()
        {
            using (ServerProcess server = new ServerProcess())
            {
                LoginAndOpenShenzhen(server);
                Car car = FormMain.user.GetCarByID(1003, true);
                string joinTime = car.JoinTime;
                string buyTime = car.BuyTime;

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemUsage").PerformClick());
                FormCarUsage dlg = app.WaitForm<FormCarUsage>();
                app.Ui(() =>
                {
                    ((RadioButton)ClientApp.Find(dlg, "radioCar")).Checked = true;
                    ((Button)ClientApp.Find(dlg, "button1")).PerformClick();
                });

                Car stored = null;
                // Polls the stored car until its icon is 2, the value the test expects once
                // radioCar is checked; join and buy dates must survive this save.
                Assert.True(ClientApp.WaitFor(() => (stored = FormMain.user.GetCarByID(1003, true)).CarIcon == 2), "icon saved");
                Assert.Equal(joinTime, stored.JoinTime);
                Assert.Equal(buyTime, stored.BuyTime);
            }
        }

        [Fact]
        public void DeleteCar_RemovesNode()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Team team = LoginAndOpenShenzhen(server);
                Car car = FormMain.user.GetCarByID(1004);
                // The node is held before deleting, because the car and its Node are no longer
                // reachable through the user afterwards.
                TreeNode node = car.Node;

                app.Ui(() => ClientUi.Press(node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemDelete").PerformClick());
                app.Answer(DialogResult.OK);

                Assert.True(ClientApp.WaitFor(() => FormMain.user.GetCarByID(1004) == null), "car deleted");
                // A null TreeView means the node was removed from the tree; the fleet's count
                // drops from 2 to 1, and the stored car is gone too.
                Assert.Null(app.Ui(() => node.TreeView));
                Assert.Equal(1, team.carNum);
                Assert.Null(FormMain.user.GetCarByID(1004, true));
            }
        }

        [Fact]
        public void ServiceDateStateAndControl_Saved()
        {
            using (ServerProcess server = new ServerProcess())
            {
                LoginAndOpenShenzhen(server);
                Car car = FormMain.user.GetCarByID(1003);
                // A fixed date that both the client value and the stored value are compared
                // against, as text in Pub.strDateTimeFormat.
                DateTime until = new DateTime(2030, 6, 1, 12, 0, 0);

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemDeadline").PerformClick());
                FormCarServiceTime time = app.WaitForm<FormCarServiceTime>();
                app.Ui(() =>
                {
                    ((DateTimePicker)ClientApp.Find(time, "dtPickServiceTime")).Value = until;
                    ((Button)ClientApp.Find(time, "buttonOK")).PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => car.OverServiceTime == until.ToString(Pub.strDateTimeFormat)), "service date saved");

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemServiceState").PerformClick());
                FormCarStoped state = app.WaitForm<FormCarStoped>();
                app.Ui(() =>
                {
                    ((RadioButton)ClientApp.Find(state, "radioStoped")).Checked = true;
                    ((Button)ClientApp.Find(state, "buttonOK")).PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => car.Stoped == 1), "stopped");

                // The menu opens the dialog and also fetches the car through onShowCar, which opens a
                // second one (first-commit behaviour): save through the top one, close the rest.
                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemServiceControl").PerformClick());
                app.WaitForm<FormCarServiceControl>();
                // Waits up to 3 s for the second dialog without asserting, so the test goes on
                // whether or not it appears.
                ClientApp.WaitFor(() => app.Ui(() => Application.OpenForms.OfType<FormCarServiceControl>().Count()) == 2, 3000);
                FormCarServiceControl control = app.FindForm<FormCarServiceControl>();
                app.Ui(() =>
                {
                    ((CheckBox)ClientApp.Find(control, "checkBoxFree")).Checked = true;
                    ((RadioButton)ClientApp.Find(control, "radioNormal")).Checked = true;
                    ((Button)ClientApp.Find(control, "buttonOK")).PerformClick();
                });
                // radioNormal sets Stoped back from 1 to 0 in the same save that sets isFree.
                Assert.True(ClientApp.WaitFor(() => car.isFree && car.Stoped == 0), "service control saved");
                // Closes the dialogs one by one until FindForm finds none; each close is awaited
                // until the form is disposed or hidden, so FindForm does not return the same form
                // again.
                for (FormCarServiceControl f; (f = app.FindForm<FormCarServiceControl>()) != null;)
                {
                    app.Ui(() => f.Close());
                    Assert.True(ClientApp.WaitFor(() => app.Ui(() => f.IsDisposed || !f.Visible)));
                }
                Car stored = FormMain.user.GetCarByID(1003, true);
                Assert.True(stored.isFree);
                // The service date saved earlier in the test is still stored after the
                // service-control save.
                Assert.Equal(until.ToString(Pub.strDateTimeFormat), stored.OverServiceTime);
            }
        }

        [Fact]
        public void BatchServiceImport_OleDbMissing_ErrorShownAndClientKeepsRunning()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Team team = LoginAndOpenShenzhen(server);
                // A throwaway file with a unique name and the content "x", only there for the file
                // chooser to pick.
                string file = Path.Combine(Path.GetTempPath(), "bat-service-" + Guid.NewGuid().ToString("N") + ".xls");
                File.WriteAllText(file, "x");
                try
                {
                    app.Ui(() => ClientUi.Press(team.TeamNode, MouseButtons.Right));
                    app.UiAsync(() => Menu("BatModSerDateToolStripMenuItem").PerformClick());
                    FormBatService dlg = app.WaitForm<FormBatService>();
                    app.UiAsync(() => ((Button)ClientApp.Find(dlg, "btnImport")).PerformClick());
                    // ChooseFile answers the open dialog, and Answer dismisses the error box that
                    // follows the failed import.
                    app.ChooseFile(file);
                    app.Answer(DialogResult.OK);

                    // Nothing was imported: the dialog's virtual list stays at 0 rows.
                    Assert.Equal(0, app.Ui(() => ((ListView)ClientApp.Find(dlg, "listviewBatService")).VirtualListSize));
                    // The half-built OleDbConnection's finalizer throws again; App.config's
                    // legacyUnhandledExceptionPolicy (as the test host's) keeps the process alive.
                    for (int i = 0; i < 3; i++)
                    {
                        // Three rounds of collection and waiting for finalizers make sure the
                        // finalizer has run before the client's state is checked.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    // The dialog is still shown and the client still signed in, so the import
                    // failure did not close either.
                    Assert.True(app.Ui(() => dlg.Visible && FormMain.hasLogin));
                    app.Ui(() => dlg.Close());
                }
                finally
                {
                    // The temp file is deleted even when an assertion above fails.
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ExportCars_WritesServerFile()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Team team = LoginAndOpenShenzhen(server);
                string file = Path.Combine(Path.GetTempPath(), "cars-" + Guid.NewGuid().ToString("N") + ".xls");
                try
                {
                    app.Ui(() => ClientUi.Press(team.TeamNode, MouseButtons.Right));
                    app.UiAsync(() => Menu("toolStripMenuItemBatOutput").PerformClick());
                    // ChooseFile answers the save dialog with the temp path; the export then
                    // writes to it, so the test waits for a non-empty file.
                    app.ChooseFile(file);

                    Assert.True(ClientApp.WaitFor(() => File.Exists(file) && new FileInfo(file).Length > 0), "exported file");
                    string text = File.ReadAllText(file);
                    // The file must be an XML workbook holding the car numbers of fleet 11's two
                    // seeded cars.
                    Assert.Contains("<Workbook", text);
                    Assert.Contains("粤B20003", text);
                    Assert.Contains("粤B20004", text);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void StolenCaseAndNearbyCars()
        {
            using (ServerProcess server = new ServerProcess())
            {
                LoginAndOpenShenzhen(server);
                Car car = FormMain.user.GetCarByID(1003);
                ListView stolenView = ClientUi.List("listViewStolen");

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemStolened").PerformClick());
                // On a car with no open case the menu opens a new case form; saving marks the car
                // stolen and lists it by car number.
                FormCarStolen open = app.WaitForm<FormCarStolen>();
                app.Ui(() =>
                {
                    ClientApp.Find(open, "textBoxReceiveMan").Text = "Officer Li";
                    ClientApp.Find(open, "textBoxDescription").Text = "taken at night";
                    ((Button)ClientApp.Find(open, "buttonSave")).PerformClick();
                });
                Assert.True(ClientApp.WaitFor(() => car.IsStolen && app.Ui(() => stolenView.Items.Cast<ListViewItem>().Any(i => i.Text == car.CarNO))), "case in the stolen list");

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.UiAsync(() => Menu("toolStripMenuItemStolened").PerformClick());
                // The same menu on a stolen car opens the saved case with its fields filled in;
                // buttonResult closes the case and drops the row.
                FormCarStolen close = app.WaitForm<FormCarStolen>();
                Assert.Equal("Officer Li", app.Ui(() => ClientApp.Find(close, "textBoxReceiveMan").Text));
                app.Ui(() => ((Button)ClientApp.Find(close, "buttonResult")).PerformClick());
                Assert.True(ClientApp.WaitFor(() => !car.IsStolen && app.Ui(() => stolenView.Items.Cast<ListViewItem>().All(i => i.Text != car.CarNO))), "case closed");

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                app.Ui(() => Menu("toolStripMenuItemAround").PerformClick());
                FormAroundSearch around = app.WaitForm<FormAroundSearch>();
                ListView found = (ListView)ClientApp.Find(around, "listView1");
                app.Ui(() =>
                {
                    ((NumericUpDown)ClientApp.Find(around, "numRadius")).Value = 100000;
                    ((Button)ClientApp.Find(around, "buttonSearch")).PerformClick();
                });
                Assert.Contains(1004, app.Ui(() => found.Items.Cast<ListViewItem>().Select(i => (int)i.Tag).ToList()));
                Assert.Equal("粤B20004", app.Ui(() => found.Items.Cast<ListViewItem>().First(i => (int)i.Tag == 1004).SubItems[1].Text));
                app.Ui(() => around.Close());
            }
        }

        [Fact]
        public void FleetAccount_StoppedCar_VehicleMenusRefused()
        {
            using (ServerProcess server = new ServerProcess())
            {
                // Signs in as the fleet account fleet1 (type 2); its car 1002 is the stopped one.
                app.SignIn(server, 2, "fleet1", "123456", true);
                Car car = null;
                Assert.True(ClientApp.WaitFor(() => (car = FormMain.user.GetCarByID(1002)) != null), "stopped car loaded");
                // The car can be loaded without a node yet; then its fleet's car node, or the
                // fleet node when there is none, is expanded until the node appears.
                if (car.Node == null)
                {
                    Team team = car.Team;
                    app.Ui(() => (team.CarNode ?? team.TeamNode).Expand());
                    Assert.True(ClientApp.WaitFor(() => car.Node != null), "stopped car in the tree");
                }

                app.Ui(() => ClientUi.Press(car.Node, MouseButtons.Right));
                // For the stopped car, edit, stolen case and delete are disabled in the menu.
                Assert.False(app.Ui(() => Menu("toolStripMenuItemEdit").Enabled));
                Assert.False(app.Ui(() => Menu("toolStripMenuItemStolened").Enabled));
                Assert.False(app.Ui(() => Menu("toolStripMenuItemDelete").Enabled));
                // PerformClick on a disabled ToolStripItem does nothing, so no car form may open.
                app.Ui(() => Menu("toolStripMenuItemEdit").PerformClick());
                Assert.Null(app.FindForm<FormCar>());
            }
        }

        /// <summary>
        /// Logs in as admin and expands 华南车队 and its 深圳分队 (cars 1003, 1004), as a user does.
        /// </summary>
        private Team LoginAndOpenShenzhen(ServerProcess server)
        {
            // Both expands must run in this order: fleet 11 only becomes known once fleet 10's
            // node has been expanded and its sub-fleets loaded.
            app.SignIn(server, 0, "admin", "admin", true);
            Team south = null;
            Assert.True(ClientApp.WaitFor(() => (south = FormMain.user.GetTeamByID(10)) != null && south.TeamNode != null), "fleet 10");
            app.Ui(() => south.TeamNode.Expand());
            Team team = null;
            Assert.True(ClientApp.WaitFor(() => (team = FormMain.user.GetTeamByID(11)) != null && team.TeamNode != null), "fleet 11");
            app.Ui(() => team.TeamNode.Expand());
            // Each car is fetched again in every poll, because the car objects and their nodes
            // appear asynchronously once fleet 11 is expanded.
            Assert.True(ClientApp.WaitFor(() => FormMain.user.GetCarByID(1003) != null && FormMain.user.GetCarByID(1003).Node != null
                && FormMain.user.GetCarByID(1004) != null && FormMain.user.GetCarByID(1004).Node != null), "cars of fleet 11");
            return team;
        }

        /// <summary>
        /// The item of the car or fleet menu with that name, also inside submenus (Mono's Items.Find
        /// does not look into them).
        /// </summary>
        private static ToolStripItem Menu(string name)
        {
            // The car menu is searched first and the fleet menu only when MenuItem returns null,
            // so a name present in both menus resolves to the car menu's item.
            return ClientApp.MenuItem(FormMain.m_mainform.carListView.ContextMenuStripCar.Items, name)
                ?? ClientApp.MenuItem(FormMain.m_mainform.carListView.ContextMenuStripTeam.Items, name);
        }
    }
}
