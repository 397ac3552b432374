/*
 * A map-based editor for a route-monitoring setup (key points, planned lines, a speed limit and a
 * stop-time limit) that also builds Excel check-in reports from each car's GPS history for one
 * chosen day. EditTeamRoute stores a CRouteMonitor and starts map loading, and OnInited then fills
 * the list views through InitViews. Each drawing action runs in the same order: a start button
 * puts the map in a drawing mode, the matching complete button hands a callback to endGeo, and the
 * callback opens a naming dialog whose result updates the list. The shared itemMod field decides
 * whether that result adds an entry or replaces one. Every edit raises the modified flag, which
 * blocks EditTeamRoute until buttonSaveLocal_Click rebuilds the route from the list items; the
 * report handlers refill FormMain.hisPosList one car at a time through loadCarHis and match its
 * positions against the saved route's key points.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;

using RalroRa.MapControl;

namespace RalroRa.MapControl
{
    public partial class TeamRouteMgrView : UserControl
    {
        /// <summary>
        /// Main form instance used for map setup (InitMap) and for fetching, parsing and
        /// post-processing history (AppServer_GetHis, R_XML_HisPos, pickup_HisStopPos); the static
        /// FormMain members are reached through the class instead.
        /// </summary>
        FormMain frmMain;

        /// <summary>
        /// Both panels stay disabled until EditTeamRoute supplies a route, so no editing or report
        /// handler can run while m_MonitorRoute is still null.
        /// </summary>
        public TeamRouteMgrView(FormMain fMain)
        {
            InitializeComponent();

            this.frmMain = fMain;

            panel8.Enabled = false; //监控属性板
            panel1.Enabled = false; //车辆历史记录板块
        }

        /// <summary>
        /// Route being edited: InitViews reads it to fill the lists, and the reports and
        /// rebuildTeamKeyPoints read it for key points. List edits do not reach it until
        /// buttonSaveLocal_Click replaces it.
        /// </summary>
        private CRouteMonitor m_MonitorRoute;
        /// <summary>
        /// True while there are unsaved list or limit edits; EditTeamRoute checks it so that
        /// switching routes cannot throw those edits away.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Returns false and changes nothing while edits are unsaved. Otherwise it enables the
        /// panels, stores the route and starts map setup. The lists are not filled here but later
        /// in OnInited, so until the map calls back they still show the previous content.
        /// </summary>
        public bool EditTeamRoute(CRouteMonitor monitorRoute)
        {
            if (modified)
                return false;

            panel8.Enabled = true; //监控属性板
            panel1.Enabled = true; //车辆历史记录板块

            m_MonitorRoute = monitorRoute;
            mapControl.InitMap(frmMain, OnInited);

            return true;
        }

        /// <summary>
        /// Callback given to mapControl.InitMap; the null check skips filling when no route has
        /// been stored.
        /// </summary>
        void OnInited()
        {
            if (m_MonitorRoute != null)
                InitViews();
        }

        /// <summary>
        /// Clears every view and loads it from m_MonitorRoute. Each list item's Tag holds a new
        /// CKeyPoint or CKeyLine built from the route's entry, and saving later reads those Tags
        /// back. Setting the radios and numeric boxes fires their change handlers, which call
        /// SetModified(true), so the final SetModified(false) is needed or a freshly loaded route
        /// would already count as unsaved.
        /// </summary>
        void InitViews()
        {
           dateTimePickerHisTime1.Value = DateTime.Now;
            listBoxRouteStatic.Items.Clear();

            listViewKeyPoints.Items.Clear();
            listViewKeyLines.Items.Clear();

            radioButtonSpeedClose.Checked = true;
            radioButtonStopDelayClose.Checked = true;

            foreach (CKeyPoint keyPoint in m_MonitorRoute.m_keyPoints)
            {
                CKeyPoint kp = new CKeyPoint(keyPoint);
                ListViewItem itemKeyPoints = new ListViewItem(kp.m_name);

                itemKeyPoints.Tag = kp;
                listViewKeyPoints.Items.Add(itemKeyPoints);
            }

            // 监控规划线
            foreach (CKeyLine keyLine in m_MonitorRoute.m_keyLines)
            {
                // Lines with zero or one point are not listed. Because saving rebuilds the route
                // from the list, such lines are absent from the next saved route.
                if (keyLine.points.Count <= 1)
                {
                    continue;
                }

                CKeyLine kl = new CKeyLine(keyLine);
                ListViewItem itemKeyLines = new ListViewItem(kl.m_name);
                itemKeyLines.SubItems.Add(kl.m_nStart);
                itemKeyLines.SubItems.Add(kl.m_nEnd);
                itemKeyLines.SubItems.Add(kl.m_range.ToString());
                itemKeyLines.SubItems.Add(kl.getMillage().ToString());
                itemKeyLines.Tag = kl;
                listViewKeyLines.Items.Add(itemKeyLines);
            }

            // A missing limit or a negative value leaves the Close radio checked. Otherwise Open
            // is checked and the value is shown, which must fit the box's range of 0 to 300,
            // because NumericUpDown throws ArgumentOutOfRangeException for values outside it.
            if (m_MonitorRoute.m_keySpeed != null)
            {
                if (m_MonitorRoute.m_keySpeed.speed >= 0)
                {
                    radioButtonSpeedOpen.Checked = true;
                    numericUpDownOverSpeed.Value = m_MonitorRoute.m_keySpeed.speed;
                }
            }

            // Same rule as the speed limit, with the box limited to 0 to 10000.
            if (m_MonitorRoute.m_keyStopDelay != null)
            {
                if (m_MonitorRoute.m_keyStopDelay.nStopDelay >= 0)
                {
                    radioButtonStopDelayOpen.Checked = true;
                    numericUpDownStopDelay.Value = m_MonitorRoute.m_keyStopDelay.nStopDelay;
                }
            }
            
            SetModified(false);
        }

        /// <summary>
        /// The save button's colours are the only visible sign of unsaved edits: red with white
        /// text while modified, transparent with black text otherwise.
        /// </summary>
        private void SetModified(bool mod)
        {
            this.modified = mod;
            if (this.modified)
            {
                buttonSaveLocal.BackColor = System.Drawing.Color.Red;
                buttonSaveLocal.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                buttonSaveLocal.BackColor = System.Drawing.Color.Transparent;
                buttonSaveLocal.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void buttonHisPosList_Click(object sender, EventArgs e)
        {
            FormMain.frmHisPos.Show();
            FormMain.frmHisPos.Activate();
        }
        #region 指定日期范围内天数
        /// <summary>
        /// Counts the calendar days touched by a range by moving the start back to midnight and the
        /// end forward to 23:59:59. Example: start 10:30 on day D and end 08:00 on D+1 give 1 day
        /// 23:59:59, so Days is 1 and the result is 2; a range within one day returns 1.
        /// </summary>
        private int diffDays(DateTime stime, DateTime etime)
        {
            DateTime st = stime;
            st = st.AddHours(0 - st.Hour);
            st = st.AddMinutes(0 - st.Minute);
            st = st.AddSeconds(0 - st.Second);

            DateTime et = etime;
            et = et.AddHours(0 - et.Hour + 23);
            et = et.AddMinutes(0 - et.Minute + 59);
            et = et.AddSeconds(0 - et.Second + 59);

            TimeSpan tsStime = new TimeSpan(st.Ticks);
            TimeSpan tsEtime = new TimeSpan(et.Ticks);
            TimeSpan ts1 = tsStime.Subtract(tsEtime).Duration();

            return ts1.Days + 1;
        }
        #endregion

        /// <summary>
        /// Adds one summary line per car to the list box, holding the car number and the summed
        /// distance.
        /// </summary>
        private void SetHisAlarmList(Car car, double distance, List<String> strDaodaList)
        {
            String str = car.CarNO + ",里程:" + distance + "公里：";

            listBoxRouteStatic.Items.Add(str);
        }

        #region 关键点
        /// <summary>
        /// Clearing itemMod makes buttonDrawMarkerComplete_Click treat the drawn marker as a new
        /// point. The start and complete buttons occupy the same spot, so only one of them is
        /// visible at a time.
        /// </summary>
        private void buttonDrawMarkerStart_Click(object sender, EventArgs e)
        {
            this.itemMod = null;

            buttonDrawMarkerComplete.Visible = true;
            buttonDrawMarkerStart.Visible = false;

            mapControl.addAMarker();
        }

        /// <summary>
        /// The clicked item is kept in the context menu's Tag because the delete and modify
        /// handlers read it from there. The Tag is set only when the click hits an item, and the
        /// point is also shown on the map.
        /// </summary>
        private void listViewKeyPoints_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = listViewKeyPoints.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                this.contextMenuStripKeyPoints.Tag = item;
                CKeyPoint kp = item.Tag as CKeyPoint;

                mapControl.showAMarker(kp.m_name, kp.point);
            }
        }

        /// <summary>
        /// Removes the item only from the list and clears the map drawing. The route itself changes
        /// only when buttonSaveLocal_Click rebuilds it from the list.
        /// </summary>
        private void ToolStripMenuItemDeleteKeyPoint_Click(object sender, EventArgs e)
        {
            ListViewItem item = this.contextMenuStripKeyPoints.Tag as ListViewItem;
            CKeyPoint kp = item.Tag as CKeyPoint;
            MyMessageBox.Show("删除关键点:" + kp.m_name);

            mapControl.cleanGeo();

            listViewKeyPoints.Items.Remove(item);
            this.SetModified(true);
        }

        /// <summary>
        /// Setting itemMod to this item sends the later completion to OnMarkerMod instead of
        /// OnMarkerAdd. The map opens the marker for editing at its stored location.
        /// </summary>
        private void ToolStripMenuItemModifyKeyPoint_Click(object sender, EventArgs e)
        {
            ListViewItem item = this.contextMenuStripKeyPoints.Tag as ListViewItem;
            CKeyPoint kp = item.Tag as CKeyPoint;
            MyMessageBox.Show("修改关键点:" + kp.m_name);

            this.itemMod = item;

            mapControl.modAMarker(kp.m_name, kp.point);

            buttonDrawMarkerComplete.Visible = true;
            buttonDrawMarkerStart.Visible = false;
        }

        /// <summary>
        /// The callback is picked by itemMod at the moment of completion, and the view is marked
        /// modified immediately, before the callback and its dialog have run.
        /// </summary>
        private void buttonDrawMarkerComplete_Click(object sender, EventArgs e)
        {
            buttonDrawMarkerStart.Visible = true;
            buttonDrawMarkerComplete.Visible = false;

            if (itemMod == null)
            {
                mapControl.endGeo(OnMarkerAdd);
            }
            else
            {
                mapControl.endGeo(OnMarkerMod);
            }

            SetModified(true);
        }
        #endregion

        #region 规划路径
        /// <summary>
        /// Same Tag hand-off as the key-point list. The line is drawn on the map with the last
        /// argument false, whereas the modify handler passes true.
        /// </summary>
        private void listViewKeyLines_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = listViewKeyLines.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                this.contextMenuStripKeyLines.Tag = item;
                CKeyLine kl = item.Tag as CKeyLine;

                mapControl.showGeo(MapBrowser.GEO_TYPE.LINE, kl.m_name, kl.points, false); 
            }
        }

        /// <summary>
        /// As with key points, the line leaves only the list and the map drawing; the saved route
        /// keeps it until the next save.
        /// </summary>
        private void ToolStripMenuItemDeleteKeyLine_Click(object sender, EventArgs e)
        {
            ListViewItem item = this.contextMenuStripKeyLines.Tag as ListViewItem;
            CKeyLine kl = item.Tag as CKeyLine;
            MyMessageBox.Show("删除关键路径:" + kl.m_name);

            mapControl.cleanGeo();

            listViewKeyLines.Items.Remove(item);
            this.SetModified(true);
        }

        /// <summary>
        /// Records the item in itemMod so that buttonDrawLineComplete_Click hands the edited
        /// geometry to OnRouteMod.
        /// </summary>
        private void ToolStripMenuItemModifyKeyLine_Click(object sender, EventArgs e)
        {
            ListViewItem item = this.contextMenuStripKeyLines.Tag as ListViewItem;
            CKeyLine kl = item.Tag as CKeyLine;
            MyMessageBox.Show("修改关键路径:" + kl.m_name);

            this.itemMod = item;

            mapControl.showGeo(MapBrowser.GEO_TYPE.LINE, kl.m_name, kl.points, true);

            buttonDrawLineComplete.Visible = true;
            buttonDrawLineStart.Visible = false;
        }

        /// <summary>
        /// List item being modified, or null when adding. Point and line edits share this one
        /// field, and both start buttons reset it.
        /// </summary>
        private ListViewItem itemMod;
        /// <summary>
        /// Uses only the first coordinate returned by endGeo, so the list must hold at least one
        /// element. The point is added only when the FormTeamKeyPoint dialog invokes the delegate
        /// with a name.
        /// </summary>
        public void OnMarkerAdd(List<Lnglat> route)
        {
            Lnglat point = route[0];

            FormTeamKeyPoint point1 = new FormTeamKeyPoint();
            point1.Open(delegate(string Name)
            {
                CKeyPoint kp = new CKeyPoint(Name, point, null);
                ListViewItem itemKeyPoints = new ListViewItem(Name);
                itemKeyPoints.Tag = kp;
                listViewKeyPoints.Items.Add(itemKeyPoints);

                this.SetModified(true);
            });
        }

        /// <summary>
        /// Builds a new CKeyPoint from the entered name and the new location and replaces the
        /// item's Tag with it. The old object is not updated, unlike lines in OnRouteMod.
        /// </summary>
        public void OnMarkerMod(List<Lnglat> route)
        {
            CKeyPoint kp = itemMod.Tag as CKeyPoint;

            Lnglat point = route[0];
            FormTeamKeyPoint point1 = new FormTeamKeyPoint(kp);
            point1.Open(delegate(string Name)
            {
                CKeyPoint kp1 = new CKeyPoint(Name, point, null);

                itemMod.Text = Name;
                itemMod.Tag = kp1;

                this.SetModified(true);
            });
        }

        /// <summary>
        /// Line counterpart of buttonDrawMarkerStart_Click: it clears itemMod, swaps the buttons
        /// and puts the map into route-drawing mode.
        /// </summary>
        private void buttonDrawLineStart_Click(object sender, EventArgs e)
        {
            this.itemMod = null;

            buttonDrawLineComplete.Visible = true;
            buttonDrawLineStart.Visible = false;

            mapControl.addARoute();
        }

        /// <summary>
        /// Chooses OnRouteAdd or OnRouteMod by itemMod and marks the view modified before the
        /// dialog runs.
        /// </summary>
        private void buttonDrawLineComplete_Click(object sender, EventArgs e)
        {
            buttonDrawLineStart.Visible = true;
            buttonDrawLineComplete.Visible = false;

            if (itemMod == null)
            {
                mapControl.endGeo(OnRouteAdd);
            }
            else
            {
                mapControl.endGeo(OnRouteMod);
            }

            SetModified(true);
        }

        /// <summary>
        /// The whole drawn coordinate list becomes the line's points. The dialog's name, start, end
        /// and range fill the subitems in column order: name, start, end, range and the distance
        /// from getMillage.
        /// </summary>
        public void OnRouteAdd(List<Lnglat> route)
        {
            FormCarRoute car = new FormCarRoute();

            car.Open(delegate(string Name, string ns, string ne, int range)
            {
                CKeyLine kl = new CKeyLine(Name, ns, ne, range, route, null);
                ListViewItem itemKeyLines = new ListViewItem(kl.m_name);
                itemKeyLines.SubItems.Add(kl.m_nStart);
                itemKeyLines.SubItems.Add(kl.m_nEnd);
                itemKeyLines.SubItems.Add(kl.m_range.ToString());
                itemKeyLines.SubItems.Add(kl.getMillage().ToString());
                itemKeyLines.Tag = kl;
                listViewKeyLines.Items.Add(itemKeyLines);

                this.SetModified(true);
            });
        }

        /// <summary>
        /// A temporary CKeyLine supplies the display text, while the Tag object itself is changed
        /// in place through Update. After a save the same object also sits in m_MonitorRoute and
        /// FormMain.m_MonitorRoute, so this change reaches them before the next save.
        /// </summary>
        public void OnRouteMod(List<Lnglat> route)
        {
            CKeyLine updatedKl = itemMod.Tag as CKeyLine;
            FormCarRoute car = new FormCarRoute(updatedKl);

            car.Open(delegate(string Name, string ns, string ne, int range)
            {
                //更新行程列表数据显示
                CKeyLine kl = new CKeyLine(Name, ns, ne, range, route, null);

                itemMod.SubItems[0].Text = (kl.m_name);
                itemMod.SubItems[1].Text = (kl.m_nStart);
                itemMod.SubItems[2].Text = (kl.m_nEnd);
                itemMod.SubItems[3].Text = (kl.m_range.ToString());
                itemMod.SubItems[4].Text =(kl.getMillage().ToString());

                // 更新关键路径
                updatedKl.Update(Name, ns, ne, range, route);

                this.SetModified(true);
            });
        }

        #endregion

        private void buttonSave_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Any change to the Open radio, including one caused by checking Close, marks the view
        /// modified; the Close radios have no handler of their own.
        /// </summary>
        private void radioButtonSpeedOpen_CheckedChanged(object sender, EventArgs e)
        {
            this.SetModified(true);
        }

        /// <summary>
        /// Any value change marks the view modified, including values set by InitViews, which then
        /// resets the flag.
        /// </summary>
        private void numericUpDownOverSpeed_ValueChanged(object sender, EventArgs e)
        {
            this.SetModified(true);
        }

        /// <summary>
        /// Same pattern for the stop-time limit: toggling either radio fires this handler through
        /// the Open button.
        /// </summary>
        private void radioButtonStopDelayOpen_CheckedChanged(object sender, EventArgs e)
        {
            this.SetModified(true);
        }

        /// <summary>
        /// Any change to the stop-time value marks the view modified.
        /// </summary>
        private void numericUpDownStopDelay_ValueChanged(object sender, EventArgs e)
        {
            this.SetModified(true);
        }

        /// <summary>
        /// Builds a fresh route from the list items in list order, using the Tag objects
        /// themselves, so the lists and the saved route share those objects afterwards. A limit is
        /// set only when its Open radio is checked; otherwise this code leaves the field unset. The
        /// decimal-to-int cast drops any fraction.
        /// </summary>
        private void buttonSaveLocal_Click(object sender, EventArgs e)
        {
            CRouteMonitor m_MonitorRoute_temp = new CRouteMonitor();

            // 关键点监控
            foreach (ListViewItem item in listViewKeyPoints.Items)
            {

                CKeyPoint keyPoint = item.Tag as CKeyPoint;

                m_MonitorRoute_temp.m_keyPoints.Add(keyPoint);
            }

            // 监控规划线
            foreach (ListViewItem item in listViewKeyLines.Items)
            {
                CKeyLine keyLine = item.Tag as CKeyLine;

                m_MonitorRoute_temp.m_keyLines.Add(keyLine);
            }

            // 超速限制
            if (this.radioButtonSpeedOpen.Checked)
            {
                m_MonitorRoute_temp.m_keySpeed = new CKeySpeed((int)this.numericUpDownOverSpeed.Value);
            }

            // 停车时长限制
            if (this.radioButtonStopDelayOpen.Checked)
            {
                m_MonitorRoute_temp.m_keyStopDelay = new CKeyStopDelay((int)this.numericUpDownStopDelay.Value);
            }

            m_MonitorRoute_temp.SaveTeamPostToLocal(FormMain.user.Id);
            // FormMain's route and this view's m_MonitorRoute, which the reports read, are both
            // replaced by the saved route.
            FormMain.m_MonitorRoute = m_MonitorRoute_temp;
            m_MonitorRoute = m_MonitorRoute_temp;

            MyMessageBox.Show("车队行程监控资料保存成功!");
            this.SetModified(false);
        }

        /// <summary>
        /// Loads one day of GPS history for a car into the shared FormMain.hisPosList, which is
        /// cleared first, and the caller reads the list afterwards. Example: a picker value of
        /// 16:08 on the 9th gives dtime 00:00:00 and dfinish 23:59:59 on the 9th.
        /// </summary>
        private void loadCarHis(Car car)
        {
            // A failure is logged and passed on, so the report ends instead of reading a list that
            // may be empty or only partly filled.
            try
            {
                DateTime dtime = dateTimePickerHisTime1.Value.Date;
                DateTime dfinish = dtime.AddDays(1).AddSeconds(-1);
                if (dtime.CompareTo(dfinish) > 0)
                {
                    MyMessageBox.Show("时间范围错误");
                    return;
                }

                    // btime and etime form a one-day window starting at dtime's date. Each pass
                    // clamps the request to dtime and dfinish and then moves the window forward
                    // one day. With a one-day range this means exactly one AppServer_GetHis call.
                    DateTime btime = dtime;
                    btime = btime.AddHours(0 - btime.Hour);
                    btime = btime.AddMinutes(0 - btime.Minute);
                    btime = btime.AddSeconds(0 - btime.Second);

                    DateTime etime = dtime;
                    etime = etime.AddHours(0 - etime.Hour + 23);
                    etime = etime.AddMinutes(0 - etime.Minute + 59);
                    etime = etime.AddSeconds(0 - etime.Second + 59);

                    FormMain.hisPosList.Clear();

                    do
                    {
                        DateTime clientbtime;
                        if (dtime.CompareTo(btime) > 0)
                        {
                            clientbtime = dtime;
                        }
                        else
                        {
                            clientbtime = btime;
                        }
                        DateTime clientetime;
                        if (dfinish.CompareTo(etime) < 0)
                        {
                            clientetime = dfinish;
                        }
                        else
                        {
                            clientetime = etime;
                        }

                        // 增加挂车MNO的输入参数
                        XmlNodeList nodelist = frmMain.AppServer_GetHis(car.CarID, clientbtime, clientetime, car.Mno);
                    
                        frmMain.R_XML_HisPos(nodelist, car.CarID);

                        btime = btime.AddDays(1);
                        etime = etime.AddDays(1);
                        // Pauses 250 ms after each request. Since the reports call this from click
                        // handlers, that pause blocks the UI thread.
                        System.Threading.Thread.Sleep(250);
                    }
                    while (btime.CompareTo(dfinish) <= 0);
                    // Runs after every day's positions have been parsed into FormMain.hisPosList.
                    frmMain.pickup_HisStopPos(FormMain.hisPosList);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds each team's m_keyPoints from the saved route's points whose m_Teams list
        /// contains that team. Unsaved list edits do not take part.
        /// </summary>
        private void rebuildTeamKeyPoints()
        {
            foreach (Team t in FormMain.user.TeamList)
            {
                t.m_keyPoints.Clear();
                foreach (CKeyPoint kp in m_MonitorRoute.m_keyPoints)
                {
                    if (kp.m_Teams.Contains(t))
                        t.m_keyPoints.Add(kp);
                }
            }
        }

        /// <summary>
        /// A team is marked checked-in for a half-day only when its cars, taken together, reached
        /// every one of its key points in that half. Fixes before 12:00 count as morning and the
        /// rest as afternoon. Example: with 3 points, 2 reached in the morning and 3 in the
        /// afternoon, only the afternoon cell reads 签到. A team with no points gets a count of 0 and
        /// empty cells.
        /// </summary>
        private void buttonTeamHisReport_Click(object sender, EventArgs e)
        {
            // Any exception, including one passed on by loadCarHis, ends the report without a file
            // or a message.
            try
            {
                DataTable resTab = new DataTable();
                resTab.Columns.Add("车队");
                resTab.Columns.Add("签到点数量");
                resTab.Columns.Add("上午");
                resTab.Columns.Add("下午");

                this.listBoxRouteStatic.Items.Clear();
                    
                progressBar.Maximum = FormMain.user.carsTable.Count;
                int progress = 0;

                rebuildTeamKeyPoints();

                foreach (Team team in FormMain.user.TeamList)
                {

                    // These lists are per team but shared by all of its cars, so a point reached
                    // by any car counts for the team.
                    List<CKeyPoint> kpam = new List<CKeyPoint>();
                    List<CKeyPoint> kppm = new List<CKeyPoint>();

                    foreach (Car car in team.Cars)
                    {
                        loadCarHis(car);

                        List<Position> hisPosList = new List<Position>();
                        List<String> strDaodaList = new List<String>();

                       
                        if (FormMain.hisPosList.Count > 0)
                        {
                            foreach (Position p in FormMain.hisPosList)
                            {
                                DateTime time = p.GpsDateTime;
                                if (time.Hour < 12)
                                {
                                    #region 关键点判定
                                    foreach (CKeyPoint kp in team.m_keyPoints)
                                    {
                                        if (kpam.Contains(kp))
                                            continue;

                                        // A fix counts as reaching a point when
                                        // GeoUtils.CalculateDistance, given longitude then
                                        // latitude, returns less than 0.1. The other reports use
                                        // the same threshold.
                                        if (GeoUtils.CalculateDistance(p.Lo, p.La, kp.point.lng, kp.point.lat) < 0.1)
                                        {
                                            kpam.Add(kp);
                                        }
                                    }
                                    #endregion
                                }
                            }


                            foreach (Position p in FormMain.hisPosList)
                            {
                               
                                DateTime time = p.GpsDateTime;
                                if (time.Hour >= 12)
                                {
                                

                                    #region 关键点判定
                                    foreach (CKeyPoint kp in team.m_keyPoints)
                                    {

                                        if (kppm.Contains(kp))
                                            continue;

                                        if (GeoUtils.CalculateDistance(p.Lo, p.La, kp.point.lng, kp.point.lat) < 0.1)
                                        {
                                        
                                            kppm.Add(kp);
                                        }
                                    }
                                    #endregion
                                }
                            }

                        }

                        progressBar.Value = ++progress;
                    }


                    if (team.m_keyPoints.Count <= 0)
                    {
                        string[] SR = { team.TeamName, team.m_keyPoints.Count.ToString(), "", "" };
                        resTab.Rows.Add(SR);
                    }
                    else
                    {
                        string[] SR = { team.TeamName, team.m_keyPoints.Count.ToString(), (kpam.Count == team.m_keyPoints.Count) ? "签到" : "", (kppm.Count == team.m_keyPoints.Count) ? "签到" : "" };
                        resTab.Rows.Add(SR);
                    }

                }

                // The file name carries the time to the minute, so two exports of the same report
                // within one minute use the same path.
                if (!Directory.Exists(Config.APP_PATH + "\\report\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\");
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\" + "车队签到报表" + "\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\" + "车队签到报表" + "\\");
                }

                Pub.ExportExcel(resTab, Application.StartupPath + "\\report\\" + "车队签到报表" + "\\" + "车队签到报表" + "[" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "]" + ".xls");
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each car, sums the distances between consecutive fixes and lists arrivals at those
        /// key points whose m_Teams include the car's team. endPoint suppresses repeats: fixes near
        /// A, A, B, A give the entries A, B, A. If one fix is near two points, both are recorded,
        /// and the later one becomes endPoint.
        /// </summary>
        private void buttonCarHisReport_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable resTab = new DataTable();
                resTab.Columns.Add("车牌号");
                resTab.Columns.Add("里程");
                resTab.Columns.Add("签到记录");

                this.listBoxRouteStatic.Items.Clear();
                progressBar.Maximum = FormMain.user.carsTable.Count;
                int progress = 0;

                // Team lists are rebuilt so that the team filter below matches the saved route.
                rebuildTeamKeyPoints();

                foreach (Team team in FormMain.user.TeamList)
                {

                    foreach (Car car in team.Cars)
                    {
                        loadCarHis(car);

                        List<Position> hisPosList = new List<Position>();
                        double distance = 0;
                        List<String> strDaodaList = new List<String>();
                        if (FormMain.hisPosList.Count > 0)
                        {
                            CKeyPoint endPoint = null;
                            Position bef=null;
                            foreach (Position p in FormMain.hisPosList)
                            {
                                if (bef != null)
                                {
                                    distance += GeoUtils.CalculateDistance(p.Lo, p.La, bef.Lo, bef.La);
                                }

                                bef = p;
                                #region 关键点判定
                                foreach (CKeyPoint kp in m_MonitorRoute.m_keyPoints)
                                {
                                    if (!kp.m_Teams.Contains(team))
                                        continue;

                                    if (endPoint == kp)
                                        continue;

                                    if (GeoUtils.CalculateDistance(p.Lo, p.La, kp.point.lng, kp.point.lat) < 0.1)
                                    {
                                        strDaodaList.Add(p.GpsTime + "到达:" + kp.m_name);
                                        endPoint = kp;
                                    }
                                }
                                #endregion
                            }
                        }

                        SetHisAlarmList(car, distance, strDaodaList);
                        // The first row carries the car number, the distance and the first
                        // arrival; each later arrival gets its own row with blank first cells. A
                        // car with no arrivals still gets one row.
                        string[] SR = { car.CarNO, distance.ToString(), strDaodaList.Count > 0 ? strDaodaList[0] : "" };
                        resTab.Rows.Add(SR);
                        for (int i = 1; i < strDaodaList.Count; i++)
                        {
                            string[] SR1 = { "", "", strDaodaList[i] };
                            resTab.Rows.Add(SR1);
                        }

                        progressBar.Value = ++progress;
                    }
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\");
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\" + "签到明细(关键点)" + "\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\" + "签到明细(关键点)" + "\\");
                }

                Pub.ExportExcel(resTab, Application.StartupPath + "\\report\\" + "签到明细(关键点)" + "\\" + "签到明细(关键点)" + "[" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "]" + ".xls");
            
           }
            catch
            {
            }
       }



        /// <summary>
        /// Same as the key-point report, but with no team filter: every saved key point is checked
        /// for every car, and rebuildTeamKeyPoints is not needed.
        /// </summary>
        private void buttonCarHisAllKeyReport_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable resTab = new DataTable();
                resTab.Columns.Add("车牌号");
                resTab.Columns.Add("里程");
                resTab.Columns.Add("签到记录");

                this.listBoxRouteStatic.Items.Clear();
                progressBar.Maximum = FormMain.user.carsTable.Count;
                int progress = 0;

                foreach (Team team in FormMain.user.TeamList)
                {

                    foreach (Car car in team.Cars)
                    {
                        loadCarHis(car);

                        List<Position> hisPosList = new List<Position>();
                        double distance = 0;
                        List<String> strDaodaList = new List<String>();
                        if (FormMain.hisPosList.Count > 0)
                        {
                            CKeyPoint endPoint = null;
                            Position bef = null;
                            foreach (Position p in FormMain.hisPosList)
                            {
                                if (bef != null)
                                {
                                    distance += GeoUtils.CalculateDistance(p.Lo, p.La, bef.Lo, bef.La);
                                }

                                bef = p;
                                #region 关键点判定
                                foreach (CKeyPoint kp in m_MonitorRoute.m_keyPoints)
                                {
                                    if (endPoint == kp)
                                        continue;

                                    if (GeoUtils.CalculateDistance(p.Lo, p.La, kp.point.lng, kp.point.lat) < 0.1)
                                    {
                                        strDaodaList.Add(p.GpsTime + "到达:" + kp.m_name);
                                        endPoint = kp;
                                    }
                                }
                                #endregion
                            }
                        }

                        SetHisAlarmList(car, distance, strDaodaList);
                        string[] SR = { car.CarNO, distance.ToString(), strDaodaList.Count > 0 ? strDaodaList[0] : "" };
                        resTab.Rows.Add(SR);
                        for (int i = 1; i < strDaodaList.Count; i++)
                        {
                            string[] SR1 = { "", "", strDaodaList[i] };
                            resTab.Rows.Add(SR1);
                        }

                        progressBar.Value = ++progress;
                    }
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\");
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\" + "签到明细(所有点)" + "\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\" + "签到明细(所有点)" + "\\");
                }

                Pub.ExportExcel(resTab, Application.StartupPath + "\\report\\" + "签到明细(所有点)" + "\\" + "签到明细(所有点)" + "[" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "]" + ".xls");

            }
            catch
            {
            }
        }

        /// <summary>
        /// Groups arrivals by place instead of by car: one CKeyPointReport per saved key point
        /// gathers "car, time" entries from every car. endPoint starts over for each car, so
        /// different cars do not suppress each other's entries.
        /// </summary>
        private void buttonPoiHisReport_Click(object sender, EventArgs e)
        {
            try
            {
                List<CKeyPointReport> keyPointlist = new List<CKeyPointReport>();
                #region 关键点车辆数据集

                foreach (CKeyPoint kp in m_MonitorRoute.m_keyPoints)
                {
                    CKeyPointReport report = new CKeyPointReport(kp);
                    keyPointlist.Add(report);
                }
                #endregion

                DataTable resTab = new DataTable();
                resTab.Columns.Add("地点");
                resTab.Columns.Add("签到次数");
                resTab.Columns.Add("签到记录");

                this.listBoxRouteStatic.Items.Clear();
                progressBar.Maximum = FormMain.user.carsTable.Count;
                int progress = 0;

                foreach (Team team in FormMain.user.TeamList)
                {

                    foreach (Car car in team.Cars)
                    {
                        loadCarHis(car);

                        List<Position> hisPosList = new List<Position>();
                        List<String> strDaodaList = new List<String>();
                        if (FormMain.hisPosList.Count > 0)
                        {
                            CKeyPoint endPoint = null;
                            foreach (Position p in FormMain.hisPosList)
                            {
                                #region 关键点判定
                                foreach (CKeyPointReport kp in keyPointlist)
                                {
                                    if (endPoint == kp.Kp)
                                        continue;

                                    if (GeoUtils.CalculateDistance(p.Lo, p.La, kp.Kp.point.lng, kp.Kp.point.lat) < 0.1)
                                    {
                                        kp.AddReport(car.CarNO + "," + p.GpsTime + "到达");
                                        endPoint = kp.Kp;
                                    }
                                }
                                #endregion
                            }
                        }

                        progressBar.Value = ++progress;
                    }
                }

                // Every point gets a row with its entry count, 0 included, followed by one extra
                // row for each entry after the first.
                foreach (CKeyPointReport kp in keyPointlist)
                {
                    if (kp.StrReportList.Count > 0)
                    {
                        string[] SR = { kp.Kp.m_name, kp.StrReportList.Count.ToString(), kp.StrReportList.Count>0? kp.StrReportList[0]:"" };
                        resTab.Rows.Add(SR);
                    }
                    else
                    {
                        string[] SR = { kp.Kp.m_name, kp.StrReportList.Count.ToString(), "" };
                        resTab.Rows.Add(SR);
                    }

                    for (int i = 1; i < kp.StrReportList.Count; i++)
                    {
                        string[] SR = { "", "", kp.StrReportList[i] };
                        resTab.Rows.Add(SR);
                    }
                    
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\");
                }

                if (!Directory.Exists(Config.APP_PATH + "\\report\\" + "地点签到报表" + "\\"))
                {
                    Directory.CreateDirectory(Config.APP_PATH + "\\report\\" + "地点签到报表" + "\\");
                }

                Pub.ExportExcel(resTab, Application.StartupPath + "\\report\\" + "地点签到报表" + "\\" + "地点签到报表" + "[" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "]" + ".xls");
            }
            
           catch
            {
            }

        }

        /// <summary>
        /// Pairs a key point with the arrival strings gathered for it. StrReportList returns the
        /// internal list itself, so callers read the live list.
        /// </summary>
        private class CKeyPointReport
        {
            private CKeyPoint kp;
            private List<String> strReportList = new List<String>();

            public CKeyPointReport(CKeyPoint kp)
            {
                this.kp = kp;
            }

            public void AddReport(string report)
            {
                strReportList.Add(report);
            }

            public List<String> StrReportList
            {
                get
                {
                    return this.strReportList;
                }
            }

            public CKeyPoint Kp
            {
                get
                {
                    return kp;
                }
            }
        }
    }
}
