/*
 * Loads a car's position and alarm history for a chosen time range and shows it on an embedded map
 * with stop and alarm lists and timed playback. ViewHistory sets the car and re-initialises the
 * map. The download button splits the range into one request per calendar day through FormMain and
 * collects the results into FormMain's static hisPosList and hisAlarmList. The lists, the position
 * slider, the playback timer and the map all read those two shared lists. Playback state lives in
 * the start button's text and in timerHisPlay, and each tick asks the map to advance one step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using RalroRa.Database;

namespace RalroRa.MapControl
{
    public partial class HistoryView : UserControl
    {
        private FormMain frmMain;
        /// <summary>
        /// Car whose history is downloaded; assigned only by the ViewHistory overloads, so the
        /// download button depends on one of them having run first.
        /// </summary>
        private Car m_Car;

        public HistoryView(FormMain fMain)
        {
            InitializeComponent();
            frmMain = fMain;

            // The designer checks this box. Clearing it here raises CheckedChanged, which redraws
            // only when hisPosList already holds positions.
            checkBoxCellid.Checked = false;

            // The default range runs from midnight today to the current moment; AddDays(0) leaves
            // the date unchanged.
            DateTime dt = DateTime.Now.AddDays(0);
            dateTimePickerHisTime1.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            dateTimePickerHisTime2.Value = DateTime.Now;
            mapControl.InitMap(frmMain, new MapBrowserHY.ONINITED(OnInited));
        }

        /// <summary>
        /// Stops any running playback before switching cars. Unlike the single-argument overload,
        /// this one sets both ends of the range.
        /// </summary>
        public void ViewHistory(Car car, DateTime stime, DateTime etime)
        {
            timerHisPlay.Enabled = false;
            checkBoxCellid.Checked = false;

            m_Car = car;
            labelTeamName.Text = car.Team.TeamName;
            labelCarNO.Text = car.CarNO + "[" + car.Driver + "]";
            dateTimePickerHisTime1.Value = stime;
            dateTimePickerHisTime2.Value = etime;
            mapControl.InitMap(frmMain, new MapBrowserHY.ONINITED(OnInited));
        }

        /// <summary>
        /// Leaves the start picker at its current value and only moves the end to now. It does not
        /// stop the playback timer.
        /// </summary>
        public void ViewHistory(Car car)
        {
            checkBoxCellid.Checked = false;

            m_Car = car;
            labelTeamName.Text = car.Team.TeamName;
            labelCarNO.Text = car.CarNO + "[" + car.Driver + "]";
            dateTimePickerHisTime2.Value = DateTime.Now;
            mapControl.InitMap(frmMain, new MapBrowserHY.ONINITED(OnInited));
        }

        private void OnInited()
        {

        }

        private void buttonX4_Click(object sender, EventArgs e)
        {
            closeClearHis();
        }

        /// <summary>
        /// Returns the playback controls to their idle state and clears everything drawn on the
        /// map.
        /// </summary>
        private void closeClearHis()
        {
            timerHisPlay.Enabled = false;
            buttonHisPosPlayStart.Enabled = true;
            buttonHisPosPlayEnd.Enabled = false;
            buttonHisPosPlayStart.Text = "开始回放";

            mapControl.ClearMap();
        }

        private void buttonHisPosList_Click(object sender, EventArgs e)
        {
            FormMain.frmHisPos.Show();
            FormMain.frmHisPos.Activate();
        }

        /// <summary>
        /// Counts the calendar days touched by the range. The start is moved back to 00:00 of its
        /// day and the end forward to 23:59:59 of its day; the whole-day count of the span is then
        /// incremented. Example: 08:30 on day 0 to 10:00 on day 2 gives a span of 2 days 23:59:59,
        /// so Days is 2 and the result is 3. Duration() makes the order of the arguments
        /// irrelevant.
        /// </summary>
        private int diffDays(DateTime stime, DateTime etime)
        {
            DateTime sTime = stime;
            sTime = sTime.AddHours(0 - sTime.Hour);
            sTime = sTime.AddMinutes(0 - sTime.Minute);
            sTime = sTime.AddSeconds(0 - sTime.Second);

            DateTime eTime = etime;
            eTime = eTime.AddHours(0 - eTime.Hour + 23);
            eTime = eTime.AddMinutes(0 - eTime.Minute + 59);
            eTime = eTime.AddSeconds(0 - eTime.Second + 59);

            TimeSpan ts2 = new TimeSpan(sTime.Ticks);
            TimeSpan ts3 = new TimeSpan(eTime.Ticks);
            TimeSpan ts4 = ts2.Subtract(ts3).Duration();
            return ts4.Days + 1;
        }

        private void buttonHis_Click(object sender, EventArgs e)
        {
            try
            {
                closeClearHis();

                // m_Car is set only by ViewHistory. If it is null, the first use throws inside the
                // try and the download ends with an error message.
                Car car = this.m_Car;
                DateTime stime = dateTimePickerHisTime1.Value;
                DateTime etime = dateTimePickerHisTime2.Value;

                // A reversed range is refused before any list is cleared, so the previous download
                // stays in the shared lists.
                if (stime.CompareTo(etime) > 0)
                {
                    MyMessageBox.Show("时间范围错误");
                    return;
                }

                // sTime and eTime mark the first calendar day, 00:00 to 23:59:59. eTime is built
                // from stime, not etime, so both start on the same day.
                DateTime sTime = stime;
                sTime = sTime.AddHours(0 - sTime.Hour);
                sTime = sTime.AddMinutes(0 - sTime.Minute);
                sTime = sTime.AddSeconds(0 - sTime.Second);

                DateTime eTime = stime;
                eTime = eTime.AddHours(0 - eTime.Hour + 23);
                eTime = eTime.AddMinutes(0 - eTime.Minute + 59);
                eTime = eTime.AddSeconds(0 - eTime.Second + 59);

                FormMain.hisPosList.Clear();
                FormMain.hisAlarmList.Clear();

                // The bar maximum equals the loop's iteration count, because both count the
                // calendar days from stime's day to etime's day.
                progressBar.Maximum = diffDays(stime, etime);

                int curIndex = 0;
                // do-while sends at least one request even when the range lies inside one day.
                // Each pass clamps the day window to the requested range. For 08:30 on day 0 to
                // 10:00 on day 2 the windows are 08:30 to 23:59:59, then the whole of day 1, then
                // 00:00 to 10:00. The loop stops once the next midnight is past etime.
                do
                {
                    DateTime theStime, theEtime;

                    if (stime.CompareTo(sTime) > 0)
                    {
                        theStime = stime;
                    }
                    else
                    {
                        theStime = sTime;
                    }

                    if (etime.CompareTo(eTime) < 0)
                    {
                        theEtime = etime;
                    }
                    else
                    {
                        theEtime = eTime;
                    }

                    // Each day's reply is parsed twice: once for positions and once for alarms.
                    // Both parsers add to FormMain's shared lists, which were cleared above.
                    XmlNodeList nodes = frmMain.AppServer_GetHis(car.CarID, theStime, theEtime, car.Mno);
                    frmMain.R_XML_HisPos(nodes, car.CarID);
                    frmMain.R_XML_HisAlarm(nodes, car.CarID);

                    progressBar.Value = ++curIndex;
                    labelCount.Text = FormMain.hisPosList.Count + "";

                    sTime = sTime.AddDays(1);
                    eTime = eTime.AddDays(1);

                    // Pauses the calling thread for 250 ms after each day's request, on the thread
                    // that handles the click.
                    System.Threading.Thread.Sleep(250);
                }
                while (sTime.CompareTo(etime) <= 0);

                // Stop extraction runs over the full multi-day list, so it must come after the
                // loop. SetHisStopList reads the NStopDelay values it leaves on each position.
                frmMain.pickup_HisStopPos(FormMain.hisPosList);
                SetHisStopList();

                // The position slider is 1-based over hisPosList. Value 0 selects no point, so the
                // index labels keep their old text until it moves.
                sliderPosCur.Maximum = FormMain.hisPosList.Count;
                sliderPosCur.Value = 0;

                SetHisPosList(checkBoxCellid.Checked);

                SetHisAlarmList();

                FormMain.frmHisPos.RefreshList(checkBoxCellid.Checked);
                FormMain.frmHisPos.RefreshInfo(car.CarNO, dateTimePickerHisTime1.Value, dateTimePickerHisTime2.Value);
            }
            catch
            {
                // Any exception during the download, in any day or in the list refresh, discards
                // everything collected so far.
                FormMain.hisPosList.Clear();
                FormMain.hisAlarmList.Clear();
                progressBar.Value = 0;
                labelCount.Text = "0";
                MyMessageBox.Show("下载历史轨迹失败");
            }
        }

        /// <summary>
        /// Playback needs at least two positions. The button text acts as a three-state switch:
        /// "开始回放" starts from the first point, "暂  停" pauses, "播  放" resumes without restarting.
        /// </summary>
        private void buttonHisPosPlayStart_Click(object sender, EventArgs e)
        {
            if (FormMain.hisPosList.Count <= 1)
            {
                return;
            }

            // Playback state is read from the button text. These strings must match, including the
            // two spaces, the texts set in this file and in the designer.
            if (buttonHisPosPlayStart.Text.Equals("开始回放"))
            {
                buttonHisPosPlayStart.Text = "暂  停";
                buttonHisPosPlayEnd.Enabled = true;

                mapControl.SetFirstHisPlay();
                timerHisPlay.Enabled = true;
                return;
            }

            if (buttonHisPosPlayStart.Text.Equals("暂  停"))
            {
                buttonHisPosPlayStart.Text = "播  放";
                timerHisPlay.Enabled = false;
                return;
            }

            if (buttonHisPosPlayStart.Text.Equals("播  放"))
            {
                buttonHisPosPlayStart.Text = "暂  停";
                timerHisPlay.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Stops playback, removes the playback drawing from the map, and restores the idle button
        /// states.
        /// </summary>
        private void buttonHisPosPlayEnd_Click(object sender, EventArgs e)
        {
            timerHisPlay.Enabled = false;
            buttonHisPosPlayStart.Enabled = true;
            buttonHisPosPlayEnd.Enabled = false;
            buttonHisPosPlayStart.Text = "开始回放";
            mapControl.ClearHisPlay();
        }

        private void sliderHisPosPlay_ValueChanged(object sender, EventArgs e)
        {
            // The slider range is 1 to 5, giving tick intervals of 250, 125, 83, 62 and 50 ms by
            // integer division.
            timerHisPlay.Interval = 250 / sliderHisPosPlay.Value;
        }

        /// <summary>
        /// Only the labels follow the slider while it is dragged. The map is moved in the MouseUp
        /// handler below, once per release.
        /// </summary>
        private void sliderPosCur_ValueChanged(object sender, EventArgs e)
        {
            int index = sliderPosCur.Value - 1;
            if (index >= 0 && index < FormMain.hisPosList.Count)
            {
                labelCurIndex.Text = sliderPosCur.Value + ":";
                labelCurPosTime.Text = FormMain.hisPosList[sliderPosCur.Value - 1].GpsTime;
            }
        }

        private void sliderPosCur_MouseUp(object sender, MouseEventArgs e)
        {
            int curIndex = this.sliderPosCur.Value - 1;
            if (curIndex >= 0 && curIndex < FormMain.hisPosList.Count)
            {
                mapControl.showHisInfo(curIndex);
            }
        }

        public void showHisInfo(int index)
        {
            mapControl.showHisInfo(index);
        }

        /// <summary>
        /// Playback is enabled only when there are at least two positions, matching the check in
        /// the start button handler. An empty result shows a message and leaves the map untouched.
        /// </summary>
        public void SetHisPosList(bool showCellidPos)
        {
            if (FormMain.hisPosList.Count > 0)
            {
                FormMain.frmHisPos.RefreshList(showCellidPos);

                mapControl.RefreshHisPos(m_Car, FormMain.hisPosList, showCellidPos);

                tabControl1.SelectedTab = this.tabPageHis;
            }
            else
            {
                MyMessageBox.Show("没有查询到历史轨迹");
            }

            groupBoxHisPlay.Enabled = FormMain.hisPosList.Count > 1;
        }

        /// <summary>
        /// Lists only positions whose stop delay is positive, in hisPosList order.
        /// </summary>
        private void SetHisStopList()
        {
            listBoxStopPos.Items.Clear();
            foreach (Position newposition in FormMain.hisPosList)
            {
                if (newposition.NStopDelay > 0)
                {
                    listBoxStopPos.Items.Add(newposition.Car.CarNO + "[" + newposition.GpsTime + "]");
                }
            }
        }

        /// <summary>
        /// The alarm layer is cleared even when there are no alarms, so a new empty download
        /// removes the old markers. List rows are added in hisAlarmList order, which the
        /// double-click handler relies on to map a row to an alarm.
        /// </summary>
        private void SetHisAlarmList()
        {
            mapControl.ClearHisAlarmLayer();

            listBoxAlarmPos.Items.Clear();
            if (FormMain.hisAlarmList.Count > 0)
            {
                foreach (Position newposition in FormMain.hisAlarmList)
                {
                    listBoxAlarmPos.Items.Add(newposition.Car.CarNO + "[" +  newposition.GpsTime + "]");
                }

                FormMain.frmHisAlarm.RefreshList();
                mapControl.RefreshHisAlarm(m_Car, FormMain.hisAlarmList);
            }
        }

        /// <summary>
        /// Only state 3, end of playback, is handled; any other value is ignored.
        /// </summary>
        public void UpdateState(int state)
        {
            switch (state)
            {
                case 3:     //play end
                    buttonHisPosPlayStart.Enabled = true;
                    buttonHisPosPlayStart.Text = "开始回放";
                    buttonHisPosPlayEnd.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The timer stays off while one step is drawn. It is re-enabled only when UpdateHisPlayPos
        /// returns false. A true result ends playback, clears its drawing and resets the buttons.
        /// </summary>
        private void timerHisPlay_Tick(object sender, EventArgs e)
        {
            timerHisPlay.Enabled = false;
            if (!mapControl.UpdateHisPlayPos())
            {
                timerHisPlay.Enabled = true;
                return;
            }

            mapControl.ClearHisPlay();
            UpdateState(3);
        }

        private void buttonHisAlarmList_Click(object sender, EventArgs e)
        {
            FormMain.frmHisAlarm.Show();
            FormMain.frmHisAlarm.Activate();
        }

        /// <summary>
        /// Wired to the alarm list. The selected row index is used directly as an index into
        /// hisAlarmList, and the map is centred on that alarm's longitude and latitude.
        /// </summary>
        private void listBoxHisPos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int curIndex = this.listBoxAlarmPos.SelectedIndex;
            if (curIndex >= 0 && curIndex < FormMain.hisAlarmList.Count)
            {
                HisAlarmPosition pos = FormMain.hisAlarmList[curIndex];
                mapControl.MoveMap(new Lnglat(pos.Lo, pos.La));
            }
        }

        /// <summary>
        /// Redraws the track with or without cell-based positions, but only after a download has
        /// filled hisPosList.
        /// </summary>
        private void checkBoxCellid_CheckedChanged(object sender, EventArgs e)
        {
            if (FormMain.hisPosList.Count > 0)
            {
                if (checkBoxCellid.Checked)
                {
                    SetHisPosList(true);
                }
                else
                {
                    SetHisPosList(false);
                }
            }
        }
        /// <summary>
        /// One request window: a start and end inside a single calendar day.
        /// </summary>
        private class HistoryDay
        {
            public DateTime stime;
            public DateTime etime;
            public HistoryDay(DateTime st, DateTime et)
            {
                stime = st;
                etime = et;
            }
        };
        /// <summary>
        /// Builds the same per-day windows as the download loop in buttonHis_Click, but stores them
        /// in hdList instead of requesting them.
        /// </summary>
        private class HistoryDownloader
        {
            public List<HistoryDay> hdList = new List<HistoryDay>();
            public Car owner;
            /// <summary>
            /// Returns null after a message when the range is reversed. An exception while building
            /// is swallowed, and the windows added so far are returned.
            /// </summary>
            public static HistoryDownloader CreateHistoryDownloader(DateTime stime, DateTime etime, Car car)
            {
                if (stime.CompareTo(etime) > 0)
                {
                    MyMessageBox.Show("时间范围错误");
                    return null;
                }
                HistoryDownloader hdl = new HistoryDownloader();
                hdl.owner = car;
                try
                {
                    DateTime sTime = stime;
                    sTime = sTime.AddHours(0 - sTime.Hour);
                    sTime = sTime.AddMinutes(0 - sTime.Minute);
                    sTime = sTime.AddSeconds(0 - sTime.Second);

                    DateTime eTime = stime;
                    eTime = eTime.AddHours(0 - eTime.Hour + 23);
                    eTime = eTime.AddMinutes(0 - eTime.Minute + 59);
                    eTime = eTime.AddSeconds(0 - eTime.Second + 59);

                    do
                    {
                        DateTime theStime, theEtime;

                        if (stime.CompareTo(sTime) > 0)
                        {
                            theStime = stime;
                        }
                        else
                        {
                            theStime = sTime;
                        }

                        if (etime.CompareTo(eTime) < 0)
                        {
                            theEtime = etime;
                        }
                        else
                        {
                            theEtime = eTime;
                        }

                        hdl.hdList.Add(new RalroRa.MapControl.HistoryView.HistoryDay(theStime, theEtime));

                        sTime = sTime.AddDays(1);
                        eTime = eTime.AddDays(1);
                    }
                    while (sTime.CompareTo(etime) <= 0);
                }
                catch
                {
                }
                return hdl;
            }
        }
    }

}
