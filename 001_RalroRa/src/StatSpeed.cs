/*
 * Queries over-speed counts for one car and shows them as a table in a page hosted by webControl,
 * for a single day, a calendar month or a date range. The constructor builds a five-column table,
 * fills the team and car combos from the user's first team and loads the page; once it loads,
 * OnInitResult draws the empty table. btnQuery_Click validates the inputs, stores them in
 * statParam and sends an asynchronous GET request; onQueryResult turns the reply into one row per
 * hour or per day plus a total row and redraws the table. onItemClick drills down from a clicked
 * cell using statParam, and RefreshControl lets other code preset the inputs and optionally run
 * the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Newtonsoft.Json;
using DevComponents.DotNetBar;
using Newtonsoft.Json.Linq;
using System.Text;

namespace RalroRa
{
    public partial class StatSpeed : UserControl
    {
        /// <summary>
        /// Five columns by position: 0 row number, 1 car number, 2 time slot or date, 3 count, 4
        /// action text. onItemClick reads columns 1 and 2 by index, and onQueryResult renames
        /// columns 2 and 3 for each query mode.
        /// </summary>
        private DataTable dtTable;



        /// <summary>
        /// Kept in the same order as the cobTeam items, so cobTeam.SelectedIndex indexes straight
        /// into this list.
        /// </summary>
        List<Team> teamList = new List<Team>();//保存车队---数组，对应车队下拉列表
        /// <summary>
        /// Kept in the same order as the cobCar items; btnQuery_Click picks the car with
        /// carList[cobCar.SelectedIndex].
        /// </summary>
        List<Car> carList = new List<Car>();//保存车辆---数组,对应车辆下拉列表
        /// <summary>
        /// Parameters of the last query sent, written by btnQuery_Click. onQueryResult and
        /// onItemClick read the table through these values, not through the current state of the
        /// controls.
        /// </summary>
        STAT_PARAM statParam = new STAT_PARAM();//保存查询参数

        public StatSpeed()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this);

            // The columns must exist before OnInitResult draws the table and before onQueryResult
            // fills it.
            dtTable = new DataTable();
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_20"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_32")));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_9")));

            InitTeamAndCar();

            // Moving from no selection to index 0 fires cobTime_SelectedIndexChanged, which shows
            // the single-day picker and lays out the speed controls.
            cobTime.SelectedIndex = 0;
            dtDay.Value = DateTime.Now;
            dtMonth.Value = DateTime.Now;
            // Yesterday to today, so the default range passes the start-before-end check in
            // btnQuery_Click.
            dtDayStart.Value = DateTime.Now.AddDays(-1);
            dtDayEnd.Value = DateTime.Now;

            // OnInitResult is passed as the load callback, so the empty table is drawn only after
            // the page is ready.
            webControl.InitMap(Config.APP_PATH + "maps\\NewMap\\page\\DataTable.html?lang=" + FormStartup.lc.GetStringRes("language"), new MapBrowser.OnMapLoaded(OnInitResult));
        }

        /// <summary>
        /// bRet is not checked. RefreshControl also calls this to redraw the table after clearing
        /// its rows.
        /// </summary>
        private void OnInitResult(bool bRet)
        {
            webControl.showTable(FormStartup.lc.GetStringRes("str_tip_tongji_36"), DateTime.Now.ToString(FormStartup.lc.GetStringRes("time_format")), dtTable, new MapBrowser.OnItemClick(onItemClick));
        }

        /// <summary>
        /// iRow and iCol are positions in dtTable. Clicking column 1 shows the car. In month or
        /// range mode, column 3 re-runs the query as a single day for that row's date with the same
        /// speed limit, and column 4 opens history for that whole day. In single-day mode, column 4
        /// opens history for that row's hour. If no car matches the row's number, the click does
        /// nothing.
        /// </summary>
        private void onItemClick(int iRow, int iCol)
        {
            try
            {
                String carNO = dtTable.Rows[iRow][1].ToString();
                Car car = FormMain.user.GetCarByNO(carNO);
                if (car == null)
                {
                    return;
                }
                if (iCol == 1)
                {
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID, null);
                }
                else if (statParam.iTimeType != 0 && iCol == 3)
                {
                    // Column 2 holds the date text that onQueryResult wrote with the time_format
                    // resource.
                    DateTime dt = DateTime.Parse(dtTable.Rows[iRow][2].ToString());
                    // This local shadows the field. The field changes only when the automatic
                    // query in RefreshControl runs btnQuery_Click, which reads the controls
                    // RefreshControl has just set.
                    STAT_PARAM statParam = new STAT_PARAM();
                    statParam.team = car.Team;
                    statParam.car = car;
                    statParam.iTimeType = 0;
                    statParam.dtStart = dt;
                    statParam.iSpeed = this.statParam.iSpeed;
                    RefreshControl(statParam, true);
                }
                else if (statParam.iTimeType != 0 && iCol == 4)
                {
                    DateTime dt = DateTime.Parse(dtTable.Rows[iRow][2].ToString());
                    DateTime startDate = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                    DateTime endDate = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                    FormMain.m_mainform.OpenHistoryApp(car, startDate, endDate, true);
                }
                else if (statParam.iTimeType == 0 && iCol == 4)
                {
                    // Single-day results start from an empty table and add hours 0 to 23 in order,
                    // so the row index equals the hour; row 13 opens 13:00:00 to 13:59:59.
                    int iHour = iRow;
                    DateTime startDate = new DateTime(statParam.dtStart.Year, statParam.dtStart.Month, statParam.dtStart.Day, iHour, 0, 0);
                    DateTime endDate = new DateTime(statParam.dtStart.Year, statParam.dtStart.Month, statParam.dtStart.Day, iHour, 59, 59);
                    FormMain.m_mainform.OpenHistoryApp(car, startDate, endDate, true);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Runs only when logged in and the user has at least one team; the first team in the
        /// user's list picks the combos' starting selection.
        /// </summary>
        public void  InitTeamAndCar()
        {
            try
            {
                if (FormMain.hasLogin && FormMain.user.TeamList.Count > 0)
                {
                    Team team = FormMain.user.TeamList[0];//取第一个车队为界面刷新车队
                    RefreshTeamCombo(team);
                    RefreshCarCombo(team, null);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="statParam">查询参数</param>
        /// <param name="bAuto">是否自动查询</param>
        public void RefreshControl(STAT_PARAM statParam, Boolean bAuto)
        {
            // Clears old results and redraws the empty table, so stale rows are not shown while
            // the new query runs.
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                dtTable.Rows.Clear();
                OnInitResult(true);
            }

            // Selecting the team can fire cobTeam_SelectedIndexChanged, which rebuilds the car
            // combo with no car chosen. Calling RefreshCarCombo afterwards restores the requested
            // car, so this order matters.
            RefreshTeamCombo(statParam.team);
            RefreshCarCombo(statParam.team, statParam.car);
            // Changing cobTime.SelectedIndex fires cobTime_SelectedIndexChanged, which shows the
            // matching picker before its value is set.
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
            chkWeekend.Checked = (statParam.iWeekend == 1);
            // NumericUpDown throws if the value is outside its range, which the designer sets to 0
            // through 200.
            numSpeed.Value = statParam.iSpeed;
            if (bAuto)
            {
                // Runs the same validation and request as a user click, using the values just put
                // into the controls.
                btnQuery.PerformClick();//自动查询
            }
        }

        /// <summary>
        /// Rebuilds the team list from the user's teams, sorted by Team.TeamCompare, and selects
        /// the entry whose TeamID matches. If none matches, nothing stays selected, because
        /// Items.Clear resets the selection.
        /// </summary>
        private void RefreshTeamCombo(Team team)
        {
            try
            {
                teamList.Clear();
                teamList.AddRange(FormMain.user.TeamList);
                teamList.Sort(new Team.TeamCompare());
                cobTeam.Items.Clear();
                for (int i = 0; i < teamList.Count; i++)
                {
                    Team t = teamList[i];
                    cobTeam.Items.Add(t.TeamName);
                    if (t.TeamID == team.TeamID)
                    {
                        cobTeam.SelectedIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void RefreshCarCombo(Team team, Car car)
        {
            try
            {
                carList.Clear();
                // A car is listed if its Stoped value is 0 or the user's Type is 0.
                foreach (Car c in team.cars)
                {
                    if (c.Stoped == 0 || FormMain.user.Type == 0)
                    {
                        carList.Add(c);
                    }
                }
                cobCar.Items.Clear();
                for (int i = 0; i < carList.Count; i++)
                {
                    Car c = carList[i];
                    cobCar.Items.Add(c.CarNO);
                    // If the requested car is not in the filtered list, nothing is selected and
                    // btnQuery_Click will refuse to query.
                    if (car != null && c.CarID == car.CarID)
                    {
                        cobCar.SelectedIndex = i;
                    }
                }
                // With no requested car, the first listed car is preselected.
                if (car == null && carList.Count > 0)
                {
                    cobCar.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }
        /// <summary>
        /// If the team reports cars (carNum not 0) but none are loaded, the cars are requested and
        /// refreshCarList is registered to rebuild the combo when they arrive. Until then the car
        /// combo still shows the previous list. Otherwise the combo is rebuilt at once.
        /// </summary>
        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int teamIndex = cobTeam.SelectedIndex;
                Team curTeam = teamList[teamIndex];
                if (curTeam != null)
                {
                    if (curTeam.carNum != 0 && curTeam.cars.Count == 0)
                    {
                        FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(refreshCarList);
                        FormMain.C_Info_Team_Get_Cars_Info(curTeam, 0);//获取车队里车辆信息        
                    }
                    else
                    {
                        RefreshCarCombo(curTeam, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Callback for loaded team cars. The reply is ignored if the user has selected a different
        /// team in the meantime.
        /// </summary>
        public void refreshCarList(object obj)
        {
            Team team = obj as Team;
            if (teamList[cobTeam.SelectedIndex].TeamID == team.TeamID)
            {
                RefreshCarCombo(team, null);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A query needs a selected team and a selected car from a non-empty car list.
            if (carList.Count == 0 || cobTeam.SelectedIndex < 0 || cobCar.SelectedIndex < 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                cobTeam.Focus();
                return;
            }

            if (cobTime.SelectedIndex == 2)
            {
                // In range mode the start must come before the end, and the span must be under one
                // month: a start on day 15 with an end on day 15 of the next month is rejected,
                // while an end on day 14 is accepted. Both comparisons include the pickers' time
                // of day.
                if (dtDayStart.Value >= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_6"), FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
                DateTime t = dtDayStart.Value;
                if (t.AddMonths(1) <= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_7"), FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
            }
            try
            {
                // Disabled until onQueryResult or the catch block re-enables it, so only one
                // request is pending at a time.
                btnQuery.Enabled = false;
                statParam.car = carList[cobCar.SelectedIndex];
                statParam.team = statParam.car.Team;
                statParam.iTimeType = cobTime.SelectedIndex;
                if (statParam.iTimeType == 0)
                {
                    // A single day runs from 00:00:00 to 23:59:59, and the weekend checkbox is
                    // ignored.
                    statParam.dtStart = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 23, 59, 59);
                    statParam.iWeekend = 0;
                }
                else if (statParam.iTimeType == 1)
                {
                    // For a 30-day month this gives day 1 00:00:00 to day 30 23:59:59: one month
                    // ahead, one day back, then 23:59:59 added.
                    statParam.dtStart = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                    statParam.dtEnd = statParam.dtStart.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59);
                    statParam.iWeekend = (chkWeekend.Checked ? 1 : 0);
                }
                else if (statParam.iTimeType == 2)
                {
                    statParam.dtStart = new DateTime(dtDayStart.Value.Year, dtDayStart.Value.Month, dtDayStart.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDayEnd.Value.Year, dtDayEnd.Value.Month, dtDayEnd.Value.Day, 23, 59, 59);
                    statParam.iWeekend = (chkWeekend.Checked ? 1 : 0);
                }
                statParam.iSpeed = (int)numSpeed.Value;

                StringBuilder sbRequest = new StringBuilder();
                // Start and end go through Pub.localToBj before being formatted with
                // Pub.strDateTimeFormat.
                sbRequest.Append("startDate=" + Pub.localToBj(statParam.dtStart).ToString(Pub.strDateTimeFormat));
                sbRequest.Append("&endDate=" + Pub.localToBj(statParam.dtEnd).ToString(Pub.strDateTimeFormat));
                sbRequest.Append("&weekend=" + statParam.iWeekend);
                sbRequest.Append("&speed=" + statParam.iSpeed);
                sbRequest.Append("&carId=" + statParam.car.CarID);

                // The wait overlay is hidden again in onQueryResult, or in the catch block if
                // sending fails.
                FormMain.m_mainform.m_statisticView.formWait.showInfo(webControl, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
                // The request is asynchronous; onQueryResult receives the response text.
                HttpRequest.AsyncHttpWebRequest(new HttpRequest.AsyncHttpParam
                {
                    method = "GET",
                    url = Config.WebRoot + "/history!overspeedStat.action?" + sbRequest.ToString(),
                    control = this,
                    onGetResult = new HttpRequest.OnGetResult(onQueryResult)
                });
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                FormMain.m_mainform.m_statisticView.formWait.hideInfo();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                btnQuery.Enabled = true;
            }
        }

        /// <summary>
        /// A null result is reported as a failed request. An empty string is treated as an expired
        /// session. Anything else is parsed as JSON.
        /// </summary>
        private void onQueryResult(object obj, string result)
        {
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;
            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2")); return;
            }
            if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException(); //弹出会话过期提示
                MessageBox.Show( FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                return;
            }
            try
            {
                // Clears the table and sets the title, date text and headers. Single-day mode
                // labels column 2 as time slots. The other modes label it as dates and give column
                // 3 the "#" prefix, matching onItemClick, which acts on column 3 only in those
                // modes.
                dtTable.Rows.Clear();
                String sTitle = "", sDate = "";
                if (statParam.iTimeType == 0)
                {
                    sTitle = FormStartup.lc.GetStringRes("str_tip_tongji_36");
                    sDate = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format"));
                    dtTable.Columns[2].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_tip_tongji_20"), 2);
                    dtTable.Columns[3].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_tip_tongji_32"), 3);
                }
                else if (statParam.iTimeType == 1)
                {
                    sTitle = FormStartup.lc.GetStringRes("str_tip_tongji_37");
                    sDate = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format_mon"));
                    dtTable.Columns[2].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_date"), 2);
                    dtTable.Columns[3].ColumnName = Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_32"), 3);
                }
                else
                {
                    sTitle = FormStartup.lc.GetStringRes("str_tip_tongji_38");
                    sDate = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format")) + "--" + statParam.dtEnd.ToString(FormStartup.lc.GetStringRes("time_format"));
                    dtTable.Columns[2].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_date"), 2);
                    dtTable.Columns[3].ColumnName = Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_32"), 3);
                }

                JObject jPage = JObject.Parse(result);
                if ((bool) jPage["ret"])
                {
                    JArray jRows = (JArray)jPage["data"];
                    // Maps each item's dimension to its count. The lookups below use int keys: the
                    // hour in single-day mode, the day of the month otherwise. A repeated
                    // dimension makes Hashtable.Add throw, and the catch block shows the generic
                    // error.
                    System.Collections.Hashtable list = new System.Collections.Hashtable(jRows.Count);
                    foreach (JToken jRow in jRows)
                    {
                        STAT_SPEED_ITEM item = jRow.ToObject<STAT_SPEED_ITEM>();
                        list.Add(item.dimension, item.count);
                    }

                    int iTotal = 0;
                    if (statParam.iTimeType == 0)
                    {
                        // Always adds 24 hour rows; hours missing from the reply get a count of 0.
                        for (int i = 0; i < 24; ++i)
                        {
                            DataRow dr = dtTable.NewRow();

                            dr[0] = dtTable.Rows.Count + 1;
                            dr[1] = statParam.car.CarNO;
                            dr[2] = (i).ToString() + ":00~" + (i).ToString() + ":59";
                            if (list.Contains(i))
                            {
                                dr[3] = ((int)list[i]);
                                iTotal += (int)list[i];
                            }
                            else
                            {
                                dr[3] = 0;
                            }
                            dr[4] = FormStartup.lc.GetStringRes("str_tip_tongji_10");
                            dtTable.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // Whole days between start and end. A range from day 1 00:00:00 to day 3
                        // 23:59:59 gives 2, so the loop adds 3 rows.
                        int nDay = (statParam.dtEnd - statParam.dtStart).Days;
                        for (int i = 0; i <= nDay; ++i)
                        {
                            DateTime t = statParam.dtStart.AddDays(i);
                            // In weekend-only mode, weekdays get no row, and Saturday and Sunday
                            // rows also show the weekday name.
                            if (statParam.iWeekend== 1
                                && ((t.DayOfWeek != DayOfWeek.Saturday)
                                    && (t.DayOfWeek != DayOfWeek.Sunday)))
                            {
                                continue;
                            }
                            DataRow dr = dtTable.NewRow();

                            dr[0] = dtTable.Rows.Count + 1;
                            dr[1] = statParam.car.CarNO;
                            if (statParam.iWeekend == 1)
                            {
                                dr[2] = t.ToString(FormStartup.lc.GetStringRes("time_format") + ",dddd");
                            }
                            else
                            {
                                dr[2] = t.ToString(FormStartup.lc.GetStringRes("time_format"));
                            }

                            // The count is looked up by day of the month only, not by full date.
                            if (list.Contains(t.Day))
                            {
                                dr[3] = ((int)list[t.Day]);
                                iTotal += (int)list[t.Day];
                            }
                            else
                            {
                                dr[3] = 0;
                            }
                            dr[4] = FormStartup.lc.GetStringRes("str_tip_tongji_10");
                            dtTable.Rows.Add(dr);

                        }
                    }

                    // The total row leaves the number and car columns empty and sums the counts
                    // shown above it.
                    DataRow totalRow = dtTable.NewRow();
                    totalRow[0] = "";
                    totalRow[1] = "";
                    totalRow[2] = FormStartup.lc.GetStringRes("str_total") + ":";
                    totalRow[3] = iTotal;
                    totalRow[4] = "";
                    dtTable.Rows.Add(totalRow);
                }
                else
                {
                    // When ret is false the table stays empty after the clear above, so the redraw
                    // below also shows the no-data message.
                    string msg = (string) jPage["msg"];
                    MessageBox.Show( FormStartup.lc.GetStringRes("str_tip_tongji_11") + ":" + msg);
                }

                webControl.showTable(sTitle, sDate, dtTable, new MapBrowser.OnItemClick(onItemClick));
                if (dtTable.Rows.Count == 0)
                {
                    MessageBox.Show( FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                MessageBox.Show( FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the table exactly as shown, including the total row.
            ExcelTool.ExportExcel(dtTable, FormStartup.lc.GetStringRes("str_xls_speed_sta_rep"));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webControl.Print();
        }

        /// <summary>
        /// Shows the date pickers for the chosen mode and places the weekend checkbox after them.
        /// The speed label, box and unit are then placed one after another to its right. In
        /// single-day mode the checkbox is hidden but still placed, as the anchor for the speed
        /// controls.
        /// </summary>
        private void cobTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cobTime.SelectedIndex;
            if (index == 0) //单日统计
            {
                dtDay.Visible = true;
                dtMonth.Visible = false;
                dtDayStart.Visible = false;
                lblSplit.Visible = false;
                dtDayEnd.Visible = false;
                chkWeekend.Visible = false;
                chkWeekend.Left = dtDay.Right - chkWeekend.Width;
            }
            else if (index == 1) //月统计
            {
                dtDay.Visible = false;
                dtMonth.Visible = true;
                // Month mode snaps the picker to day 1; btnQuery_Click uses only its year and
                // month.
                dtMonth.Value = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                dtDayStart.Visible = false;
                lblSplit.Visible = false;
                dtDayEnd.Visible = false;
                chkWeekend.Visible = true;
                chkWeekend.Left = dtMonth.Right + 20;
            }
            else if (index == 2) //日期--日期
            {
                dtDay.Visible = false;
                dtMonth.Visible = false;
                dtDayStart.Visible = true;
                lblSplit.Visible = true;
                dtDayEnd.Visible = true;
                chkWeekend.Visible = true;
                chkWeekend.Left = dtDayEnd.Right + 20;
            }
            lblSpeed.Left = chkWeekend.Right + 20;
            numSpeed.Left = lblSpeed.Right + 5;
            lblUnit.Left = numSpeed.Right + 5;
        }

        /// <summary>
        /// Rebuilds the team list on opening, so changes in the user's teams appear. The selection
        /// handler is detached while the current team is reselected, so the rebuild does not reload
        /// the car list, and is reattached afterwards.
        /// </summary>
        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            this.cobTeam.SelectedIndexChanged -= new EventHandler(this.cobTeam_SelectedIndexChanged);
            //设置状态栏
            if (cobTeam.SelectedIndex != -1)
            {
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
            }
            //添加事件
            this.cobTeam.SelectedIndexChanged += new EventHandler(this.cobTeam_SelectedIndexChanged);
        }
    }//class
}//namespace
