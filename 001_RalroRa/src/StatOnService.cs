/*
 * Shows service-status statistics for one team in four categories. The query button fetches
 * per-category counts into hashResult, and refreshStat draws them as a pie chart and as count and
 * percent labels. Checking a category radio button then fetches a paged list of that category's
 * vehicles into a virtual list view, which reads rows from jsonInfoResult. The order matters: a
 * team must be queried first, because requestData refuses a category whose count in hashResult is
 * missing or zero. Changing the team resets all state to an equal four-slice placeholder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace RalroRa
{
    public partial class StatOnService : UserControl
    {
        //在服状态
        public int curType = 0;

        //当前页
        public int curPage = 0;

        private string selectListTitle = "";
        private DateTime dtNow = DateTime.Now;

        public JsonNumResult jsonNumResult = new JsonNumResult();
        public JsonInfoResult jsonInfoResult = new JsonInfoResult();
        /// <summary>
        /// Maps category key strings "1" to "4" to count strings; it is rebuilt from jsonNumResult
        /// by refreshStat and cleared on team change.
        /// </summary>
        public System.Collections.Hashtable hashResult = new System.Collections.Hashtable();

        /// <summary>
        /// The page asked for in the next detail request; it becomes curPage only when that
        /// response brings rows, so a failed or empty page leaves curPage unchanged.
        /// </summary>
        public int nextActionPage = 1;//请示的页号
        /// <summary>
        /// Page size: it is the count sent to the server and the divisor for page numbers and
        /// serial numbers.
        /// </summary>
        public int maxNum = 100;

        private List<Team> teamList = new List<Team>();

        /// <summary>
        /// Displacements and Colors are indexed by category position in parallel with Texts and
        /// ToolTips; RefreshChart reads index i of each for value i.
        /// </summary>
        private float[] Displacements = new float[] { 0.2f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f };
        private Color[] Colors = new Color[]{
            Color.FromArgb(122,Color.Chartreuse),
            Color.FromArgb(122,Color.Yellow),
            Color.FromArgb(122,Color.DeepSkyBlue),
			Color.FromArgb(122, Color.Pink ),
			Color.FromArgb(122, Color.Firebrick ),
			Color.FromArgb(122, Color.Maroon )};

        private string[] Texts = new string[]{
            FormStartup.lc.GetStringRes("str_tip_ser_1"),
            FormStartup.lc.GetStringRes("str_tip_ser_2"),
            FormStartup.lc.GetStringRes("str_tip_ser_3"),
            FormStartup.lc.GetStringRes("str_tip_ser_4"),
        };

        private string[] ToolTips = new string[]{
            FormStartup.lc.GetStringRes("str_tip_ser_1")+":",
            FormStartup.lc.GetStringRes("str_tip_ser_2")+":",
            FormStartup.lc.GetStringRes("str_tip_ser_3")+":",
            FormStartup.lc.GetStringRes("str_tip_ser_4")+":",
        };

        public StatOnService()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this);

            //初始化listView的高度
            Pub.InitListViewHeight(listView1);

            // Draws four equal slices (25% each) as a placeholder before any query has run.
            RefreshChart(new decimal[] { 1, 1, 1, 1 });

            // The combo starts on the first team of the user's list, if there is one.
            if (FormMain.user.TeamList.Count > 0 && FormMain.user.TeamList[0] != null)
            {
                RefreshTeamCombo(FormMain.user.TeamList[0]);
            }
        }

        public void RefreshControl(Team team)
        {
            RefreshTeamCombo(team);

            // List.IndexOf matches by Equals, so the team must be one of the entries copied from
            // FormMain.user.TeamList; a -1 result leaves the combo with no selection.
            int index = teamList.IndexOf(team);
            this.cobTeam.SelectedIndex = index;
        }

        private void RefreshTeamCombo(Team team)
        {
            try
            {
                // Combo index i must stay equal to teamList[i], since btnQuery_Click, requestData
                // and cobTeam_DropDown look teams up by SelectedIndex.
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
                        // Selection is matched by TeamID rather than by reference. Setting it
                        // fires cobTeam_SelectedIndexChanged whenever that handler is attached,
                        // which resets the statistics.
                        cobTeam.SelectedIndex = i;
                    }
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
            }
        }

        private void RefreshChart(decimal[] value)
        {
            // The chart control is created once and docked into panel4; later calls only replace
            // its data.
            if (pieChart == null)
            {
                this.pieChart = new System.Drawing.PieChart.PieChartControl();
                this.pieChart.Dock = System.Windows.Forms.DockStyle.Fill;

                panel4.Controls.Add(this.pieChart);
            }

            List<decimal> values = new List<decimal>();
            List<float> displace = new List<float>();
            List<Color> colors = new List<Color>();
            List<String> labels = new List<String>();
            List<String> tooltips = new List<String>();

            // The total includes zero entries, but zero slices are skipped below. For {30, 0, 10,
            // 60} the total is 100 and three slices are drawn, with tooltips showing 30.00%,
            // 10.00% and 60.00%. The colours and labels keep their original indexes 0, 2 and 3.
            int total = 0;
            foreach (decimal v in value) total += (int)v;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] != 0)
                {
                    values.Add(value[i]);
                    displace.Add(Displacements[i]);
                    colors.Add(Colors[i]);
                    labels.Add(Texts[i]);
                    string percantage = string.Format("{0:0.00%}", (int)value[i] * 1.0 / total);
                    tooltips.Add(ToolTips[i] + value[i].ToString() + "," + FormStartup.lc.GetStringRes("str_tip_tongji_31") + ":" + percantage);
                }
            }

            this.pieChart.Values = values.ToArray();
            this.pieChart.SliceRelativeDisplacements = displace.ToArray();
            this.pieChart.Colors = colors.ToArray();
            this.pieChart.Texts = labels.ToArray();
            this.pieChart.ToolTips = tooltips.ToArray();
            this.pieChart.LeftMargin = 10.0F;
            this.pieChart.RightMargin = 10.0F;
            this.pieChart.TopMargin = 10.0F;
            this.pieChart.BottomMargin = 10.0F;
            this.pieChart.FitChart = true;
            this.pieChart.SliceRelativeHeight = 0.15F;
            this.pieChart.InitialAngle = -30F;
            this.pieChart.EdgeLineWidth = 1F; ;
            this.pieChart.EdgeColorType = System.Drawing.PieChart.EdgeColorType.LighterThanSurface;
            this.pieChart.ShadowStyle = System.Drawing.PieChart.ShadowStyle.UniformShadow;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                int teamId = 0;
                // With no selection, or a team whose carAllNum is 0, the request is never sent.
                Team team = cobTeam.SelectedIndex < 0 ? null : teamList[cobTeam.SelectedIndex];
                if (team == null || team.carAllNum == 0)
                {
                    System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                    cobTeam.Focus();
                    return;
                }
                teamId = team.TeamID;

                FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
                btnQuery.Enabled = false;
                // Unchecking the radio buttons detaches the list from the previous category. Their
                // CheckedChanged events return early because the sender is no longer checked, so
                // no detail request starts.
                radioButton1.Checked = false;
                radioButton2.Checked = false;
                radioButton3.Checked = false;
                radioButton4.Checked = false;

                HttpRequest.AsyncHttpWebRequest(new HttpRequest.AsyncHttpParam()
                {
                    method = "GET",
                    url = Config.WebRoot + "/statistic!getStateStat.action?teamId=" + teamId.ToString(),
                    control = this,
                    onGetResult = new HttpRequest.OnGetResult(this.onQueryResult)
                });
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                FormMain.m_mainform.m_statisticView.formWait.hideInfo();
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                btnQuery.Enabled = true;
            }
        }

        private void onQueryResult(object obj, string result)
        {
            // Runs for every outcome, so the wait box is hidden and the query button is re-enabled
            // even on failure.
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;
            dtNow = DateTime.Now;

            // A null result is treated as a request failure. An empty string is treated as a lost
            // login and routed to handleNoLoginException.
            if (result == null)
            {
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
            else if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
            }
            else
            {
                //处理返回数据
                try
                {
                    // Only a parse exception returns before refreshStat. After a null or empty
                    // result, the chart is redrawn from the jsonNumResult already held.
                    jsonNumResult = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonNumResult>(result);

                    if (jsonNumResult == null || jsonNumResult.data.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                    }
                }
                catch (Exception ex)
                {
                    FormMain.logger.AddErr(ex);
                    System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
                    return;
                }
            }
            refreshStat();
        }

        //刷新表格
        public void refreshStat()
        {
            // If deserialization gave null, the hash is not cleared and keeps its previous counts.
            // Hashtable.Add throws if the data repeats a key.
            if (jsonNumResult != null)
            {
                this.hashResult.Clear();
                for (int i = 0; i < jsonNumResult.data.Count; i++)
                {
                    KeyValue kv = jsonNumResult.data[i];
                    hashResult.Add(kv.key, kv.value);
                }
            }
            // Keys "1" to "4" match curType and radio buttons 1 to 4, and each holds a numeric
            // string or is missing, which counts as zero.
            decimal[] value = new decimal[] { 
                Convert.ToDecimal(hashResult["1"] as string),
                Convert.ToDecimal(hashResult["2"] as string),
                Convert.ToDecimal(hashResult["3"] as string),
                Convert.ToDecimal(hashResult["4"] as string) };
            RefreshChart(value);
            RefreshLabel(value);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export file name starts with the current category title, which is empty when no
            // category is selected.
            Pub.ExportListViewEx(this.listView1, selectListTitle + FormStartup.lc.GetStringRes("str_xls_re"));
        }

        private void RefreshLabel(decimal[] values)
        {
            this.cnt1.Text = values[0].ToString();
            this.cnt2.Text = values[1].ToString();
            this.cnt3.Text = values[2].ToString();
            this.cnt4.Text = values[3].ToString();

            decimal sum = 0;
            foreach (decimal v in values) sum += v;

            // The "00.00%" pattern keeps two integer digits, so 0.05 shows as "05.00%" and 0.25 as
            // "25.00%". The placeholder {1,1,1,1} therefore gives four "25.00%" labels.
            this.rate1.Text = string.Format("{0:00.00%}", (double)values[0] / (double)sum);
            this.rate2.Text = string.Format("{0:00.00%}", (double)values[1] / (double)sum);
            this.rate3.Text = string.Format("{0:00.00%}", (double)values[2] / (double)sum);
            this.rate4.Text = string.Format("{0:00.00%}", (double)values[3] / (double)sum);
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio change raises this event twice, once for the button that lost its check
            // and once for the one that gained it; only the checked one goes on.
            if (!((RadioButton)sender).Checked) return;
            jsonInfoResult = new JsonInfoResult();
            // The old rows are dropped and paging restarts at page 1 before the new category is
            // requested.
            curPage = 0;
            nextActionPage = 1;
            RefreshList();

            if (radioButton1.Checked)
            {
                curType = 1;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_ser_1");
            }
            else if (radioButton2.Checked)
            {
                curType = 2;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_ser_2");
            }
            else if (radioButton3.Checked)
            {
                curType = 3;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_ser_3");
            }
            else if (radioButton4.Checked)
            {
                curType = 4;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_ser_4");
            }
            else
            {
                curType = 0;
                selectListTitle = "";
            }

            requestData(curType);
        }

        //请求数据 按分类
        private void requestData(int type)
        {
            int teamId = 0;
            // teamId stays 0 without a selection, but that case is stopped by the check below.
            if (cobTeam.SelectedIndex >= 0) teamId = teamList[cobTeam.SelectedIndex].TeamID;


            decimal value = 0;
            if (hashResult[type.ToString()] != null)
            {
                value = decimal.Parse(hashResult[type.ToString()] as string);
            }

            // The category's count from the last statistics query gates the request, so choosing a
            // category before any query shows the str_tip_tongji_5 prompt instead.
            if (value == 0 || cobTeam.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                cobTeam.Focus();
                return;
            }

            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");

            HttpRequest.AsyncHttpParam param = new HttpRequest.AsyncHttpParam();
            param.method = "GET";
            //我每页显示 的入口
            param.url = Config.WebRoot + "/statistic!getStateInfo.action?type=" + type.ToString()
                  + "&teamId=" + teamId.ToString() + "&start=" + ((nextActionPage - 1) * maxNum + 1).ToString()
                  + "&count=" + maxNum.ToString();
            
            param.control = this;
            param.onGetResult = new HttpRequest.OnGetResult(this.onQueryResultByDetail);
            HttpRequest.AsyncHttpWebRequest(param);
        }

        /// <summary>
        /// 响应按照服务 查询结果
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="result"></param>
        private void onQueryResultByDetail(object obj, string result)
        {
            // Unlike onQueryResult, this keeps the current rows on failure, so the previously
            // shown page stays visible.
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            dtNow = DateTime.Now;

            if (result == null)
            {
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                return;
            }
            if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                return;
            }

            //处理返回数据
            try
            {
                JsonInfoResult jsonInfoResult2 = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonInfoResult>(result);
                if (jsonInfoResult2 == null || jsonInfoResult2.data.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                }
                else
                {
                    //加入这一句是为了使列表在滚动的时候不会出前面几项没有的问题
                    listView1.BeginUpdate();
                    // Zeroing the size first makes the list throw away cached items before it is
                    // resized for the new page.
                    listView1.VirtualListSize = 0;
                    listView1.EndUpdate();

                    this.jsonInfoResult = jsonInfoResult2;
                    // The requested page is committed only here, after the response has rows.
                    this.curPage = this.nextActionPage;
                    RefreshList();
                }
            }

            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                System.Windows.Forms.MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
                return;
            }
        }

        //刷新List数据
        public void RefreshList()
        {
            this.listView1.BeginUpdate();
            if (jsonInfoResult != null)
            {
                // Setting VirtualListSize makes the list call listView1_RetrieveVirtualItem for
                // each visible index.
                listView1.VirtualListSize = jsonInfoResult.data.Count;
            }
            else
            {
                listView1.VirtualListSize = 0;
            }
            this.listView1.EndUpdate();

            //设置按钮状态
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
            // The previous-page button is off on page 0 or 1, so btnLastPage_Click never requests
            // a page below 1. The next-page button depends only on whether the current page has
            // rows.
            if (curPage <= 1)
            {
                btnLastPage.Enabled = false;
            }
            else
            {
                btnLastPage.Enabled = true;
            }

            //设置当前页
            int total_page = 0;
            if (hashResult[curType.ToString()] != null)
            {
                // Rounds up: a count of 250 with maxNum 100 gives (250 + 99) / 100 = 3 pages.
                total_page = (int.Parse(hashResult[curType.ToString()] as string) + maxNum - 1) / maxNum;//总页数
            }
            this.label_curPage.Text = curPage.ToString() + "/" + total_page.ToString();
        }

        /// <summary>
        /// 更新列表内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // Indexes are relative to the current page, because jsonInfoResult holds only the
                // rows of the last page fetched.
                StandardItem item = jsonInfoResult.data[e.ItemIndex];

                // The item's own text is the zero-width colNull column; the sub-items that follow
                // fill colID through colStatus in their column order.
                ListViewItem lvItem = new ListViewItem();
                // Serial numbers continue across pages: on curPage 2 with maxNum 100, the row at
                // index 0 is numbered 101.
                lvItem.SubItems.Add(((curPage - 1) * maxNum + e.ItemIndex + 1).ToString());
                lvItem.SubItems.Add(item.carNO);
                lvItem.SubItems.Add(item.machineNO);
                lvItem.SubItems.Add(item.simNO);
                lvItem.SubItems.Add(item.driverTel);
                lvItem.SubItems.Add(item.teamName);
                // Every row of a page has the same status text: the title of the category
                // selected.
                lvItem.SubItems.Add(selectListTitle);

                lvItem.Tag = item;
                e.Item = lvItem;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /// <summary>
        /// 点击、定位到该点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            if (item == null) return;

            StandardItem sItem = item.Tag as StandardItem;
            // The StandardItem stored in Tag by listView1_RetrieveVirtualItem provides the carId
            // sent with MSG_SHOWCAR to the main form.
            FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, sItem.carId, null);
        }

        private class OnServiceItem
        {
            public Car car;
            public string state;

            public OnServiceItem(Car car, string state)
            {
                this.car = car;
                this.state = state;
            }
        }

        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            // Opening the drop-down reloads teams from the user's list so that new teams appear.
            // The selection is kept by TeamID.
            if (cobTeam.SelectedIndex != -1)
            {
                // The handler is detached while the combo is rebuilt, so that reselecting the same
                // team does not reset the statistics.
                this.cobTeam.SelectedIndexChanged -= new System.EventHandler(this.cobTeam_SelectedIndexChanged);
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
                this.cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            }
        }

        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every counter, page and category is reset, and the chart and labels return to the
            // four-slice placeholder until the team is queried again.
            jsonNumResult = new JsonNumResult();
            jsonInfoResult = new JsonInfoResult();
            hashResult.Clear();
            curPage = 0;
            nextActionPage = 1;
            curType = 0;
            RefreshList();
            // These unchecks happen after curType is set to 0; their events return early because
            // the sender is not checked.
            radioButton1.Checked = false;
            radioButton2.Checked = false;
            radioButton3.Checked = false;
            radioButton4.Checked = false;
            decimal[] dv = new decimal[] { 1, 1, 1, 1 };
            RefreshChart(dv);
            RefreshLabel(dv);
        }

        //下一页
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // The new page is requested for the current category; curPage changes only if that
            // page returns rows.
            nextActionPage = curPage + 1;//下一页
            requestData(curType);
        }

        //上一页
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            nextActionPage = curPage - 1;//上一页
            requestData(curType);
        }
    }
}
