/*
 * Backs a per-vehicle alarm statistics panel: the user picks a team, a car and one of three time
 * modes (single day, single month, or day range), and a query sends a GET request whose JSON reply
 * fills a shared DataTable that the embedded browser control renders as a table. The field
 * statParam holds the parameters of the latest query; onQueryResult uses it to choose the column
 * layout, and onItemClick uses it to decide what a clicked cell does. teamList and carList mirror
 * the two combo boxes index for index, so a selected index is turned into a Team or Car by
 * indexing the list. RefreshControl lets other code preset every filter and, when asked, run the
 * query at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using System.Web;
using DevComponents.DotNetBar.SuperGrid.Style;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    public partial class StatAlarm : UserControl
    {
        /// <summary>
        /// Shared result table: built here, rebuilt with a new column layout by onQueryResult,
        /// shown by OnInitResult and onQueryResult, read by onItemClick and exported by
        /// btnExport_Click.
        /// </summary>
        DataTable dtTable;
        public StatAlarm()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this);

            // The starting columns match the single-day layout that onQueryResult builds, so the
            // empty table shown before any query looks like a day result.
            dtTable = new DataTable();
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_alarm_time"));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("longitude"));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("latitude"));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_alarm_type"));

            // This runs before cobTime gets an index, so both combos hold the first team of the
            // user's list and its cars.
            InitTeamAndCar();

            cobTime.SelectedIndex = 0;
            dtDay.Value = DateTime.Now;
            dtMonth.Value = DateTime.Now;
            // The range pickers default to one day apart, which passes the start-before-end check
            // in btnQuery_Click.
            dtDayStart.Value = DateTime.Now.AddDays(-1);
            dtDayEnd.Value = DateTime.Now;

            // The map control loads a local HTML page with a language query parameter, and
            // OnInitResult is called once loading finishes.
            webControl.InitMap(Config.APP_PATH + "maps\\NewMap\\page\\DataTable.html?lang="
                + FormStartup.lc.GetStringRes("language"), OnInitResult);
        }

        /// <summary>
        /// The bRet flag is ignored; the table is shown with the day title and the current time
        /// whatever its value. RefreshControl also calls this to redraw an emptied table.
        /// </summary>
        void OnInitResult(bool bRet)
        {
            webControl.showTable(FormStartup.lc.GetStringRes("str_statistics_day_alarm"),
                DateTime.Now.ToString(FormStartup.lc.GetStringRes("time_format")),
                dtTable, onItemClick);
        }

        /// <summary>
        /// Click handler passed to showTable; iRow and iCol index into dtTable, and column 1 always
        /// holds the car plate in every layout.
        /// </summary>
        void onItemClick(int iRow, int iCol)
        {
            try
            {
                String carNO = dtTable.Rows[iRow][1].ToString();
                Car car = FormMain.user.GetCarByNO(carNO);
                if (car == null)
                {
                    return;
                }
                // A click on the plate column in any layout asks the main form to show that car.
                if (iCol == 1)
                {// 车辆
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID, null);
                }
                else if (statParam.iTimeType != 0 && iCol == 3)
                {//统计当天告警信息
                    DateTime tmp = DateTime.Parse(dtTable.Rows[iRow][2].ToString());

                    STAT_PARAM p = new STAT_PARAM();
                    p.team = car.Team; p.car = car;
                    //日统计
                    p.iTimeType = 0;
                    p.dtStart = tmp;

                    RefreshControl(p, true);
                }
                else if (statParam.iTimeType != 0 && iCol == 4)
                {//查看当天历史轨迹
                    DateTime tmp = DateTime.Parse(dtTable.Rows[iRow][2].ToString());
                    DateTime start = new DateTime(tmp.Year, tmp.Month, tmp.Day, 0, 0, 0);
                    DateTime end = new DateTime(tmp.Year, tmp.Month, tmp.Day, 23, 59, 59);
                    FormMain.m_mainform.OpenHistoryApp(car, start, end, true);
                }
            }
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
            }
        }

        /// <summary>
        /// Sorted copy of the user's teams, in the same order as the cobTeam items.
        /// </summary>
        List<Team> teamList = new List<Team>();
        /// <summary>
        /// Cars of the selected team, minus the skipped stopped ones, in the same order as the
        /// cobCar items.
        /// </summary>
        List<Car> carList = new List<Car>();

        public void InitTeamAndCar()
        {
            try
            {
                // With no login or no teams both combos stay empty, and btnQuery_Click will then
                // refuse to query.
                if (FormMain.hasLogin && FormMain.user.TeamList.Count > 0)
                {
                    Team first = FormMain.user.TeamList[0];
                    RefreshTeamCombo(first);
                    RefreshCarCombo(first, null);
                }
            }
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
            }
        }

        /// <summary>
        /// Parameters of the last query started by btnQuery_Click; RefreshControl's parameter of
        /// the same name hides this field and never writes it.
        /// </summary>
        STAT_PARAM statParam = new STAT_PARAM();
        //刷新统计界面
        public void RefreshControl(STAT_PARAM statParam, Boolean bAuto)
        {
            // Clearing old rows and redrawing keeps the previous result from showing while the new
            // filters are applied.
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                dtTable.Rows.Clear();
                OnInitResult(true);
            }

            // Team first, then cars: selecting the team can fire cobTeam_SelectedIndexChanged,
            // which reloads cars with no selection, so the call after it sets the requested car.
            RefreshTeamCombo(statParam.team);
            RefreshCarCombo(statParam.team, statParam.car);

            if (statParam.iTimeType == 0)
            {
                // Setting cobTime.SelectedIndex fires cobTime_SelectedIndexChanged, which shows
                // the matching pickers before their values are set.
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
            // PerformClick goes through btnQuery_Click, so the new filters are checked and copied
            // into the statParam field exactly as for a manual query.
            if (bAuto)
            {
                btnQuery.PerformClick();
            }
        }

        /// <summary>
        /// Rebuilds cobTeam from the user's team list sorted by Team.TeamCompare and selects the
        /// entry whose TeamID matches team; with no match nothing is selected.
        /// </summary>
        void RefreshTeamCombo(Team team)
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
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
            }
        }
        /// <summary>
        /// Rebuilds carList and cobCar from team.cars; car null picks the first entry, while a car
        /// not in the list leaves no selection, which btnQuery_Click rejects.
        /// </summary>
        void RefreshCarCombo(Team team, Car car)
        {
            try
            {
                carList.Clear();
                foreach (Car c in team.cars)
                {
                    // 车辆停用 
                    if (c.Stoped != 0 && FormMain.user.Type != 0)
                    {
                        continue;
                    }
                    carList.Add(c);
                }

                cobCar.Items.Clear();
                for (int i = 0; i < carList.Count; i++)
                {
                    Car c = carList[i];
                    cobCar.Items.Add(c.CarNO);
                    if (car != null && c.CarID == car.CarID)
                    {
                        cobCar.SelectedIndex = i;
                    }
                }

                if (car == null && carList.Count > 0)
                {
                    cobCar.SelectedIndex = 0;
                }
            }
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
            }
        }

        /// <summary>
        /// An index of -1 makes teamList[idx] throw, which the inner catch logs. When the team
        /// reports cars but none are loaded yet, they are fetched and refreshCarList is registered
        /// as the callback; otherwise cobCar is rebuilt at once.
        /// </summary>
        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    int idx = cobTeam.SelectedIndex;
                    Team team = teamList[idx];

                    if (team != null)
                    {
                        if (team.carNum != 0 && team.cars.Count == 0)
                        {
                            FormMain.m_mainform.onFillCar =
                                new FormMain.onFillCarDelegate(refreshCarList);
                            FormMain.C_Info_Team_Get_Cars_Info(team, 0);
                        }
                        else
                        {
                            RefreshCarCombo(team, null);
                        }
                    }
                }
                catch (Exception e1)
                {
                    FormMain.logger.AddErr(e1);
                }
            }
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
            }
        }
        /// <summary>
        /// Callback for the car fetch: the combo is rebuilt only if the team that arrived is still
        /// the selected one, so a late reply for an older choice is dropped.
        /// </summary>
        public void refreshCarList(object obj)
        {
            Team t1 = obj as Team;
            if (teamList[cobTeam.SelectedIndex].TeamID == t1.TeamID)
            {
                RefreshCarCombo(t1, null);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A query needs a selected team and car; the carList check covers a team whose cars
            // are all filtered out or not loaded.
            if (carList.Count == 0 || cobTeam.SelectedIndex < 0 || cobCar.SelectedIndex < 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"),
                    FormStartup.lc.GetStringRes("str_tip"));
                cobTeam.Focus();
                return;
            }

            if (cobTime.SelectedIndex == 2)
            {
                // Range mode checks: the start picker must be earlier than the end, and the end
                // must come before start plus one month. Example: a start on day 5 at 10:00 and an
                // end on day 5 of the next month at 10:00 is rejected; one minute earlier passes.
                if (dtDayStart.Value >= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_6"),
                        FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
                DateTime s = dtDayStart.Value;
                if (s.AddMonths(1) <= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_7"),
                        FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
            }

            try
            {
                // Disabled while the request runs; onQueryResult enables it again.
                btnQuery.Enabled = false;

                statParam.car = carList[cobCar.SelectedIndex];
                statParam.team = statParam.car.Team;
                statParam.iTimeType = cobTime.SelectedIndex;

                if (statParam.iTimeType == 0)
                {
                    // Single day: 00:00:00 to 23:59:59 of the picked date, and the weekend filter
                    // is always off.
                    statParam.dtStart = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 23, 59, 59);
                    statParam.iWeekend = 0;
                }
                else if (statParam.iTimeType == 1)
                {
                    statParam.dtStart = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                    // Month bounds: for a 30-day month, start is day 1 00:00:00, AddMonths(1)
                    // gives day 1 of the next month, minus a day gives day 30, plus 23:59:59 gives
                    // the end.
                    statParam.dtEnd = statParam.dtStart.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59);
                    statParam.iWeekend = chkWeekend.Checked ? 1 : 0;
                }
                else if (statParam.iTimeType == 2)
                {
                    statParam.dtStart = new DateTime(dtDayStart.Value.Year, dtDayStart.Value.Month, dtDayStart.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDayEnd.Value.Year, dtDayEnd.Value.Month, dtDayEnd.Value.Day, 23, 59, 59);
                    statParam.iWeekend = chkWeekend.Checked ? 1 : 0;
                }
                // Both bounds are converted with Pub.localToBj before formatting; onQueryResult
                // converts day-mode alarm times back with Pub.bjToLocal.
                StringBuilder builder = new StringBuilder();
                builder.Append("startDate=").Append(Pub.localToBj(statParam.dtStart).ToString(Pub.strDateTimeFormat));
                builder.Append("&endDate=").Append(Pub.localToBj(statParam.dtEnd).ToString(Pub.strDateTimeFormat));
                builder.Append("&carId=").Append(statParam.car.CarID);

                FormMain.m_mainform.m_statisticView.formWait.showInfo(webControl, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
                // The request is asynchronous; onQueryResult gets the reply with this control
                // passed as control.
                HttpRequest.AsyncHttpWebRequest(new HttpRequest.AsyncHttpParam()
                    { method = "GET", url = Config.WebRoot + "/history!alarmStat.action?" + builder.ToString(),
                    control = this, onGetResult = onQueryResult});
            }
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
                FormMain.m_mainform.m_statisticView.formWait.hideInfo();

                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
        }

        /// <summary>
        /// Gets the reply text: null is reported as a failed query, and an empty string is passed
        /// to WebServerThread.handleNoLoginException before a message. Otherwise the columns are
        /// rebuilt for statParam's mode and filled from the JSON "data" array.
        /// </summary>
        void onQueryResult(object obj, String result)
        {
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;

            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                return;
            }
            if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();

                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                return;
            }
            try
            {
                dtTable.Rows.Clear();
                String sTitle = "";
                String sSubTitle = "";
                if (statParam.iTimeType == 0)
                {//日统计
                    sTitle = FormStartup.lc.GetStringRes("str_statistics_day_alarm");
                    sSubTitle = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format"));
                    //统计表格
                    dtTable.Columns.Clear();
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_alarm_time"));
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("longitude"));
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("latitude"));
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_alarm_type"));
                }
                else if (statParam.iTimeType == 1)
                {//月统计
                    sTitle = FormStartup.lc.GetStringRes("str_statistics_mon_alarm");
                    sSubTitle = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format_mon"));
                    //统计表格
                    dtTable.Columns.Clear();
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_date"));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_8")));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_9")));
                }
                else
                {//区间
                    sTitle = FormStartup.lc.GetStringRes("str_statistics_in_day_alarm");
                    sSubTitle = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format")) + "--" +
                                statParam.dtEnd.ToString(FormStartup.lc.GetStringRes("time_format"));
                    //统计表格
                    dtTable.Columns.Clear();
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
                    dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_date"));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_8")));
                    dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_9")));
                }
                //分析返回的统计数据
                JObject rsp = JObject.Parse(result);
                // When "ret" is false the "msg" text is shown, and the table is still drawn below
                // with its new, empty columns.
                if ((Boolean)rsp["ret"])
                {
                    JArray stat = (JArray)rsp["data"];
                    if (statParam.iTimeType == 0)
                    {// 日统计
                        for (int j = 0; j < stat.Count; j++)
                        {
                            STAT_ALARM_DAY_ITEM statItem = stat[j].ToObject<STAT_ALARM_DAY_ITEM>();

                            DataRow newRow = dtTable.NewRow();
                            // Row numbers start at 1 and follow the count of rows already added.
                            newRow[0] = dtTable.Rows.Count + 1;
                            newRow[1] = statParam.car.CarNO;
                            // An empty or null time is stored as it is; any other time is parsed
                            // and moved to local time with Pub.bjToLocal.
                            if ("" == statItem.time || statItem.time == null)
                            {
                                newRow[2] = statItem.time;
                            }
                            else
                            {
                                newRow[2] = Pub.bjToLocal(DateTime.Parse(statItem.time)).ToString(Pub.strDateTimeFormat);
                            }
                            newRow[3] = statItem.lo;
                            newRow[4] = statItem.la;
                            newRow[5] = Position.ParseAlarm(statItem.desc);
                            dtTable.Rows.Add(newRow);
                        }
                    }
                    else
                    {// 月统计 + 区间统计
                        int nSum = 0;
                        //加入每天告警次数
                        Hashtable cntBydate = new Hashtable(stat.Count);
                        foreach (JToken tk in stat)
                        {
                            STAT_ALARM_MONTH_ITEM statItem = tk.ToObject<STAT_ALARM_MONTH_ITEM>();
                            cntBydate.Add(statItem.dimension, statItem.count);
                        }

                        //生成按日的统计列表(可仅含双休日)
                        int nMonth = (statParam.dtEnd - statParam.dtStart).Days;
                        for (int i = 0; i <= nMonth; i++)
                        {
                            DateTime d = statParam.dtStart.AddDays(i);
                            //不是指定日期跳过
                            if (statParam.iWeekend == 1 && d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
                            {
                                continue;
                            }

                            DataRow newRow = dtTable.NewRow();
                            newRow[0] = dtTable.Rows.Count + 1;
                            newRow[1] = statParam.car.CarNO;
                            if (statParam.iWeekend == 1)
                            {
                                newRow[2] = d.ToString(FormStartup.lc.GetStringRes("time_format") + ",dddd");
                            }
                            else
                            {
                                newRow[2] = d.ToString(FormStartup.lc.GetStringRes("time_format"));
                            }
                            // Counts are looked up by day of month, so each dimension is matched
                            // against d.Day; days with no entry show 0 and add nothing to the
                            // total.
                            if (cntBydate.Contains(d.Day))
                            {
                                newRow[3] = (int)cntBydate[d.Day];
                                nSum += (int)cntBydate[d.Day];
                            }
                            else
                            {
                                newRow[3] = 0;
                            }
                            newRow[4] = FormStartup.lc.GetStringRes("str_tip_tongji_10");
                            dtTable.Rows.Add(newRow);
                        }
                        //加入统计和
                        DataRow sumRow = dtTable.NewRow();
                        sumRow[0] = "";
                        sumRow[1] = "";
                        sumRow[2] = FormStartup.lc.GetStringRes("str_total") + ":";
                        sumRow[3] = nSum;
                        sumRow[4] = "";
                        dtTable.Rows.Add(sumRow);
                    }
                }
                else
                {
                    String msg = (String)rsp["msg"];
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_11") + ":" + msg);
                }

                // 更新统计表格
                webControl.showTable(sTitle, sSubTitle, dtTable, onItemClick);
                // In month and range mode the total row is always added, so this message appears
                // only for a day query with no alarms or a reply whose "ret" is false.
                if (dtTable.Rows.Count == 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                }
            }
            catch (Exception e1)
            {
                FormMain.logger.AddErr(e1);
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the table as it stands, which is the last shown result or the empty starting
            // table.
            ExcelTool.ExportExcel(dtTable, FormStartup.lc.GetStringRes("str_xls_alarm_sta"));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing is handed to the browser control, which prints the rendered table.
            webControl.Print();
        }

        /// <summary>
        /// Shows only the pickers for the chosen time mode and moves chkWeekend to the right of the
        /// visible one; the checkbox is hidden in day mode, whose query ignores it.
        /// </summary>
        private void cobTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = cobTime.SelectedIndex;
            if (nIndex == 0)
            {
                dtDay.Visible = true;
                dtMonth.Visible = false;
                dtDayStart.Visible = false;
                lblSplit.Visible = false;
                dtDayEnd.Visible = false;
                chkWeekend.Visible = false;
                chkWeekend.Left = dtDay.Right - chkWeekend.Width;
            }
            else if (nIndex == 1)
            {
                dtDay.Visible = false;
                dtMonth.Visible = true;
                // Month mode snaps the month picker to day 1; btnQuery_Click uses only the year
                // and month anyway.
                dtMonth.Value = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                dtDayStart.Visible = false;
                lblSplit.Visible = false;
                dtDayEnd.Visible = false;
                chkWeekend.Visible = true;
                chkWeekend.Left = dtMonth.Right + 20;
            }
            else if (nIndex == 2)
            {
                dtDay.Visible = false;
                dtMonth.Visible = false;
                dtDayStart.Visible = true;
                lblSplit.Visible = true;
                dtDayEnd.Visible = true;
                chkWeekend.Visible = true;
                chkWeekend.Left = dtDayEnd.Right + 20;
            }
        }

        /// <summary>
        /// Before the list opens the team combo is rebuilt from the user's current teams; the
        /// change handler is detached meanwhile so reselecting the same team does not reload or
        /// refetch its cars.
        /// </summary>
        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            cobTeam.SelectedIndexChanged -= this.cobTeam_SelectedIndexChanged;
            if (cobTeam.SelectedIndex != -1)
            {
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
            }
            cobTeam.SelectedIndexChanged += this.cobTeam_SelectedIndexChanged;
        }
    }
}
