/*
 * Builds a summary table, one row per car, from a statistics request. The user picks a team, one
 * car or all of its cars, a period (single day, calendar month or day range), a weekend-only flag
 * and a speed value. Load creates the table and fills the combos, and OnInitResult then shows the
 * empty table in the embedded browser page. btnQuery_Click checks the inputs, stores them in
 * statParam and posts them asynchronously; onQueryResult turns the JSON reply into rows plus a
 * totals row and re-renders. onItemClick copies statParam into a per-car query for the detail
 * pages reached through statView. RefreshControl lets other pages push parameters in and
 * optionally run the query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Text;
using Newtonsoft.Json.Linq;
namespace RalroRa
{
    public class StatPreview : UserControl
    {
        /// <summary>
        /// Largest number of car IDs sent in one request when "all" is selected, and the count
        /// above which the page-choice dialog appears. For example, 2500 cars give pages 0–2, and
        /// page 1 sends carList[1000..1999].
        /// </summary>
        public const int MAX_QUERY_LEN = 1000;
        /// <summary>
        /// Sorted copy of the user's teams, in the same order as the cobTeam items, so
        /// cobTeam.SelectedIndex indexes it directly.
        /// </summary>
        private List<Team> teamList = new List<Team>();
        /// <summary>
        /// Cars shown in cobCar. Item 0 of the combo is "all", so combo index i+1 holds carList[i].
        /// </summary>
        private List<Car> carList = new List<Car>();
        /// <summary>
        /// Columns are read by position elsewhere: 0 sequence, 1 plate, 2 team, 3 mileage, 4
        /// offline, 5 speed count, 6 alarm count. Reordering them breaks onItemClick and
        /// onQueryResult.
        /// </summary>
        private DataTable dtTable;
        /// <summary>
        /// Parameters of the most recently submitted query. Titles and cell-click detail queries
        /// read them, not the current control values.
        /// </summary>
        private STAT_PARAM statParam = new STAT_PARAM();
        private StatisticView statView;

        private IContainer components;
        private ImageList imageList1;
        private Panel panel1;
        private ComboBox cobCar;
        private ComboBox cobTeam;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private Label label2;
        private Label label1;
        private Panel panel2;
        private MapBrowser webControl;
        private DateTimePicker dtMonth;
        private DateTimePicker dtDay;
        private Label lblSplit;
        private DateTimePicker dtDayEnd;
        private DateTimePicker dtDayStart;
        private Label label6;
        private ComboBox cobTime;
        private CheckBox chkWeekend;
        private NumericUpDown numSpeed;
        private Label lblUnit;
        private Label lblSpeed;

        public StatPreview(StatisticView statView)
        {
            this.statView = statView;
            InitializeComponent();         

            // Changes the culture of the whole UI thread, not just this control, before the
            // localized dialog strings are applied.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            FormStartup.lc.ChangeDialogStr(this, null);
        }

        private void StatPreview_Load(object sender, EventArgs e)
        {
            dtTable = new DataTable();
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_shu_fleet"));           
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_21")+"(Km)"));

            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_27")));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_32")));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_8")));
            // Combos are filled before cobTime is set, because setting cobTime.SelectedIndex
            // raises cobTime_SelectedIndexChanged, which lays out the date pickers.
            InitTeamAndCar();
            cobTime.SelectedIndex = 0;
            dtDay.Value = DateTime.Now;
            dtMonth.Value = DateTime.Now;
            // Defaults the range to yesterday through now, so it already passes the
            // start-before-end check.
            dtDayStart.Value = DateTime.Now.AddDays(-1.0);
            dtDayEnd.Value = DateTime.Now;
            // The page loads asynchronously; OnInitResult runs as its loaded callback.
            webControl.InitMap(Config.APP_PATH + "maps\\NewMap\\page\\DataTable.html?lang="+FormStartup.lc.GetStringRes("language"),new MapBrowser.OnMapLoaded(this.OnInitResult));
        }
        private void OnInitResult(bool bRet) 
        {
            // Ignores bRet and shows the current dtTable under the day title and today's date.
            // RefreshControl also calls it to redraw an emptied table.
            webControl.showTable(FormStartup.lc.GetStringRes("str_tip_tongji_33"), DateTime.Now.ToString(FormStartup.lc.GetStringRes("time_format")), dtTable, new MapBrowser.OnItemClick(onItemClick));        
        }
        private void onItemClick(int iRow, int iCol) 
        {
            try
            {
                // The car is found again from the plate text in column 1, not from an ID stored in
                // the row.
                string plate = dtTable.Rows[iRow][1].ToString();
                Car car = FormMain.user.GetCarByNO(plate);
                if (car == null)
                {
                    return;
                }
                // Copies the last query's period, speed and weekend flag but narrows it to this
                // car, so the detail page repeats the same query for one vehicle while statParam
                // stays unchanged.
                STAT_PARAM itemParam = new STAT_PARAM();
                itemParam.team = car.Team;
                itemParam.car = car;
                itemParam.iTimeType = statParam.iTimeType;
                itemParam.dtStart = statParam.dtStart;
                itemParam.dtEnd = statParam.dtEnd;
                itemParam.iSpeed = statParam.iSpeed;
                itemParam.iWeekend = statParam.iWeekend;

                
                // Plate clicks ask the main form to show the car. Columns 3–6 open the matching
                // detail page, and columns 0 and 2 do nothing.
                if (iCol == 1)
                {
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID, null);
                }
                else if (iCol == 3)
                {// mileage

                    // The "as" cast gives null if the page returned is not of the expected type,
                    // and then nothing happens. Passing true makes the page run its query at once.
                    StatMileage page = statView.showPage("btnMileage") as StatMileage;
                    if (page != null)
                    {
                        page.RefreshControl(itemParam, true);
                    }
                }
                else if (iCol == 4)
                {// offonline
                    StatOffline page = statView.showPage("btnOffline") as StatOffline;
                    if (page != null)
                    {
                        page.RefreshControl(itemParam, true);
                    }
                }
                else if (iCol == 5)
                {// speed
                    StatSpeed page = statView.showPage("btnSpeed") as StatSpeed;
                    if (page != null)
                    {
                        page.RefreshControl(itemParam, true);
                    }
                }
                else if (iCol == 6)
                {// alarm
                    StatAlarm page = statView.showPage("btnAlarm") as StatAlarm;
                    if (page != null)
                    {
                        page.RefreshControl(itemParam, true);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure, such as a row index outside the table, is logged and swallowed.
                FormMain.logger.AddErr(ex, null);
            }
        }
        public void InitTeamAndCar()
        {
            try
            {
                // Selects the first team in the user's own list order; RefreshTeamCombo then finds
                // it by ID in the sorted list.
                if (FormMain.hasLogin && FormMain.user.TeamList.Count > 0)
                {
                    Team team = FormMain.user.TeamList[0];
                    this.RefreshTeamCombo(team);
                    this.RefreshCarCombo(team, null);
                }
            }
            catch (Exception exception1)
            {
                FormMain.logger.AddErr(exception1, null);
            }
        }
        public void RefreshControl(STAT_PARAM statParam, bool bAuto)
        {
            // Clears previous results and redraws the empty table first, so rows from an earlier
            // team or period are not left showing while the controls change.
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                dtTable.Rows.Clear();
                OnInitResult(true);
            }
            RefreshTeamCombo(statParam.team);
            RefreshCarCombo(statParam.team, statParam.car);
            // iTimeType maps 0 to day, 1 to month and 2 to range; any other value leaves cobTime
            // as it was. Setting the index fires the layout handler, and in month mode that
            // handler snaps dtMonth to the 1st before dtStart is assigned here.
            if (statParam.iTimeType == 0)
            {
                cobTime.SelectedIndex = 0;
                dtDay.Value = statParam.dtStart;
            }
            else if (statParam.iTimeType == 1)
            {
                cobTime.SelectedIndex = 1;
                dtMonth.Value = statParam.dtStart;
            }
            else if (statParam.iTimeType == 2)
            {
                cobTime.SelectedIndex = 2;
                dtDayStart.Value = statParam.dtStart;
                dtDayEnd.Value = statParam.dtEnd;
            }
            chkWeekend.Checked = statParam.iWeekend == 1;
            // iSpeed must be within numSpeed's 0–200 range, because NumericUpDown throws for
            // values outside Minimum..Maximum.
            numSpeed.Value = statParam.iSpeed;

            if (bAuto)
            {
                // Goes through btnQuery_Click, so the same checks and the page dialog still apply.
                btnQuery.PerformClick();
            }
        }
        private void RefreshTeamCombo(Team team)
        {
            try
            {
                // The list is rebuilt from the user's current teams each time, so teams added or
                // removed since the last fill appear. If no team ID matches, nothing is selected
                // after Items.Clear.
                teamList.Clear();
                teamList.AddRange(FormMain.user.TeamList);
                teamList.Sort(new Team.TeamCompare());
                cobTeam.Items.Clear();
                for (int i = 0; i < teamList.Count; i++)
                {
                    Team t = teamList[i];
                    cobTeam.Items.Add(t.TeamName);
                    // Setting SelectedIndex raises cobTeam_SelectedIndexChanged, which refills the
                    // car combo with "all" selected. That is why RefreshControl calls
                    // RefreshCarCombo afterward to restore a specific car.
                    if (t.TeamID == team.TeamID)
                    {
                        cobTeam.SelectedIndex = i;
                    }
                }
            }
            catch (Exception exception1)
            {
                FormMain.logger.AddErr(exception1, null);
            }
        }
        private void RefreshCarCombo(Team team, Car car)
        {
            try
            {
                carList.Clear();
                // Stopped cars (Stoped != 0) are listed only when the user's Type is 0.
                foreach (Car c in team.cars)
                {
                    if (c.Stoped == 0 || FormMain.user.Type == 0)
                    {
                        carList.Add(c);
                    }
                }
                cobCar.Items.Clear();
                // The "all" entry at index 0 shifts every car one position down in the combo.
                cobCar.Items.Add(FormStartup.lc.GetStringRes("all"));
                for (int i = 0; i < carList.Count; i++)
                {
                    Car c = carList[i];                        
                    cobCar.Items.Add(c.CarNO);
                    if (car != null && c.CarID == car.CarID)
                    {
                        cobCar.SelectedIndex = i + 1;
                    }
                }
                // With no car requested, "all" is selected. If a car was given but is not in
                // carList, the combo has no selection and btnQuery_Click will refuse to run.
                if (car == null)
                {
                    cobCar.SelectedIndex = 0;
                }
            }
            catch (Exception exception1)
            {
                FormMain.logger.AddErr(exception1, null);
            }
        }
        

        private void btnExport_Click(object sender, EventArgs e)
        {            
            // Exports the table as displayed, including the totals row.
            ExcelTool.ExportExcel(dtTable, FormStartup.lc.GetStringRes("str_xls_com_sta_rep"));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webControl.Print();
        }

        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iSel = cobTeam.SelectedIndex;
                // A negative index throws; the exception is caught and logged below.
                Team team = teamList[iSel];
                if (team != null)
                {
                    // If the team reports cars but none are loaded yet, they are fetched
                    // asynchronously and refreshCarList refills the combo when they arrive.
                    // Otherwise the combo is rebuilt now, possibly with only "all".
                    if (team.carNum != 0 && team.cars.Count == 0)
                    {
                        FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(refreshCarList);
                        FormMain.C_Info_Team_Get_Cars_Info(team, 0);
                    }
                    else
                    {
                        RefreshCarCombo(team, null);
                    }
                }
            }
            catch (Exception exception1)
            {
                FormMain.logger.AddErr(exception1, null);
            }
        }
        public void refreshCarList(Object obj)
        {
            Team team = obj as Team;
            // The fetch can finish after the user has chosen another team, so the combo is
            // refilled only if the loaded team is still selected.
            if (teamList[cobTeam.SelectedIndex].TeamID == team.TeamID)
            {
                RefreshCarCombo(team, null);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Refuses to query a team with no listed cars or with no team or car selected.
            if (carList.Count == 0 || cobTeam.SelectedIndex < 0 || cobCar.SelectedIndex < 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                cobTeam.Focus();
                return;
            }
            if (cobTime.SelectedIndex == 2)
            {
                // Compares full picker values, including time of day. The end must be later than
                // the start and less than one month after it: a start on the 10th and an end on
                // the 10th of the next month is rejected, while the 9th is accepted.
                if (dtDayStart.Value >= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_6"), FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
                DateTime start = dtDayStart.Value;
                if (start.AddMonths(1) <= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_7"), FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
                
            }
            
            // Only "all" with more than MAX_QUERY_LEN cars asks for a page. FormAlert receives the
            // car list and returns the chosen page in iSel; cancelling aborts the query.
            if (carList.Count > MAX_QUERY_LEN && cobCar.SelectedIndex == 0)
            {
                FormAlert wnd = new FormAlert(carList);
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    statParam.iPage = wnd.iSel;
                }
                else
                {
                    cobTeam.Focus();
                    return;
                }
            }
            else
            {
                statParam.iPage = 0;
            }
            try
            {
                // Stays disabled until onQueryResult or the failure path below, which stops
                // overlapping queries.
                btnQuery.Enabled = false;

                statParam.team = teamList[cobTeam.SelectedIndex];
                // car is left null even when one car is selected; that choice reaches the server
                // only through carId.
                statParam.car = null;
                statParam.iTimeType = cobTime.SelectedIndex;
                if (statParam.iTimeType == 0)
                {
                    // Covers the whole picked day, 00:00:00 to 23:59:59. The weekend flag is
                    // forced off because the checkbox is hidden in day mode.
                    statParam.dtStart = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 23, 59, 59);
                    statParam.iWeekend = 0;
                }
                else if (statParam.iTimeType == 1)
                {
                    statParam.dtStart = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                    // The 1st plus one month minus one day gives the last day of the month, then
                    // 23:59:59 is added. For February in a leap year, March 1 minus one day gives
                    // the 29th.
                    statParam.dtEnd = statParam.dtStart.AddMonths(1).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0);
                    statParam.iWeekend = chkWeekend.Checked ? 1 : 0;
                }
                else if (statParam.iTimeType == 2)
                {
                    // Time of day on the pickers is dropped, so the range covers both end days in
                    // full.
                    statParam.dtStart = new DateTime(dtDayStart.Value.Year, dtDayStart.Value.Month, dtDayStart.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDayEnd.Value.Year, dtDayEnd.Value.Month, dtDayEnd.Value.Day, 23, 59, 59);
                    statParam.iWeekend = chkWeekend.Checked ? 1 : 0;
                }
                statParam.iSpeed = (int)numSpeed.Value;

                // Form-encoded body. The dates are converted with Pub.localToBj before being
                // formatted.
                StringBuilder builder = new StringBuilder();
                builder.Append("startDate=").Append(Pub.localToBj(statParam.dtStart).ToString(Pub.strDateTimeFormat));
                builder.Append("&endDate=").Append(Pub.localToBj(statParam.dtEnd).ToString(Pub.strDateTimeFormat));
                builder.Append("&weekend=").Append(statParam.iWeekend);
                builder.Append("&speed=").Append(statParam.iSpeed);
                int iSel = cobCar.SelectedIndex;
                if (iSel == 0)
                {
                    builder.Append("&carId=");
                    // Sends one page slice. With iPage 2 and 2500 cars, indices 2000–2499 are
                    // comma-joined and the loop stops when it reaches 2500.
                    for (int i = 0; i < MAX_QUERY_LEN; i++)
                    {
                        int index = statParam.iPage * MAX_QUERY_LEN + i;
                        if (index >= carList.Count)
                        {
                            break;
                        }
                        Car car = carList[index];
                        if (i != 0)
                        {
                            builder.Append(',');
                        }
                        builder.Append(car.CarID);                        
                    }
                }
                else
                {
                    // Subtracts one for the "all" entry at combo index 0.
                    builder.Append("&carId=").Append(carList[iSel - 1].CarID);
                }

                // The wait overlay is removed either in onQueryResult or in the catch below.
                FormMain.m_mainform.m_statisticView.formWait.showInfo(webControl, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
                // Returns at once; the reply is handled by onQueryResult.
                HttpRequest.AsyncHttpWebRequest(
                    new HttpRequest.AsyncHttpParam()
                    {
                        method = "POST",
                        url = Config.WebRoot + "/history!allStat.action",
                        bJson = false,
                        content = builder.ToString(),
                        control = this,
                        onGetResult = new HttpRequest.OnGetResult(onQueryResult)
                    }
                    );
            }
            catch (Exception except)
            {
                // If building or sending the request fails, the overlay is removed, the user is
                // told, and querying is allowed again.
                FormMain.logger.AddErr(except, null);
                FormMain.m_mainform.m_statisticView.formWait.hideInfo();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                btnQuery.Enabled = true;
            }
        }

        private void onQueryResult(object obj, String result)
        {
            // Overlay and button are restored before the reply is examined, whatever its outcome.
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;
            // A null result is treated as a failed request. An empty string is handled as a lost
            // login before the message is shown.
            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
            else if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
            }
            else
            {
                try
                {                    
                    string strWebTitle = "";
                    string strTitle = "";
                    // Titles follow the submitted statParam; any type other than 0 or 1 gets the
                    // range title.
                    if (statParam.iTimeType == 0)
                    {
                        strWebTitle = FormStartup.lc.GetStringRes("str_tip_tongji_33");
                        strTitle = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format"));
                    }
                    else if (statParam.iTimeType == 1)
                    {
                        strWebTitle = FormStartup.lc.GetStringRes("str_tip_tongji_34");
                        strTitle = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format_mon"));
                    }
                    else
                    {
                        strWebTitle = FormStartup.lc.GetStringRes("str_tip_tongji_35");
                        strTitle = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format")) + "--" + statParam.dtEnd.ToString(FormStartup.lc.GetStringRes("time_format"));
                    }

                    JObject obj2 = JObject.Parse(result);                                       
                    // "ret" must be present and boolean. Otherwise the cast throws and the generic
                    // error below is shown.
                    if ((bool)obj2["ret"])
                    {
                        JArray itemList = (JArray)obj2["data"];                            
                                                
                        int totalMileage = 0;
                        int totalOffline = 0;
                        int totalSpeed = 0;
                        int totalAlarm = 0;
                        dtTable.Rows.Clear();

                        // Skips items whose car the user does not know or whose car is outside the
                        // team currently selected in the combo, which may differ from
                        // statParam.team if the selection changed while waiting. Row numbers come
                        // from the reply position i+1, so they can have gaps.
                        for (int i = 0; i < itemList.Count; i++)
                        {
                            STAT_PREVIEW_ITEM item = itemList[i].ToObject<STAT_PREVIEW_ITEM>();
                            Car car = FormMain.user.GetCarByID(item.carId, false);                            
                            if (car != null && car.TeamID == teamList[cobTeam.SelectedIndex].TeamID)
                            {
                                DataRow row = dtTable.NewRow();
                                row[0] = i + 1;
                                row[1] = car.CarNO;
                                row[2] = car.Team.TeamName;
                                row[3] = item.mileage;
                                // Offline values are formatted per row with Pub.getDiffString, but
                                // the total sums the raw counts and formats once.
                                row[4] = Pub.getDiffString(item.offLineCount);
                                row[5] = item.speedCount;
                                row[6] = item.alarmCount;                                                                
                                dtTable.Rows.Add(row);

                                // Totals are int sums of the included rows only.
                                totalMileage += item.mileage;
                                totalOffline += item.offLineCount;
                                totalSpeed += item.speedCount;
                                totalAlarm += item.alarmCount;                                
                            }
                        }
                        // A totals row is always appended, with empty sequence and plate cells.
                        DataRow lastRow = dtTable.NewRow();
                        lastRow[0] = "";
                        lastRow[1] = "";
                        lastRow[2] = FormStartup.lc.GetStringRes("str_total")+":";
                        lastRow[3] = totalMileage;
                        lastRow[4] = Pub.getDiffString(totalOffline);
                        lastRow[5] = totalSpeed;
                        lastRow[6] = totalAlarm;                        
                        dtTable.Rows.Add(lastRow);
                        webControl.showTable(strWebTitle, strTitle, dtTable, new MapBrowser.OnItemClick(onItemClick));

                        // A count of one means only the totals row exists, so no matching data
                        // came back; the table is still rendered first.
                        if (dtTable.Rows.Count <= 1)
                        {
                            MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                        }
                    }
                    else
                    {
                        // ret false: the server's msg text is appended to the error prompt.
                        string err = (string)obj2["msg"];
                        MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_11") + ":" + err);
                    }                        
                                         
                        
                }
                catch (Exception exception)
                {
                    // Covers parse errors and items that do not convert to STAT_PREVIEW_ITEM.
                    FormMain.logger.AddErr(exception, null);
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
                }
            }
        }

        /// <summary>
        /// Shows the pickers for the chosen mode and then lays out the weekend, speed and unit
        /// controls in a chain. The chain still hangs off the weekend checkbox when it is hidden in
        /// day mode, where it is right-aligned to dtDay.
        /// </summary>
        private void cobTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSel = cobTime.SelectedIndex;
            if (iSel == 0)
            {
                dtDay.Visible = true;
                dtMonth.Visible = false;
                dtDayStart.Visible = false;
                lblSplit.Visible = false;
                dtDayEnd.Visible = false;                
                chkWeekend.Visible = false;
                chkWeekend.Left = dtDay.Right - chkWeekend.Width;
            }
            else if (iSel == 1)
            {
                dtDay.Visible = false;
                dtMonth.Visible = true;
                // Month mode always starts from the 1st of the shown month.
                dtMonth.Value = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                dtDayStart.Visible = false;
                lblSplit.Visible = false;
                dtDayEnd.Visible = false;
                chkWeekend.Visible = true;
                chkWeekend.Left = dtMonth.Right + 20;
            }
            else if (iSel == 2)
            {
                dtDay.Visible = false;
                dtMonth.Visible = false;
                dtDayStart.Visible = true;
                lblSplit.Visible = true;
                dtDayEnd.Visible = true;
                chkWeekend.Visible = true;
                chkWeekend.Left = dtDayEnd.Right + 20;
            }
            // Speed label 20 px right of the checkbox, then the number box and unit label 5 px
            // apart each.
            lblSpeed.Left = chkWeekend.Right + 20;
            numSpeed.Left = lblSpeed.Right + 5;
            lblUnit.Left = numSpeed.Right + 5;
        }

        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            // The handler is detached while the list is rebuilt, so re-selecting the current team
            // by ID does not reload the car combo and lose its selection.
            cobTeam.SelectedIndexChanged -= new EventHandler(cobTeam_SelectedIndexChanged);
            if (cobTeam.SelectedIndex >= 0 && cobTeam.SelectedIndex < teamList.Count)
            {
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
            }
            cobTeam.SelectedIndexChanged += new EventHandler(cobTeam_SelectedIndexChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the layout and wires the handlers: Load, cobTime and cobTeam selection changes,
        /// cobTeam DropDown, and the three buttons. numSpeed allows 0–200 in steps of 10, starting
        /// at 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.imageList1 = new ImageList(this.components);
            this.panel2 = new Panel();
            this.webControl = new MapBrowser();
            this.panel1 = new Panel();
            this.chkWeekend = new CheckBox();
            this.dtDayStart = new DateTimePicker();
            this.lblSplit = new Label();
            this.dtMonth = new DateTimePicker();
            this.dtDayEnd = new DateTimePicker();
            this.dtDay = new DateTimePicker();
            this.numSpeed = new NumericUpDown();
            this.lblUnit = new Label();
            this.lblSpeed = new Label();
            this.cobCar = new ComboBox();
            this.cobTime = new ComboBox();
            this.cobTeam = new ComboBox();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.numSpeed).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new Size(1, 14);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.webControl);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(806, 472);
            this.panel2.TabIndex = 2;
            // 
            // webControl
            // 
            this.webControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webControl.AutoSize = true;
            this.webControl.BorderStyle = BorderStyle.FixedSingle;
            this.webControl.Location = new Point(0, 1);
            this.webControl.Name = "webControl";
            this.webControl.Size = new Size(806, 471);
            this.webControl.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.chkWeekend);
            this.panel1.Controls.Add(this.dtDayStart);
            this.panel1.Controls.Add(this.lblSplit);
            this.panel1.Controls.Add(this.dtMonth);
            this.panel1.Controls.Add(this.dtDayEnd);
            this.panel1.Controls.Add(this.dtDay);
            this.panel1.Controls.Add(this.numSpeed);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lblSpeed);
            this.panel1.Controls.Add(this.cobCar);
            this.panel1.Controls.Add(this.cobTime);
            this.panel1.Controls.Add(this.cobTeam);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(806, 64);
            this.panel1.TabIndex = 1;
            // 
            // chkWeekend
            // 
            this.chkWeekend.AutoSize = true;
            this.chkWeekend.Location = new Point(471, 38);
            this.chkWeekend.Name = "chkWeekend";
            this.chkWeekend.Size = new Size(60, 16);
            this.chkWeekend.TabIndex = 11;
            this.chkWeekend.Text = "仅周末";
            this.chkWeekend.UseVisualStyleBackColor = true;
            // 
            // dtDayStart
            // 
            this.dtDayStart.CustomFormat = "yyyy年MM月dd日";
            this.dtDayStart.Format = DateTimePickerFormat.Custom;
            this.dtDayStart.Location = new Point(177, 36);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new Size(129, 21);
            this.dtDayStart.TabIndex = 6;
            this.dtDayStart.TabStop = false;
            this.dtDayStart.Value = new DateTime(2012, 11, 16, 0, 0, 0, 0);
            this.dtDayStart.Visible = false;
            // 
            // lblSplit
            // 
            this.lblSplit.AutoSize = true;
            this.lblSplit.ForeColor = Color.Black;
            this.lblSplit.Location = new Point(310, 40);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new Size(17, 12);
            this.lblSplit.TabIndex = 10;
            this.lblSplit.Text = "--";
            this.lblSplit.Visible = false;
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "yyyy年MM月";
            this.dtMonth.Format = DateTimePickerFormat.Custom;
            this.dtMonth.Location = new Point(177, 36);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new Size(104, 21);
            this.dtMonth.TabIndex = 9;
            this.dtMonth.TabStop = false;
            this.dtMonth.Visible = false;
            // 
            // dtDayEnd
            // 
            this.dtDayEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtDayEnd.Format = DateTimePickerFormat.Custom;
            this.dtDayEnd.Location = new Point(331, 36);
            this.dtDayEnd.Name = "dtDayEnd";
            this.dtDayEnd.Size = new Size(129, 21);
            this.dtDayEnd.TabIndex = 6;
            this.dtDayEnd.TabStop = false;
            this.dtDayEnd.Visible = false;
            // 
            // dtDay
            // 
            this.dtDay.CustomFormat = "yyyy年MM月dd日";
            this.dtDay.Format = DateTimePickerFormat.Custom;
            this.dtDay.Location = new Point(177, 36);
            this.dtDay.Name = "dtDay";
            this.dtDay.Size = new Size(129, 21);
            this.dtDay.TabIndex = 6;
            this.dtDay.TabStop = false;
            // 
            // numSpeed
            // 
            this.numSpeed.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numSpeed.Location = new Point(624, 36);
            this.numSpeed.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new Size(54, 21);
            this.numSpeed.TabIndex = 5;
            this.numSpeed.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new Point(687, 40);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(29, 12);
            this.lblUnit.TabIndex = 4;
            this.lblUnit.Text = "Km/h";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoEllipsis = true;
            this.lblSpeed.Location = new Point(566, 40);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(55, 12);
            this.lblSpeed.TabIndex = 4;
            this.lblSpeed.Text = "限速:";
            this.lblSpeed.TextAlign = ContentAlignment.TopRight;
            // 
            // cobCar
            // 
            this.cobCar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobCar.FormattingEnabled = true;
            this.cobCar.Location = new Point(269, 9);
            this.cobCar.Name = "cobCar";
            this.cobCar.Size = new Size(138, 20);
            this.cobCar.TabIndex = 1;
            this.cobCar.TabStop = false;
            // 
            // cobTime
            // 
            this.cobTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobTime.FormattingEnabled = true;
            this.cobTime.Items.AddRange(new object[] { "单日统计", "单月统计", "日区间统计" });
            this.cobTime.Location = new Point(61, 35);
            this.cobTime.Name = "cobTime";
            this.cobTime.Size = new Size(97, 20);
            this.cobTime.TabIndex = 1;
            this.cobTime.TabStop = false;
            this.cobTime.SelectedIndexChanged += new EventHandler(this.cobTime_SelectedIndexChanged);
            // 
            // cobTeam
            // 
            this.cobTeam.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobTeam.FormattingEnabled = true;
            this.cobTeam.Location = new Point(61, 8);
            this.cobTeam.Name = "cobTeam";
            this.cobTeam.Size = new Size(145, 20);
            this.cobTeam.TabIndex = 1;
            this.cobTeam.TabStop = false;
            this.cobTeam.SelectedIndexChanged += new EventHandler(this.cobTeam_SelectedIndexChanged);
            this.cobTeam.DropDown += new EventHandler(this.cobTeam_DropDown);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = AccessibleRole.PushButton;
            this.btnPrint.ForeColor = Color.Black;
            this.btnPrint.Location = new Point(643, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = AccessibleRole.PushButton;
            this.btnExport.ForeColor = Color.Black;
            this.btnExport.Location = new Point(562, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = AccessibleRole.PushButton;
            this.btnQuery.ForeColor = Color.Black;
            this.btnQuery.Location = new Point(481, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(211, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "车辆:";
            this.label2.TextAlign = ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(6, 39);
            this.label6.Name = "label6";
            this.label6.Size = new Size(55, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "时间:";
            this.label6.TextAlign = ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "车队:";
            this.label1.TextAlign = ContentAlignment.TopRight;
            // 
            // StatPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "StatPreview";
            this.Size = new Size(806, 536);
            this.Load += new EventHandler(this.StatPreview_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.numSpeed).EndInit();
            this.ResumeLayout(false);
        }
    }
}
