/*
 * Queries the server for vehicles that have been offline since a cutoff time, pages the results
 * 100 rows at a time and shows them in a virtual list. The query and paging buttons set
 * nextActionPage, requestData builds the cutoff and sends an asynchronous GET, and onQueryResult
 * deserializes the reply into jsonInfoResult, commits curPage and calls RefreshList. RefreshList
 * sets the virtual list size, and listView1_RetrieveVirtualItem builds each row on demand from
 * jsonInfoResult. A change to any filter input discards the shown results and resets paging.
 * teamList is kept in the same order as the team combo, so a combo index maps straight to a Team.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
namespace RalroRa
{
    public partial class QueryOffline : UserControl
    {
        /// <summary>
        /// Setting cobUnit to index 0 selects days and raises its TextChanged handler, which resets
        /// the empty result list. The first team in the user's list is preselected when one exists.
        /// </summary>
        public QueryOffline()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);

            Pub.InitListViewHeight(listView1);
          
            cobUnit.SelectedIndex = 0;

            if (FormMain.user.TeamList.Count > 0 && FormMain.user.TeamList[0] != null)
            {
                RefreshTeamCombo(FormMain.user.TeamList[0]);
            }
        }

        public void RefreshControl(Team team)
        {
            RefreshTeamCombo(team);
            // If IndexOf finds no match it returns -1, which leaves the combo with no selection.
            int index = teamList.IndexOf(team);
            cobTeam.SelectedIndex = index;
        }
        private void RefreshTeamCombo(Team team)
        {
            try
            {
                // Rebuilds teamList as a sorted copy of the user's teams and refills the combo in
                // that same order, so item i in the combo is teamList[i]. The entry whose TeamID
                // matches the given team is selected. Exceptions are logged and not rethrown, so
                // the combo can be left partly filled.
                teamList.Clear();
                teamList.AddRange(FormMain.user.TeamList);
                teamList.Sort(new Team.TeamCompare());
                cobTeam.Items.Clear();
                for (int i = 0; i < teamList.Count; i++)
                {
                    Team tm = teamList[i];
                    cobTeam.Items.Add(tm.TeamName);
                    if (tm.TeamID == team.TeamID)
                    {
                        cobTeam.SelectedIndex = i;
                    }
                }
            }
            catch(Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// Rows of the page currently shown; the filter handlers replace it with an empty instance
        /// to clear the list.
        /// </summary>
        public JsonInfoResult jsonInfoResult = new JsonInfoResult();

        // 刷新列表
        public void RefreshList()
        {
            listView1.BeginUpdate();
            if (jsonInfoResult != null)
            {
                listView1.VirtualListSize = jsonInfoResult.data.Count;
            }
            else
            {
                listView1.VirtualListSize = 0;
            }
            listView1.EndUpdate();

            // Both paging buttons are enabled when the page has rows, and previous is then
            // disabled again on page 1 or below. Next stays enabled on any non-empty page; a
            // request past the last row returns no data, shows a message and leaves curPage
            // unchanged.
            if (jsonInfoResult.data.Count == 0)
            {
                btnLastPage.Enabled = false;
                btnNextPage.Enabled = false;
            }
            else
            {
                btnLastPage.Enabled = true;
                btnNextPage.Enabled = true;
            }
            if (curPage <= 1)
            {
                btnLastPage.Enabled = false;
            }
            else
            {
                btnLastPage.Enabled = true;
            }
            label_curPage.Text = curPage.ToString();
        }

        private void textBoxSoftVersion_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ImeManager.ChangeIme(((Control)sender).Handle);
        }

        /// <summary>
        /// nextActionPage is the page being requested, curPage is the page last shown (0 means
        /// none) and maxNum is the page size. Page 3 asks for rows starting at (3 - 1) * 100 + 1 =
        /// 201.
        /// </summary>
        public int nextActionPage = 1;
        public int curPage;
        public int maxNum = 100;

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A new query always starts from page 1.
            curPage = 0;
            nextActionPage = 1;
            requestData();
        }

        /// <summary>
        /// Time of the last server response; every row's offline duration is measured against this
        /// single instant.
        /// </summary>
        DateTime dtNow = DateTime.Now;

        public void requestData()
        {
            try
            {
                DateTime dt = DateTime.Now;
                if (radioTime.Checked)
                {
                    dt = dtPickEndTime.Value;
                }
                else
                {
                    // With 30 and unit index 1 the cutoff is now minus 30 hours, with index 2 now
                    // minus 30 minutes; index 0 or any other index falls back to days.
                    int duration = (int)numDuration.Value;
                    if (cobUnit.SelectedIndex == 1)
                    {
                        dt = DateTime.Now.AddHours(-duration);
                    }
                    else if (cobUnit.SelectedIndex == 2)
                    {
                        dt = DateTime.Now.AddMinutes(-duration);
                    }
                    else
                    {
                        dt = DateTime.Now.AddDays(-duration);
                    }
                }

                int teamId = 0;
                Team team = cobTeam.SelectedIndex < 0 ? null : teamList[cobTeam.SelectedIndex];
                // No selected team, or a team with carAllNum of 0, shows a prompt and returns
                // before the wait dialog opens or the button is disabled.
                if (team == null || team.carAllNum == 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                    cobTeam.Focus();
                    return;
                }
                teamId = team.TeamID;
                FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");

                // Stays disabled until onQueryResult, or the catch block below, enables it again.
                btnQuery.Enabled = false;
                HttpRequest.AsyncHttpParam param = new HttpRequest.AsyncHttpParam();
                param.method = "GET";
                // type carries the cutoff converted by Pub.DateTime2Int, start is the 1-based row
                // offset of the requested page, and calSleep is the bool text "True" or "False".
                param.url = Config.WebRoot + "/statistic!getOffline.action"
                        + "?type=" + Pub.DateTime2Int(dt).ToString() + "&teamId=" + teamId.ToString()
                        + "&start=" + ((nextActionPage - 1) * maxNum + 1).ToString() + "&count=" + maxNum.ToString()
                        + "&calSleep=" + checkBoxCalSleep.Checked.ToString();

                param.control = this;
                param.onGetResult = onQueryResult;
                HttpRequest.AsyncHttpWebRequest(param);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                FormMain.m_mainform.m_statisticView.formWait.hideInfo();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                btnQuery.Enabled = true;
            }
        }

        private void onQueryResult(Object obj, String result)
        {
            // A null result is taken as a failed request; an empty string is handled as a lost
            // login before the message is shown.
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;
            // Updated on every response, so durations are recomputed against the time the reply
            // arrived.
            dtNow = DateTime.Now;
            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
            else
            {
                if (result.Length == 0)
                {
                    WebServerThread.handleNoLoginException();
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                }
                else
                {
                    try
                    {
                        JsonInfoResult jsonResult = JsonConvert.DeserializeObject<JsonInfoResult>(result);
                        // An empty page keeps the previous data and curPage, so the list and page
                        // label stay as they were.
                        if (jsonResult == null || jsonResult.data.Count == 0)
                        {
                            MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                        }
                        else
                        {
                            listView1.BeginUpdate();
                            // Shrinking the virtual size to 0 first means no row of the previous
                            // page is requested while jsonInfoResult is swapped.
                            listView1.VirtualListSize = 0;
                            listView1.EndUpdate();

                            jsonInfoResult = jsonResult;
                            // curPage is committed only after a successful, non-empty page.
                            curPage = nextActionPage;
                            RefreshList();
                        }
                    }
                    catch (Exception ex)
                    {
                        FormMain.logger.AddErr(ex);
                        MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
                    }
                }
            }
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            Pub.ExportListViewEx(listView1, FormStartup.lc.GetStringRes("str_xls_offline_t"));
        }

        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // 产生虚拟ListView的每一行数据   
                StandardItem f = jsonInfoResult.data[e.ItemIndex];
                // The item's own text stays empty and lands in colNULL, which has width 0; the sub
                // items follow in column order. The row number is global across pages, so item 0
                // on page 2 is (2 - 1) * 100 + 0 + 1 = 101.
                ListViewItem lvi = new ListViewItem();

                // iSec is converted with Pub.Int2DateTime, and the duration column is the gap from
                // that time to dtNow.
                DateTime iTime = Pub.Int2DateTime(f.iSec);

                lvi.SubItems.Add(((curPage - 1) * maxNum + e.ItemIndex + 1).ToString());
                lvi.SubItems.Add(f.carNO);              //终端编号
                lvi.SubItems.Add(f.machineNO);          //设备号
                lvi.SubItems.Add(f.simNO);              //SIM卡号
                lvi.SubItems.Add(f.driverTel);          //车主号码

                lvi.SubItems.Add(f.teamName);
                lvi.SubItems.Add(iTime.ToString("yyyy-MM-dd HH:mm:ss"));
                lvi.SubItems.Add(Pub.getDiffString(iTime, dtNow));

                lvi.Tag = f;
                e.Item = lvi;//将ListViewItem添加到Listview中 
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse press on any row sends MSG_SHOWCAR with the carId of the StandardItem
                // stored in the row's Tag.
                ListViewItem item = listView1.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    StandardItem carInfo = item.Tag as StandardItem;
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, carInfo.carId, null);
                }
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        private void radioDuration_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons use this handler; only the inputs of the chosen mode stay
            // enabled, and the shown results are cleared.
            if (radioTime.Checked)
            {
                dtPickEndTime.Enabled = true;
                numDuration.Enabled = false;
                cobUnit.Enabled = false;
            }
            else
            {
                dtPickEndTime.Enabled = false;
                numDuration.Enabled = true;
                cobUnit.Enabled = true;
            }
            jsonInfoResult = new JsonInfoResult();
            curPage = 0;
            nextActionPage = 1;
            RefreshList();
        }
        //车队下拉框单击刷新下拉列表
        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            // Refills the combo from the current team list while keeping the selected team. The
            // SelectedIndexChanged handler is detached meanwhile, so the rebuild does not clear
            // the shown results.
            if (cobTeam.SelectedIndex != -1)
            {
                cobTeam.SelectedIndexChanged -= new EventHandler(cobTeam_SelectedIndexChanged);
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
                cobTeam.SelectedIndexChanged += new EventHandler(cobTeam_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Any change to a filter input discards the shown page, because it no longer matches the
        /// inputs.
        /// </summary>
        private void numDuration_ValueChanged(object sender, EventArgs e)
        {
            jsonInfoResult = new JsonInfoResult();
            curPage = 0;
            nextActionPage = 1;
            RefreshList();
        }
        private void cobUnit_TextChanged(object sender, EventArgs e)
        {
            jsonInfoResult = new JsonInfoResult();
            curPage = 0;
            nextActionPage = 1;
            RefreshList();
        }
        private void dtPickEndTime_ValueChanged(object sender, EventArgs e)
        {
            jsonInfoResult = new JsonInfoResult();
            curPage = 0;
            nextActionPage = 1;
            RefreshList();
        }
        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            jsonInfoResult = new JsonInfoResult();
            curPage = 0;
            nextActionPage = 1;
            RefreshList();
        }

        private void buttonNextPage_Click(object sender, EventArgs e)
        {
            // Steps forward from the page last shown; curPage itself changes only when the reply
            // has rows.
            nextActionPage = curPage + 1;
            requestData();
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            // Steps back from the page last shown; RefreshList disables this button at page 1, so
            // the request starts at row 1 or later.
            nextActionPage = curPage - 1;
            requestData();
        }

        /// <summary>
        /// Sorted copy of the user's teams, kept parallel to the items of cobTeam.
        /// </summary>
        private System.Collections.Generic.List<Team> teamList = new System.Collections.Generic.List<Team>();

    }
}
