/*
 * Lets the user pick a team, a car and a time range, loads that car's recorded positions from the
 * web server on a worker thread, draws them on the map and plays them back. buttonHis_Click checks
 * the input, saves it in m_Param and starts queryThread. queryThread fetches one day at a time and
 * reports back through BeginInvoke. onLoaded then fills the shared FormMain.hisPosList and calls
 * RefreshHisPosUI, which filters that list into hisPosListUI and sets the range of the position
 * slider. During playback, timer ticks step sldPos, and its ValueChanged handler moves the car on
 * the map, reading m_Param as it does.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace RalroRa
{
    public partial class HistoryView : UserControl
    {
        FormMain m_FormMain = null;
        /// <summary>
        /// Kept in a field so that ReLoadMap can pass the same OnMapLoad callback to InitMap again.
        /// </summary>
        MapBrowser.OnMapLoaded fnMapLoaded = null;
        private List<Team> teamList = new List<Team>();
        private List<Car> carList = new List<Car>();
        /// <summary>
        /// The filtered, and possibly cut down, subset of FormMain.hisPosList that is drawn and
        /// played; each sldPos value is an index into this list.
        /// </summary>
        private List<Position> hisPosListUI = new List<Position>();
        private FormProgress formProgress = new FormProgress();
        /// <summary>
        /// Set to true once a query passes validation and reset by clearHistory; it decides whether
        /// the "no data" message appears and whether OnMapLoad re-runs the query.
        /// </summary>
        private bool bHasQuery = false;//提示信息控制
        private bool bFirst = true;

        public HistoryView(FormMain fMain)
        {
            InitializeComponent();

            this.panelPlay.Parent = this.splitContainer1.Panel1;
            this.mapBrowser.Parent = this.splitContainer1.Panel2;//放到容器中，否则隐藏显示panel会引起地图不显示问题

            // Panel1 holds the playback panel and stays collapsed until RefreshHisPosUI gets at
            // least one position.
            this.splitContainer1.Panel1Collapsed = true;

            FormStartup.lc.ChangeDialogStr(this, null);

            m_FormMain = fMain;

            // The default range runs from midnight today to the current time.
            this.dtpStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            this.dtpEnd.Value = DateTime.Now;
            fnMapLoaded = new MapBrowser.OnMapLoaded(OnMapLoad);
            mapBrowser.InitMap(Config.Map_Path, fnMapLoaded);
        }

        public void ReLoadMap()
        {
            // OnMapLoad runs again when loading finishes, so a successful reload after a query
            // repeats that query.
            mapBrowser.InitMap(Config.Map_Path, fnMapLoaded);
        }

        /// <summary>
        /// 历史轨迹清空
        /// </summary>
        /// <param name="bAll">true除了清空轨迹还清空车队车辆，false仅退出回放状态</param>
        public void clearHistory(bool bAll)
        {
            if (bAll)
            {
                this.teamList.Clear();
                this.cobTeam.Items.Clear();
                this.carList.Clear();
                this.cobCar.Items.Clear();
            }

            this.hisPosListUI.Clear();
            this.mapBrowser.ClearAll();
            this.lblTotal.Text = "0";
            this.lblCur.Text = "0";
            this.lblCurTime.Text = DateTime.Now.ToString();
            this.timerHisPlay.Enabled = false;
            // With the range and value set to 0 and hisPosListUI empty, the slider's ValueChanged
            // handler fails its index check and does not move the map.
            this.sldPos.Minimum = 0;
            this.sldPos.Maximum = 0;
            this.sldPos.Value = 0;
            this.btnPlay.Enabled = true;
            this.btnPause.Enabled = false;

            // The shared position list and the detail window are cleared too, so they never show
            // tracks from an earlier query.
            FormMain.hisPosList.Clear();
            FormMain.frmHisPos.clearHisPos();
            FormMain.frmHisPos.Hide();

            this.bHasQuery = false;
        }
        /// <summary>
        /// 从外部查看轨迹
        /// </summary>
        /// <param name="car"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <param name="autoStart">是否自动开始查询</param>
        public void ViewHistory(Car car, DateTime dtStart, DateTime dtEnd, bool autoStart)
        {
            this.clearHistory(true);

            // The order matters here. Setting the team selection fires
            // cobTeam_SelectedIndexChanged, which fills the car list and selects the first car.
            // The next call then rebuilds the car list and selects the requested car.
            this.RefreshTeamCombo(car.Team);
            this.RefreshCarCombo(car.Team, car);
            this.dtpStart.Value = dtStart;
            this.dtpEnd.Value = dtEnd;

            if (autoStart)
            {
                this.btnQuery.PerformClick();
            }
        }

        /// <summary>
        /// Shows the sibling teams, meaning those with the same ParentTeamID, from the user's team
        /// list, or only the given team when there are none. Combo index i always matches
        /// teamList[i], and cobTeam_SelectedIndexChanged relies on that.
        /// </summary>
        private void RefreshTeamCombo(Team team)
        {
            try
            {
                this.teamList.Clear();

                foreach (Team t in FormMain.user.TeamList)
                {
                    if (t.ParentTeamID == team.ParentTeamID)
                        teamList.Add(t);
                }

                if (teamList.Count == 0)
                {
                    teamList.Add(team);
                }

                this.cobTeam.Items.Clear();

                for (int i = 0; i < teamList.Count; i++)
                {
                    Team t = teamList[i];
                    this.cobTeam.Items.Add(t.TeamName);

                    if (t.TeamID == team.TeamID)
                    {
                        this.cobTeam.SelectedIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Adds cars whose Stoped is 0, or every car when the user Type is 0. Combo index i matches
        /// carList[i], and buttonHis_Click uses that to pick the car.
        /// </summary>
        private void RefreshCarCombo(Team team, Car car)
        {
            try
            {
                this.carList.Clear();

                foreach (Car c in team.cars)
                {
                    if (c.Stoped == 0 || FormMain.user.Type == 0)
                        this.carList.Add(c);
                }

                this.cobCar.Items.Clear();

                for (int i = 0; i < carList.Count; i++)
                {
                    Car c = carList[i];
                    this.cobCar.Items.Add(c.CarNO);

                    if (car != null)
                    {
                        if (c.CarID == car.CarID)//用CarID比较，ctCar不一定是同个值
                        {
                            this.cobCar.SelectedIndex = i;
                        }
                    }
                }

                // When carList is empty, setting index 0 throws ArgumentOutOfRangeException, which
                // the catch below logs.
                if (car == null)
                {
                    this.cobCar.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items.Clear sets the index to -1 and fires this handler, so it must not index
            // teamList then.
            if (this.cobTeam.SelectedIndex < 0)
                return;
            try
            {
                Team t = this.teamList[this.cobTeam.SelectedIndex];
                this.RefreshCarCombo(t, null);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Both delegates carry calls from the query thread back to the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void OnProgress(bool bOver, int iValue);

        private delegate void OnLoaded(List<Position> loaded, int iValue);

        private void onLoaded(List<Position> loaded, int iValue)
        {
            // Runs on the UI thread and replaces the whole contents of the shared list with the
            // loaded positions.
            FormMain.hisPosList.Clear();
            FormMain.hisPosList.AddRange(loaded);
            onProgress(true, iValue);
        }

        private void onProgress(bool bOver, int iValue)
        {
            if (bOver)
            {
                formProgress.hideInfo();
                this.RefreshHisPosUI();
            }
            else
            {
                // When loading is not over, iValue is the number of days fetched so far, in the
                // same units as the maximum given to showInfo.
                formProgress.setValue(iValue);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Fetches positions one calendar day at a time into a local list,
        /// which is copied into FormMain.hisPosList on the UI thread when loading ends. Progress and
        /// completion go back to the UI thread through BeginInvoke.
        /// </summary>
        private void queryThread()
        {
            int cnt = 0;
            List<Position> loaded = new List<Position>();
            try
            {
                DateTime dtStart = this.m_Param.dtStart;
                DateTime dtEnd = this.m_Param.dtEnd;
                Car car = this.m_Param.car;

                // The first window is the whole first calendar day, and each pass clips it to
                // dtStart and dtEnd. Take a start at 08:00 and an end at 10:00 two days later. The
                // windows are 08:00–23:59:59, then a full day, then 00:00–10:00. After that
                // dtBeginDay is past dtEnd and the loop stops after 3 passes.
                DateTime dtBeginDay = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
                DateTime dtEndDay = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 23, 59, 59);

                do
                {
                    DateTime dtStartTemp = dtBeginDay;
                    DateTime dtEndTemp = dtEndDay;

                    if (dtStart > dtBeginDay)
                    {
                        dtStartTemp = dtStart;
                    }
                    if (dtEnd < dtEndDay)
                    {
                        dtEndTemp = dtEnd;
                    }

                    List<Position> list = WebServerThread.WebServer_GetHis(car, dtStartTemp, dtEndTemp, mapBrowser.getMapType());
                    // A null result stops fetching further days; the positions already loaded are
                    // still delivered by the finally block.
                    if (list == null)
                    {
                        break;
                    }

                    loaded.AddRange(list);

                    dtBeginDay = dtBeginDay.AddDays(1);
                    dtEndDay = dtEndDay.AddDays(1);

                    cnt++;
                    this.BeginInvoke(new OnProgress(onProgress), new object[] { false, cnt });
                }
                while (dtBeginDay < dtEnd);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
            finally
            {
                // Running in finally means onLoaded, and with it hiding the progress form, runs
                // even when a fetch throws.
                this.BeginInvoke(new OnLoaded(onLoaded), new object[] { loaded, cnt });
            }
        }

        /// <summary>
        /// A copy of the query inputs made on the UI thread, so the worker thread does not read the
        /// controls.
        /// </summary>
        private class QueryParam
        {
            public Car car;
            public DateTime dtStart;
            public DateTime dtEnd;
        }

        private QueryParam m_Param = null;
        Thread thread = null;
        //查询
        private void buttonHis_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing false keeps the team and car combos and their selection.
                this.clearHistory(false);

                if (this.cobCar.SelectedIndex < 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_al_list_2"));
                    this.cobCar.Focus();
                    return;
                }

                DateTime dtStart = this.dtpStart.Value;
                DateTime dtEnd = this.dtpEnd.Value;

                if (dtStart.CompareTo(dtEnd) > 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_are_sea_1"));
                    this.dtpEnd.Focus();
                    return;
                }

                this.bHasQuery = true;

                this.m_Param = new QueryParam();
                this.m_Param.car = this.carList[this.cobCar.SelectedIndex];
                this.m_Param.dtStart = dtStart;
                this.m_Param.dtEnd = dtEnd;

                int cnt;
                // Counts calendar days, ignoring times. From 23:00 on one day to 01:00 the next,
                // span.Days is 1, so cnt is 2. That matches the passes queryThread makes and sets
                // the progress maximum.
                TimeSpan span = (dtEnd.Date - dtStart.Date);
                span = span.Duration();
                cnt = span.Days + 1;

                formProgress.showInfo(this.mapBrowser, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...", cnt);

                // A query thread still referenced from an earlier click is aborted before the new
                // one starts.
                if (thread != null)
                {
                    thread.Abort();
                    thread = null;
                }

                thread = new Thread(queryThread);
                // As a background thread, it does not keep the process alive when the application
                // exits.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void RefreshHisPosUI()
        {
            this.mapBrowser.ClearAll();
            this.hisPosListUI.Clear();
            // With cell positions shown, every position is kept; otherwise only positions with
            // Pointed equal to 1 are kept.
            if (this.chkCellid.Checked)
                this.hisPosListUI.AddRange(FormMain.hisPosList);
            else
            {
                foreach (Position pos in FormMain.hisPosList)
                {
                    if (pos.Pointed == 1)
                        this.hisPosListUI.Add(pos);
                }
            }

            // Above 2000 points the user is asked whether to cut the list down. Yes keeps the
            // first 1000, so 2500 points become 1000; No keeps all 2500.
            if (hisPosListUI.Count > 2000)
            {
                if (MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_v_2") + ":"
                                        + hisPosListUI.Count.ToString() + "，" + FormStartup.lc.GetStringRes("str_tip_his_v_3") + "。\r\n"
                                        + FormStartup.lc.GetStringRes("str_tip_his_v_4") + "?\r\n\r\n"
                                        + FormStartup.lc.GetStringRes("str_tip_his_v_5") + ";\r\n"
                                        + FormStartup.lc.GetStringRes("str_tip_his_v_6") + ";\r\n",
                                        FormStartup.lc.GetStringRes("str_tip"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.hisPosListUI = this.hisPosListUI.GetRange(0, 1000);
                }
            }

            this.lblTotal.Text = this.hisPosListUI.Count.ToString() + "";
            if (this.hisPosListUI.Count > 0)
            {
                this.sldPos.Minimum = 0;
                // The maximum is Count - 1, so every slider value is a valid index. With 5 points
                // the range is 0–4.
                this.sldPos.Maximum = this.hisPosListUI.Count - 1;
                this.sldPos.Value = 0;
                this.panelPlay.Visible = true;
                this.splitContainer1.Panel1Collapsed = false;
                this.btnPlayPanel.Text = FormStartup.lc.GetStringRes("hide");

                //停车时间计算
                Pub.CalculateStopTime(hisPosListUI);
                // Stop times are calculated on the list before it is passed to HisShow; chkPark
                // decides whether HisShow is asked to show parking points.
                this.mapBrowser.HisShow(this.m_Param.car, hisPosListUI, this.chkPark.Checked);
                {
                    //统计总里程
                    double mileage = Pub.CalculateMileage(hisPosListUI);
                    this.lblMileage.Text = mileage.ToString("f2") + FormStartup.lc.GetStringRes("kilometer");
                }
            }
            else
            {//查询后且无数据时提示
                // The message appears only after a real query, not when a checkbox redraws an
                // empty list.
                if (this.bHasQuery)
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_v_1"));
            }
        }

        //开始回放
        private void buttonHisPosPlayStart_Click(object sender, EventArgs e)
        {
            if (this.hisPosListUI.Count == 0)
                return;
            this.btnPlay.Enabled = false;
            this.btnPause.Enabled = true;

            // The interval in milliseconds is 10000 divided by the speed. The minimum speed of 1
            // gives 10000 ms, and the default of 10 gives 1000 ms.
            this.timerHisPlay.Interval = 10000 / this.sldSpeed.Value;
            this.timerHisPlay.Enabled = true;
        }
        //停止回放
        private void buttonHisPosPlayEnd_Click(object sender, EventArgs e)
        {
            // Pausing leaves sldPos where it is, so the next Play carries on from that point.
            this.timerHisPlay.Enabled = false;
            this.btnPlay.Enabled = true;
            this.btnPause.Enabled = false;
        }

        private void sliderHisPosPlay_ValueChanged(object sender, EventArgs e)
        {
            // Changes the speed of a playback already running, since the new interval applies to
            // the running timer.
            this.timerHisPlay.Interval = 10000 / this.sldSpeed.Value;
        }

        private void sliderPosCur_ValueChanged(object sender, EventArgs e)
        {
            {
                // The slider value is the position index. The range check stops lookups while
                // hisPosListUI is empty.
                int index = this.sldPos.Value;
                if (index >= 0 && index < this.hisPosListUI.Count)
                {
                    this.lblCur.Text = index.ToString() + "";
                    this.lblCurTime.Text = this.hisPosListUI[index].GpsTime;

                    // A tenth of the timer interval is passed to HisMoveTo, so 1000 ms gives 100.
                    this.mapBrowser.HisMoveTo(this.m_Param.car, index, this.timerHisPlay.Interval / 10);
                }
            }
        }

        private void timerHisPlay_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the step runs, including the map move fired through
            // ValueChanged. It restarts only if more points remain.
            this.timerHisPlay.Enabled = false;

            if (this.sldPos.Value < this.sldPos.Maximum)
            {
                this.sldPos.Value++;
                this.timerHisPlay.Enabled = true;
            }
            else
            {
                // At the last point playback ends, the slider rewinds to the first position and
                // the buttons return to their idle state.
                this.sldPos.Value = 0;
                this.btnPlay.Enabled = true;
                this.btnPause.Enabled = false;
            }
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            // m_Param is null until the first query passes validation.
            if (this.m_Param == null || this.m_Param.car == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_v_7"));
                return;
            }
            // The detail window gets the filtered and possibly cut-down list that is shown on the
            // map.
            FormMain.frmHisPos.showHisPos(this.m_Param.car.CarNO, this.m_Param.dtStart, this.m_Param.dtEnd, this.hisPosListUI);
        }

        private void btnPlayPanel_Click(object sender, EventArgs e)
        {
            if (this.panelPlay.Visible)
            {
                this.btnPlayPanel.Text = FormStartup.lc.GetStringRes("display");
                this.splitContainer1.Panel1Collapsed = true;
                this.panelPlay.Visible = false;
            }
            else
            {
                this.btnPlayPanel.Text = FormStartup.lc.GetStringRes("hide");
                this.splitContainer1.Panel1Collapsed = false;
                this.panelPlay.Visible = true;
            }
        }

        private void chkCellid_CheckedChanged(object sender, EventArgs e)
        {
            // Playback is stopped and the slider reset before the redraw. The redraw uses the
            // positions already loaded and makes no new server query.
            this.timerHisPlay.Enabled = false;
            this.sldPos.Minimum = 0;
            this.sldPos.Maximum = 0;
            this.sldPos.Value = 0;
            this.btnPlay.Enabled = true;
            this.btnPause.Enabled = false;

            this.RefreshHisPosUI();
        }

        private void chkPark_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset as for the cell checkbox; the park setting is read by RefreshHisPosUI
            // when it calls HisShow.
            this.timerHisPlay.Enabled = false;
            this.sldPos.Minimum = 0;
            this.sldPos.Maximum = 0;
            this.sldPos.Value = 0;
            this.btnPlay.Enabled = true;
            this.btnPause.Enabled = false;

            this.RefreshHisPosUI();
        }

        private void OnMapLoad(bool bRet)
        {
            // Once a query has been made, each successful map load re-runs it, because loading the
            // map clears what was drawn.
            if (bHasQuery && bRet && bFirst)
            {
                this.btnQuery.PerformClick();
            }
            else
            {
                bFirst = true;
            }
        }
    }
}
