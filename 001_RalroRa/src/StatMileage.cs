/*
 * Lets the user pick a team, a car and a time mode, fetches that car's mileage from the web
 * server, and shows it as a table in an embedded browser page. The three modes are one day split
 * into hours, one month split into days, or a day range, and the last two can be limited to
 * weekends. btnQuery_Click checks the choices, fills the shared statParam and sends an async GET.
 * onQueryResult then rebuilds dtTable from the JSON, appends a total row and hands the table to
 * webControl.showTable. Clicks in the rendered table come back to onItemClick, which opens live
 * monitoring or track playback, or re-runs the query as a single-day statistic through
 * RefreshControl. Both onQueryResult and onItemClick read statParam, so they interpret rows by the
 * last query sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 里程统计
    /// </summary>
    public class StatMileage : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Hosts the DataTable.html page that renders dtTable. btnPrint prints this control.
        /// </summary>
        private MapBrowser webControl;
        private ComboBox cobCar;
        private ComboBox cobTeam;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevComponents.DotNetBar.ButtonX btnDayExport;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private Label label2;
        private Label label1;
        private CheckBox chkWeekend;
        private Label lblSplit;
        private DateTimePicker dtMonth;
        private DateTimePicker dtDayEnd;
        private DateTimePicker dtDayStart;
        private DateTimePicker dtDay;
        /// <summary>
        /// The selected index is the time mode (0 single day, 1 single month, 2 day range) and is
        /// copied into statParam.iTimeType when a query starts.
        /// </summary>
        private ComboBox cobTime;
        private Label label6;

        /// <summary>
        /// A sorted copy of the user's teams. It is kept in the same order as cobTeam's items, so
        /// cobTeam.SelectedIndex indexes it directly.
        /// </summary>
        List<Team> teamList = new List<Team>();

        /// <summary>
        /// 当前数据可见车辆列表
        /// </summary>
        List<Car> carList = new List<Car>();
        
        /// <summary>
        /// 查询条件集合
        /// </summary>
        STAT_PARAM statParam = new STAT_PARAM();
        
        /// <summary>
        /// 表格源数据
        /// </summary>
        DataTable dtTable;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StatMileage()
        {
            // The controls must exist before ChangeDialogStr is given this control and before the
            // column setup and combo filling below touch them.
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);

            //设置表格列
            dtTable = new DataTable();
            // The column order is fixed at 0 sequence, 1 plate, 2 time slot or date, 3 mileage and
            // 4 action text. onItemClick and onQueryResult address columns only by these indices.
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#"+FormStartup.lc.GetStringRes("str_device_num_plate")));
            dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_20"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_21") + "(Km)"));
            dtTable.Columns.Add(Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_9")));

            //初始化车队/车辆列表
            InitTeamAndCar();

            //初始化地图控件
            cobTime.SelectedIndex = 0;
            // The range pickers start at yesterday and now, which is earlier than one month after
            // the start, so a range query passes validation without edits.
            dtDay.Value = DateTime.Now;
            dtMonth.Value = DateTime.Now;
            dtDayStart.Value = DateTime.Now.AddDays(-1);
            dtDayEnd.Value = DateTime.Now;
            // Loads the local DataTable.html page with the language string as a query parameter,
            // and passes OnInitResult as the callback that draws the first table.
            webControl.InitMap(Config.APP_PATH + "maps\\NewMap\\page\\DataTable.html?lang="
                + FormStartup.lc.GetStringRes("language"), OnInitResult);
        }
        
        /// <summary>
        /// Ignores bRet and shows whatever dtTable currently holds under the single-day title with
        /// today's date. RefreshControl also calls it to redraw a table it has just emptied.
        /// </summary>
        private void OnInitResult(bool bRet)
        {
            //默认显示单日统计
            webControl.showTable(FormStartup.lc.GetStringRes("str_tip_tongji_22"),
                DateTime.Now.ToString(FormStartup.lc.GetStringRes("time_format")),
                dtTable, onItemClick);
        }

        /// <summary>
        /// 点击查看图表
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        void onItemClick(int iRow, int iCol)
        {
            try
            {
                // iRow and iCol index dtTable as it was passed to showTable. Column 1 holds the
                // plate, and when no car matches it the click is ignored.
                string carNo = dtTable.Rows[iRow][1].ToString();
                Car car = FormMain.user.GetCarByNO(carNo);
                if (car == null)
                {
                    return;
                }

                // In every mode, a click on the plate column sends MSG_SHOWCAR with the car's ID
                // to the main form.
                if (iCol == 1)//点击车牌号打开实时监控
                {
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID, null);
                }
                else if (statParam.iTimeType != 0 && iCol == 3)//非单日统计 点击查看单日统计
                {
                    // In month and range modes, column 2 holds the formatted date and is parsed
                    // back here. Any parse exception ends in the catch below, which only logs it.
                    DateTime dtTmp = DateTime.Parse(dtTable.Rows[iRow][2].ToString());
                    // This local variable shadows the field. RefreshControl, with bAuto set to
                    // true, copies it into the combos and the day picker and then clicks Query,
                    // and that query overwrites the field from the controls.
                    STAT_PARAM statParam = new STAT_PARAM();
                    statParam.team = car.Team;
                    statParam.car = car;
                    statParam.iTimeType = 0;
                    statParam.dtStart = dtTmp;
                    RefreshControl(statParam, true);
                }
                else if (statParam.iTimeType != 0 && iCol == 4)//非单日统计 点击查看轨迹回放
                {
                    DateTime dtTmp = DateTime.Parse(dtTable.Rows[iRow][2].ToString());
                    // Playback covers the whole clicked day, from 00:00:00 to 23:59:59.
                    DateTime dtStart = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, 0, 0, 0);
                    DateTime dtEnd = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, 23, 59, 59);
                    FormMain.m_mainform.OpenHistoryApp(car, dtStart, dtEnd, true);
                }
                else if (statParam.iTimeType == 0 && iCol == 4)//单日统计 点击查看轨迹回放
                {
                    // In single-day mode, rows 0 to 23 are the hours in order, so the row index is
                    // the hour. For example, row 13 opens 13:00:00 to 13:59:59 on the day in
                    // statParam.dtStart.
                    int hour = iRow;
                    DateTime dtStart = new DateTime(statParam.dtStart.Year, statParam.dtStart.Month, statParam.dtStart.Day,
                        hour, 0, 0);
                    DateTime dtEnd = new DateTime(statParam.dtStart.Year, statParam.dtStart.Month, statParam.dtStart.Day,
                        hour, 59, 59);
                    FormMain.m_mainform.OpenHistoryApp(car, dtStart, dtEnd, true);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only, with no message to the user.
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// 初始化车队/车辆列表
        /// </summary>
        public void InitTeamAndCar()
        {
            try
            {
                // Runs only when logged in with at least one team. It takes the first team in the
                // user's own unsorted list, and passing a null car selects that team's first
                // listed car.
                if (FormMain.hasLogin && FormMain.user.TeamList.Count > 0)
                {
                    Team team = FormMain.user.TeamList[0];
                    RefreshTeamCombo(team);
                    RefreshCarCombo(team,null);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void RefreshControl(STAT_PARAM statParam,bool bAuto)
        {
            // Empties and redraws the table first, so results from the previous query are gone
            // before the controls change.
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                dtTable.Rows.Clear();
                OnInitResult(true);
            }

            // RefreshTeamCombo selects the team, and that selection raises
            // cobTeam_SelectedIndexChanged, which may already fill the car combo. The next call
            // then rebuilds it with the requested car selected.
            RefreshTeamCombo(statParam.team);
            RefreshCarCombo(statParam.team, statParam.car);

            //设置统计时间
            if (statParam.iTimeType == 0)//单日统计
            {
                // Setting cobTime.SelectedIndex runs cobTime_SelectedIndexChanged, which shows the
                // matching pickers. For month mode it snaps dtMonth to the 1st before dtMonth is
                // set on the next lines. An iTimeType outside 0 to 2 leaves all time controls
                // unchanged.
                cobTime.SelectedIndex = 0;
                dtDay.Value = statParam.dtStart;
            }
            else if (statParam.iTimeType == 1)//单月统计
            {
                cobTime.SelectedIndex = 1;
                dtMonth.Value = statParam.dtStart;
            }
            else if (statParam.iTimeType == 2)//日区间统计
            {
                cobTime.SelectedIndex = 2;
                dtDayStart.Value = statParam.dtStart;
                dtDayEnd.Value = statParam.dtEnd;
            }
            chkWeekend.Checked = (statParam.iWeekend == 1);

            //自动查询
            if (bAuto)
            {
                // btnQuery_Click reads the controls, not the statParam argument, so the query
                // matches exactly what was just put into them.
                btnQuery.PerformClick();
            }
        }

        /// <summary>
        /// 刷新车队下拉框
        /// </summary>
        /// <param name="team">车队</param>
        private void RefreshTeamCombo(Team team)
        {
            try
            {
                // The list is rebuilt from FormMain.user.TeamList and sorted with TeamCompare on
                // every call, so item i of cobTeam always names teamList[i]. If no TeamID matches,
                // no team is selected.
                teamList.Clear();
                teamList.AddRange(FormMain.user.TeamList);
                teamList.Sort(new Team.TeamCompare());

                cobTeam.Items.Clear();
                for (int i = 0; i < teamList.Count; i++)
                {
                    Team t1 = teamList[i];
                    cobTeam.Items.Add(t1.TeamName);
                    if (t1.TeamID == team.TeamID)
                    {
                        // This raises cobTeam_SelectedIndexChanged unless the caller has unhooked
                        // it, and that handler reloads the car combo for the team.
                        cobTeam.SelectedIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        /// <summary>
        /// 刷新车辆下拉框
        /// </summary>
        /// <param name="team">车队</param>
        /// <param name="car">车辆</param>
        private void RefreshCarCombo(Team team, Car car)
        {
            try
            {
                carList.Clear();
                foreach (Car carItem in team.cars)
                {
                    // Cars with Stoped equal to 0 are always listed. Other cars are listed only
                    // when FormMain.user.Type is 0.
                    if (carItem.Stoped == 0 || FormMain.user.Type == 0)//判断车辆有效性
                    {
                        carList.Add(carItem);
                    }
                }

                cobCar.Items.Clear();
                for (int i = 0; i < carList.Count; i++)
                {
                    Car carItem = carList[i];
                    cobCar.Items.Add(carItem.CarNO);
                    // Matching is by CarID. If a car is given but is not in carList, nothing is
                    // selected, and btnQuery_Click will refuse to query.
                    if (car != null && carItem.CarID == car.CarID)
                    {
                        cobCar.SelectedIndex = i;
                    }
                }
                // With no car requested, the first car is selected. An empty list leaves no
                // selection.
                if (car == null && carList.Count > 0)
                {
                    cobCar.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }
        
        /// <summary>
        /// 刷新车辆列表
        /// </summary>
        /// <param name="obj"></param>
        public void refreshCarList(object obj)
        {
            // This is the onFillCar callback used after a team's cars are fetched. It updates the
            // car combo only when the fetched team is the one currently selected.
            Team team = obj as Team;

            //仅刷新当前车队
            if (teamList[cobTeam.SelectedIndex].TeamID == team.TeamID)
            {
                RefreshCarCombo(team, null);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A query needs a selected team, a selected car and a non-empty carList. The index of
            // cobCar is used directly against carList below.
            if (carList.Count == 0 || cobTeam.SelectedIndex < 0 || cobCar.SelectedIndex < 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                cobTeam.Focus();
                return;
            }

            if (cobTime.SelectedIndex == 2)
            {
                //开始日期须早于结束日期
                if (dtDayStart.Value >= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_6"), FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }

                //日期不能超多1个月
                DateTime dt = dtDayStart.Value;
                if (dt.AddMonths(1) <= dtDayEnd.Value)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_7"), FormStartup.lc.GetStringRes("str_tip"));
                    dtDayEnd.Focus();
                    return;
                }
            }


            try
            {
                // The button stays disabled until onQueryResult or the catch below re-enables it,
                // so a second request cannot be started while one is pending.
                btnQuery.Enabled = false;

                // carList and cobCar's items share the same order, so the combo index selects the
                // car.
                Car car = carList[cobCar.SelectedIndex];
                statParam.car = car;
                statParam.team = car.Team;
                statParam.iTimeType = cobTime.SelectedIndex;
                if (statParam.iTimeType == 0)//单日统计
                {
                    // Single day covers 00:00:00 to 23:59:59 and always ignores the weekend
                    // option.
                    statParam.dtStart = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDay.Value.Year, dtDay.Value.Month, dtDay.Value.Day, 23, 59, 59);
                    statParam.iWeekend = 0;
                }
                else if (statParam.iTimeType == 1)//单月统计
                {
                    statParam.dtStart = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                    // Month mode runs from the 1st at 00:00 to the last day at 23:59:59. For a
                    // 30-day month, adding one month gives the 1st of the next month, minus one
                    // day gives day 30, and adding 23:59:59 gives the end.
                    statParam.dtEnd = statParam.dtStart.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59);
                    statParam.iWeekend = (chkWeekend.Checked ? 1 : 0);
                }
                else if (statParam.iTimeType == 2)//日区间统计
                {
                    // Range mode drops the picker times, so the start is midnight of the first day
                    // and the end is 23:59:59 of the last day.
                    statParam.dtStart = new DateTime(dtDayStart.Value.Year, dtDayStart.Value.Month, dtDayStart.Value.Day, 0, 0, 0);
                    statParam.dtEnd = new DateTime(dtDayEnd.Value.Year, dtDayEnd.Value.Month, dtDayEnd.Value.Day, 23, 59, 59);
                    statParam.iWeekend = (chkWeekend.Checked ? 1 : 0);
                }

                //查询参数
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Both bounds pass through Pub.localToBj before they are formatted with
                // Pub.strDateTimeFormat.
                sb.Append("startDate=").Append(Pub.localToBj(statParam.dtStart).ToString(Pub.strDateTimeFormat));
                sb.Append("&endDate=").Append(Pub.localToBj(statParam.dtEnd).ToString(Pub.strDateTimeFormat));
                sb.Append("&carId=").Append(statParam.car.CarID);

                //开始查询 
                FormMain.m_mainform.m_statisticView.formWait.showInfo(webControl, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
                
                // The wait overlay shown above is hidden again in onQueryResult or in the catch.
                // onQueryResult receives the response body as a string.
                HttpRequest.AsyncHttpWebRequest(new HttpRequest.AsyncHttpParam()
                {
                    method = "GET",
                    url = Config.WebRoot + "/history!mileageStat.action?" + sb.ToString(),
                    control = this,
                    onGetResult = onQueryResult
                });
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                FormMain.m_mainform.m_statisticView.formWait.hideInfo();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                btnQuery.Enabled = true;
            }
        }

        /// <summary>
        /// 查询响应
        /// </summary>
        /// <param name="result">返回数据</param>
        private void onQueryResult(object obj, string result)
        {
            // The overlay and the button are restored first, so this happens on every outcome. A
            // null result means the request failed, and an empty result is handled as a login
            // problem.
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;

            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                return;
            }
            if (result.Length == 0)
            {
                //处理未登陆异常
                WebServerThread.handleNoLoginException();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                return;
            }
            try
            {
                // Rows are cleared and the headers of columns 2 and 3 are set for the mode before
                // parsing, so a ret of false still shows an empty table with the right headers.
                // Column 3 gets the "#" prefix only in month and range modes, the same modes in
                // which onItemClick handles clicks on column 3.
                dtTable.Rows.Clear();
                string msg1 = "";
                string msg2 = "";
                if (statParam.iTimeType == 0)
                {
                    msg1 = FormStartup.lc.GetStringRes("str_tip_tongji_22");
                    msg2 = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format"));
                    dtTable.Columns[2].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_tip_tongji_20"), 2);
                    dtTable.Columns[3].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_tip_tongji_21") + "(Km)", 3);
                }
                else if (statParam.iTimeType == 1)
                {
                    msg1 = FormStartup.lc.GetStringRes("str_tip_tongji_23");
                    msg2 = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format_mon"));
                    dtTable.Columns[2].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_date"), 2);
                    dtTable.Columns[3].ColumnName = Pub.ColumnName(dtTable, "#"+FormStartup.lc.GetStringRes("str_tip_tongji_21") + "(Km)", 3);
                }
                else
                {
                    msg1 = FormStartup.lc.GetStringRes("str_tip_tongji_24");
                    msg2 = statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format")) + "--"
                        + statParam.dtEnd.ToString(FormStartup.lc.GetStringRes("time_format"));
                    dtTable.Columns[2].ColumnName = Pub.ColumnName(dtTable, FormStartup.lc.GetStringRes("str_date"), 2);
                    dtTable.Columns[3].ColumnName = Pub.ColumnName(dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_21") + "(Km)", 3);
                }


                // The response is expected to have a boolean "ret", a "data" array and, on
                // failure, a "msg". Each item maps dimension to count. The key is the hour in
                // single-day mode and the day of the month otherwise. A duplicate dimension makes
                // Hashtable.Add throw into the catch.
                Newtonsoft.Json.Linq.JObject jsonObj = Newtonsoft.Json.Linq.JObject.Parse(result);
                if ((bool)jsonObj["ret"])
                {
                    //添加数据
                    Newtonsoft.Json.Linq.JArray array = (Newtonsoft.Json.Linq.JArray)jsonObj["data"];
                    System.Collections.Hashtable ht = new System.Collections.Hashtable(array.Count);
                    foreach (Newtonsoft.Json.Linq.JToken item in array)
                    {
                        STAT_MILEAGE_ITEM mileItem = item.ToObject<STAT_MILEAGE_ITEM>();
                        ht.Add(mileItem.dimension, mileItem.count);
                    }

                    //初始化数据
                    int totalCount = 0;//总计
                    if (statParam.iTimeType == 0)
                    {
                        // Always 24 rows, one per hour, labelled like "9:00~9:59". An hour missing
                        // from the data shows 0. Column 0 numbers the rows from 1.
                        for (int i = 0; i < 24; i++)
                        {
                            DataRow row = dtTable.NewRow();
                            row[0] = dtTable.Rows.Count + 1;
                            row[1] = statParam.car.CarNO;
                            row[2] = i + ":00~" + i + ":59";
                            if (ht.Contains(i))
                            {
                                row[3] = (int)ht[i];
                                totalCount += (int)ht[i];
                            }
                            else
                            {
                                row[3] = 0;
                            }
                            row[4] = FormStartup.lc.GetStringRes("str_tip_tongji_10");
                            dtTable.Rows.Add(row);
                        }
                    }
                    else
                    {
                        // dtEnd is 23:59:59, so .Days is one less than the number of calendar
                        // days, and the inclusive loop covers all of them. For example, a 30-day
                        // month gives a difference of 29 days 23:59:59, so Days is 29 and i runs
                        // from 0 to 29.
                        int days = (statParam.dtEnd - statParam.dtStart).Days;
                        for (int i = 0; i <= days; i++)
                        {
                            DateTime dtTmp = statParam.dtStart.AddDays(i);
                            // With iWeekend set to 1, only Saturdays and Sundays get rows, and
                            // their date text has the day name appended. Otherwise every day gets
                            // a row.
                            if (statParam.iWeekend != 1 ||
                                (statParam.iWeekend == 1 && (dtTmp.DayOfWeek == DayOfWeek.Saturday || dtTmp.DayOfWeek == DayOfWeek.Sunday)))
                            {
                                DataRow row = dtTable.NewRow();
                                row[0] = dtTable.Rows.Count + 1;
                                row[1] = statParam.car.CarNO;
                                if (statParam.iWeekend == 1)
                                {
                                    row[2] = dtTmp.ToString(FormStartup.lc.GetStringRes("time_format") + ",dddd");
                                }
                                else
                                {
                                    row[2] = dtTmp.ToString(FormStartup.lc.GetStringRes("time_format"));
                                }
                                // Values are looked up by day of the month, not by full date.
                                if (ht.Contains(dtTmp.Day))
                                {
                                    row[3] = (int)ht[dtTmp.Day];
                                    totalCount += (int)ht[dtTmp.Day];
                                }
                                else
                                {
                                    row[3] = 0;
                                }
                                row[4] = FormStartup.lc.GetStringRes("str_tip_tongji_10");
                                dtTable.Rows.Add(row);
                            }//if
                        }//for
                    }

                    //添加统计行
                    DataRow rowTmp = dtTable.NewRow();
                    rowTmp[0] = "";
                    rowTmp[1] = "";
                    rowTmp[2] = FormStartup.lc.GetStringRes("str_total") + ":";
                    rowTmp[3] = totalCount;
                    rowTmp[4] = "";
                    dtTable.Rows.Add(rowTmp);
                }
                else
                {
                    // When ret is false, the server's msg is shown and the table is rendered with
                    // no rows.
                    string msg = (string)jsonObj["msg"];
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_11") + ":" + msg);
                }

                // msg1 and msg2 become the table's title and period text, and onItemClick receives
                // clicks on the rendered table.
                webControl.showTable(msg1, msg2, dtTable, onItemClick);

                // Only the ret-false path leaves zero rows, because a successful parse always adds
                // at least the total row.
                if (dtTable.Rows.Count == 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                }
            }
            catch (Exception ex)
            {
                // A parse, cast or duplicate-key failure is logged and a generic message is shown.
                // The table is not re-rendered, so the page keeps its earlier content.
                FormMain.logger.AddErr(ex, null);
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports dtTable as the last query left it, including the total row, or just the
            // headers if no query has run.
            ExcelTool.ExportExcel(dtTable,FormStartup.lc.GetStringRes("str_xls_mile_sta_report"));
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the rendered page, not dtTable directly.
            webControl.Print();
        }

        /// <summary>
        /// 统计类型选择改变事件
        /// </summary>
        private void cobTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode shows only its own pickers, and chkWeekend is hidden for single day. The
            // checkbox is placed 20 px to the right of the visible picker.
            int selectindex = cobTime.SelectedIndex;
            if (selectindex == 0)
            {
                this.dtDay.Visible = true;

                this.dtMonth.Visible = false;
                this.dtDayStart.Visible = false;
                this.lblSplit.Visible = false;
                this.dtDayEnd.Visible = false;
                this.chkWeekend.Visible = false;

                chkWeekend.Left = dtDay.Right - chkWeekend.Width;
            }
            else if (selectindex == 1)
            {
                this.dtDay.Visible = false;

                this.dtMonth.Visible = true;
                // Month mode keeps only the year and month, so the value is reset to the 1st.
                dtMonth.Value = new DateTime(dtMonth.Value.Year, dtMonth.Value.Month, 1);
                this.dtDayStart.Visible = false;
                this.lblSplit.Visible = false;
                this.dtDayEnd.Visible = false;
                this.chkWeekend.Visible = true;

                chkWeekend.Left = dtMonth.Right + 20;
            }
            else if (selectindex == 2)
            {
                this.dtDay.Visible = false;

                this.dtMonth.Visible = false;
                this.dtDayStart.Visible = true;
                this.lblSplit.Visible = true;
                this.dtDayEnd.Visible = true;
                this.chkWeekend.Visible = true;

                chkWeekend.Left = dtDayEnd.Right + 20;
            }
        }

        /// <summary>
        /// 选择车队
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            // The selection handler is unhooked while the list is rebuilt, so re-selecting the
            // current team does not reload its cars. Each drop-down re-reads the teams from the
            // user so that changes show up.
            cobTeam.SelectedIndexChanged -= new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            if (cobTeam.SelectedIndex != -1)
            {
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
            }
            cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
        }

        /// <summary>
        /// 用户模式下切换车队，车辆列表需重新加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 throws here and the exception is caught below. The team is
                // read from teamList, which shares cobTeam's order.
                int selectindex = cobTeam.SelectedIndex;
                Team find_team = teamList[selectindex];
                if (find_team != null)
                {
                    //切换车队，原有车辆列表失效！！直接从FormMain.m_User车队列表中取
                    //需要刷新则重新加载车辆
                    if (find_team.carNum != 0 && find_team.cars.Count == 0)//从服务器加载
                    {
                        FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(refreshCarList);
                        FormMain.C_Info_Team_Get_Cars_Info(find_team, 0);
                    }
                    else
                    {
                        RefreshCarCombo(find_team, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns imageList1, before the base class
            // cleans up the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with panel1 docked at the top for the filters and buttons and panel2
        /// filling the rest with webControl. It also wires the cobTime and cobTeam events and the
        /// three button clicks. The order of cobTime's items must stay single day, month, range to
        /// match iTimeType 0, 1, 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkWeekend = new System.Windows.Forms.CheckBox();
            this.lblSplit = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.dtDayEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDayStart = new System.Windows.Forms.DateTimePicker();
            this.dtDay = new System.Windows.Forms.DateTimePicker();
            this.cobTime = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cobCar = new System.Windows.Forms.ComboBox();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.btnDayExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.webControl = new MapBrowser();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 14);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.chkWeekend);
            this.panel1.Controls.Add(this.lblSplit);
            this.panel1.Controls.Add(this.dtMonth);
            this.panel1.Controls.Add(this.dtDayEnd);
            this.panel1.Controls.Add(this.dtDayStart);
            this.panel1.Controls.Add(this.dtDay);
            this.panel1.Controls.Add(this.cobTime);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cobCar);
            this.panel1.Controls.Add(this.cobTeam);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnDayExport);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(806, 64);
            this.panel1.TabIndex = 1;
            // 
            // chkWeekend
            // 
            this.chkWeekend.AutoSize = true;
            this.chkWeekend.Location = new System.Drawing.Point(471, 38);
            this.chkWeekend.Name = "chkWeekend";
            this.chkWeekend.Size = new System.Drawing.Size(60, 16);
            this.chkWeekend.TabIndex = 24;
            this.chkWeekend.Text = "仅周末";
            this.chkWeekend.UseVisualStyleBackColor = true;
            // 
            // lblSplit
            // 
            this.lblSplit.AutoSize = true;
            this.lblSplit.ForeColor = System.Drawing.Color.Black;
            this.lblSplit.Location = new System.Drawing.Point(310, 40);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(17, 12);
            this.lblSplit.TabIndex = 23;
            this.lblSplit.Text = "--";
            this.lblSplit.Visible = false;
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "yyyy年MM月";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(177, 36);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(104, 21);
            this.dtMonth.TabIndex = 22;
            this.dtMonth.TabStop = false;
            this.dtMonth.Visible = false;
            // 
            // dtDayEnd
            // 
            this.dtDayEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtDayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDayEnd.Location = new System.Drawing.Point(331, 36);
            this.dtDayEnd.Name = "dtDayEnd";
            this.dtDayEnd.Size = new System.Drawing.Size(129, 21);
            this.dtDayEnd.TabIndex = 20;
            this.dtDayEnd.TabStop = false;
            this.dtDayEnd.Visible = false;
            // 
            // dtDayStart
            // 
            this.dtDayStart.CustomFormat = "yyyy年MM月dd日";
            this.dtDayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDayStart.Location = new System.Drawing.Point(179, 36);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new System.Drawing.Size(129, 21);
            this.dtDayStart.TabIndex = 21;
            this.dtDayStart.TabStop = false;
            this.dtDayStart.Visible = false;
            // 
            // dtDay
            // 
            this.dtDay.CustomFormat = "yyyy年MM月dd日";
            this.dtDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDay.Location = new System.Drawing.Point(177, 36);
            this.dtDay.Name = "dtDay";
            this.dtDay.Size = new System.Drawing.Size(129, 21);
            this.dtDay.TabIndex = 19;
            this.dtDay.TabStop = false;
            // 
            // cobTime
            // 
            this.cobTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTime.FormattingEnabled = true;
            this.cobTime.Items.AddRange(new object[] {
            "单日统计",
            "单月统计",
            "日区间统计"});
            this.cobTime.Location = new System.Drawing.Point(61, 35);
            this.cobTime.Name = "cobTime";
            this.cobTime.Size = new System.Drawing.Size(110, 20);
            this.cobTime.TabIndex = 15;
            this.cobTime.TabStop = false;
            this.cobTime.SelectedIndexChanged += new System.EventHandler(this.cobTime_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "时间:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cobCar
            // 
            this.cobCar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobCar.FormattingEnabled = true;
            this.cobCar.Location = new System.Drawing.Point(269, 9);
            this.cobCar.Name = "cobCar";
            this.cobCar.Size = new System.Drawing.Size(138, 20);
            this.cobCar.TabIndex = 13;
            this.cobCar.TabStop = false;
            // 
            // cobTeam
            // 
            this.cobTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTeam.FormattingEnabled = true;
            this.cobTeam.Location = new System.Drawing.Point(61, 8);
            this.cobTeam.Name = "cobTeam";
            this.cobTeam.Size = new System.Drawing.Size(145, 20);
            this.cobTeam.TabIndex = 9;
            this.cobTeam.TabStop = false;
            this.cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            this.cobTeam.DropDown += new System.EventHandler(this.cobTeam_DropDown);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Location = new System.Drawing.Point(643, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDayExport
            // 
            this.btnDayExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDayExport.ForeColor = System.Drawing.Color.Black;
            this.btnDayExport.Location = new System.Drawing.Point(562, 8);
            this.btnDayExport.Name = "btnDayExport";
            this.btnDayExport.Size = new System.Drawing.Size(75, 23);
            this.btnDayExport.TabIndex = 10;
            this.btnDayExport.TabStop = false;
            this.btnDayExport.Text = "导出";
            this.btnDayExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(481, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 12;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(211, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "车辆:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "车队:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.webControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(806, 472);
            this.panel2.TabIndex = 2;
            // 
            // webControl
            // 
            this.webControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webControl.AutoSize = true;
            this.webControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.webControl.Location = new System.Drawing.Point(0, 1);
            this.webControl.Name = "webControl";
            this.webControl.Size = new System.Drawing.Size(806, 471);
            this.webControl.TabIndex = 0;
            // 
            // StatMileage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "StatMileage";
            this.Size = new System.Drawing.Size(806, 536);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
