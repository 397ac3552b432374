/*
 * Shows how a team's vehicles split across six status categories, as a pie chart beside count and
 * percentage labels, and lists the vehicles of one chosen category in a paged virtual list.
 * Picking a team and pressing query sends an async request for the counts; onQueryResult
 * deserializes them, and refreshStat copies them into hashResult and redraws the chart and labels.
 * Checking a category radio button sets curType and calls requestData, which asks for one page of
 * vehicles; onQueryResultByDetail stores that page in jsonInfoResult, and RefreshList sizes the
 * virtual list so rows are built on demand. hashResult is shared state: requestData reads it to
 * refuse empty categories and RefreshList reads it to count pages, so counts must be loaded before
 * any detail request. Changing the team clears all of this state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.PieChart;

namespace RalroRa
{
    public class StatOnline : UserControl
    {

        public JsonNumResult jsonNumResult = new JsonNumResult();
        public JsonInfoResult jsonInfoResult = new JsonInfoResult();
        /// <summary>
        /// Maps a category key string "1".."6" to its vehicle count as a string. refreshStat
        /// rebuilds it after each summary query, and cobTeam_SelectedIndexChanged empties it.
        /// </summary>
        public System.Collections.Hashtable hashResult = new System.Collections.Hashtable();
        /// <summary>
        /// Page asked for by the pending detail request, 1-based; it becomes curPage only when a
        /// non-empty page arrives.
        /// </summary>
        public int nextActionPage = 1;
        /// <summary>
        /// Selected category, 1 to 6 matching radioButton1..6, or 0 when none is checked.
        /// </summary>
        public int curType = 0;
        /// <summary>
        /// Rows per detail page; used both for the request's start and count and for the row
        /// numbers shown.
        /// </summary>
        public int maxNum = 100;
        /// <summary>
        /// Page currently shown, 0 before any detail data. A failed or empty response leaves it
        /// unchanged, so the next or previous button still steps from the page on screen.
        /// </summary>
        public int curPage = 0;
        string selectListTitle = "";
        /// <summary>
        /// Time of the last server response; every row's elapsed time is measured against it, so
        /// all rows share one reference.
        /// </summary>
        System.DateTime dtNow = System.DateTime.Now;

        private List<Team> teamList = new List<Team>();

        /// <summary>
        /// Category settings indexed by category minus one: Displacements, Colors, Texts and
        /// ToolTips stay aligned with the six values passed to RefreshChart. The first slice sits
        /// out further (0.2) than the rest (0.05).
        /// </summary>
        private float[] Displacements = new float[] { 0.2f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f };
        private Color[] Colors = new Color[] { Color.FromArgb(122, Color.Chartreuse), Color.FromArgb(122, Color.Yellow), Color.FromArgb(122, Color.DeepSkyBlue), Color.FromArgb(122, Color.Pink), Color.FromArgb(122, Color.Firebrick), Color.FromArgb(122, Color.Maroon) };
        private string[] Texts = new string[] { FormStartup.lc.GetStringRes("str_tip_online_1"),FormStartup.lc.GetStringRes("str_tip_online_2"),FormStartup.lc.GetStringRes("str_tip_online_3"),
                                                FormStartup.lc.GetStringRes("str_tip_online_4"),FormStartup.lc.GetStringRes("str_tip_online_5"),FormStartup.lc.GetStringRes("str_tip_online_6")
                                               };
        /// <summary>
        /// Each tooltip prefix ends in ":" so RefreshChart can append the count directly.
        /// </summary>
        private string[] ToolTips = new string[] { FormStartup.lc.GetStringRes("str_tip_online_7") + ":", FormStartup.lc.GetStringRes("str_tip_online_8") + ":", FormStartup.lc.GetStringRes("str_tip_online_9") + ":",
                                                    FormStartup.lc.GetStringRes("str_tip_online_10") + ":", FormStartup.lc.GetStringRes("str_tip_online_11") + ":",
                                                    FormStartup.lc.GetStringRes("str_tip_online_12") + ":"};

        private PieChartControl pieChart;

        private System.ComponentModel.IContainer components = null;
        private ImageList imageList1;
        private Panel panel1;
        private GroupBox groupBox2;
        private Panel panel2;
        private Panel panel4;
        private Panel panel3;
        private Label cnt4;
        private Label rate4;
        private Label cnt5;
        private Label rate5;
        private Label cnt6;
        private Label rate6;
        private Label cnt3;
        private Label rate3;
        private Label cnt2;
        private Label rate2;
        private Label cnt1;
        private Label rate1;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private ComboBox cobTeam;
        private Label label31;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private ColumnHeader colNull;
        private ColumnHeader colMNO;
        private ColumnHeader colTeam;
        private ColumnHeader colDuration;
        private Label label8;
        private Label label7;
        private ColumnHeader colStatus;
        private ColumnHeader colLastTime;
        private ColumnHeader colID;
        private Label label_curPage;
        private DevComponents.DotNetBar.ButtonX btnNextPage;
        private DevComponents.DotNetBar.ButtonX btnLastPage;
        private ColumnHeader colMachine;
        private ColumnHeader colSim;
        private ColumnHeader colDriverTel;

        /// <summary>
        /// Draws six equal placeholder slices before any query, then fills the team combo with the
        /// user's first team selected if there is one.
        /// </summary>
        public StatOnline()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this);
            Pub.InitListViewHeight(listView1);
            RefreshChart(new decimal[] { 1, 1, 1, 1, 1, 1 });

            if (FormMain.user.TeamList.Count > 0)
            {
                if (FormMain.user.TeamList[0] != null)
                    RefreshTeamCombo(FormMain.user.TeamList[0]);
            }
        }

        /// <summary>
        /// Rebuilds the combo and then selects the given team by its position in the sorted
        /// teamList. Changing the index this way runs cobTeam_SelectedIndexChanged and resets the
        /// shown statistics.
        /// </summary>
        public void RefreshControl(Team team)
        {
            RefreshTeamCombo(team);
            int i = teamList.IndexOf(team);
            cobTeam.SelectedIndex = i;
        }

        /// <summary>
        /// Rebuilds teamList from the user's teams, sorted by Team.TeamCompare, and loads the combo
        /// in the same order. The query, request and drop-down handlers depend on this, since they
        /// read teamList[cobTeam.SelectedIndex]. The team is matched by TeamID, not by reference.
        /// Any exception is only logged.
        /// </summary>
        private void RefreshTeamCombo(Team team)
        {
            try
            {
                teamList.Clear();
                teamList.AddRange(FormMain.user.TeamList);
                teamList.Sort(new Team.TeamCompare());

                // Clearing the items resets SelectedIndex to -1, which raises SelectedIndexChanged
                // unless the caller has detached it.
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

        /// <summary>
        /// Creates the pie chart on first use, then rebuilds its arrays on every call. Categories
        /// with a value of 0 are left out, and the index i keeps each kept value paired with its
        /// own color, text and tooltip.
        /// </summary>
        private void RefreshChart(decimal[] value)
        {
            if (pieChart == null)
            {
                pieChart = new PieChartControl();
                pieChart.Dock = DockStyle.Fill;
                panel4.Controls.Add(pieChart);
            }

            List<decimal> v_value = new List<decimal>();
            List<float> v_displacements = new List<float>();
            List<Color> v_colors = new List<Color>();
            List<string> v_text = new List<string>();
            List<string> v_ToolTips = new List<string>();
            int total = 0;

            // The total sums values truncated to int, matching the int casts in the percentage
            // below.
            foreach (decimal d in value)
                total += (int)d;

            for (int i = 0; i < value.Length; i++)
                if (value[i] != 0)
                {
                    v_value.Add(value[i]);
                    v_displacements.Add(Displacements[i]);
                    v_colors.Add(Colors[i]);
                    v_text.Add(Texts[i]);

                    // For example, a value of 3 out of a total of 12 gives "25.00%".
                    string str_p = string.Format("{0:0.00%}", ((int)value[i]) * 1.0 / total);
                    v_ToolTips.Add(ToolTips[i] + value[i].ToString() + "," + FormStartup.lc.GetStringRes("str_tip_tongji_31") + ":" + str_p);
                }

            pieChart.Values = v_value.ToArray();
            pieChart.SliceRelativeDisplacements = v_displacements.ToArray();
            pieChart.Colors = v_colors.ToArray();
            pieChart.Texts = v_text.ToArray();
            pieChart.ToolTips = v_ToolTips.ToArray();
            pieChart.LeftMargin = 10.0f;
            pieChart.RightMargin = 10.0f;
            pieChart.TopMargin = 10.0f;
            pieChart.BottomMargin = 10.0f;
            pieChart.FitChart = true;
            pieChart.SliceRelativeHeight = 0.15f;
            pieChart.InitialAngle = -30.0f;
            pieChart.EdgeLineWidth = 1.0f;
            pieChart.EdgeColorType = EdgeColorType.LighterThanSurface;
            pieChart.ShadowStyle = ShadowStyle.UniformShadow;
        }

        /// <summary>
        /// Checks that the selected team has vehicles, then requests the six category counts for
        /// it. The query button stays disabled until onQueryResult runs, which prevents overlapping
        /// summary requests. If setup throws, the wait dialog and the button are restored here.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                int teamId = 0;
                Team t = teamList[cobTeam.SelectedIndex];
                teamId = t.TeamID;
                if (t.carAllNum == 0 || cobTeam.SelectedIndex < 0)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                    cobTeam.Focus();
                    return;
                }
                FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");

                btnQuery.Enabled = false;
                
                // Unchecking the radios raises radioButton_CheckedChanged, which returns at once
                // for an unchecked button, so no detail request is sent.
                radioButton1.Checked = false;
                radioButton2.Checked = false;
                radioButton3.Checked = false;
                radioButton4.Checked = false;
                radioButton5.Checked = false;
                radioButton6.Checked = false;

                HttpRequest.AsyncHttpParam param = new HttpRequest.AsyncHttpParam();
                param.method = "GET";

                param.url = Config.WebRoot + "/statistic!getOnlineStat.action?teamId=" + teamId.ToString();

                param.control = this;
                param.onGetResult = this.onQueryResult;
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

        /// <summary>
        /// Callback for the summary request. It hides the wait dialog and re-enables the query
        /// button first, so every outcome below leaves the form usable. A null result reports a
        /// request failure. An empty string is treated as a lost login. Otherwise the JSON must
        /// deserialize and hold at least one entry before refreshStat runs.
        /// </summary>
        void onQueryResult(object obj, string result)
        {
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();
            btnQuery.Enabled = true;

            dtNow = System.DateTime.Now;

            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                return;
            }
            else if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                return;
            }
            else
            {
                try
                {
                    jsonNumResult = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonNumResult>(result);

                    if (null == jsonNumResult || jsonNumResult.data.Count == 0)
                    {
                        MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                        return;
                    }
                }
                catch (Exception e)
                {
                    FormMain.logger.AddErr(e);
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
                    return;
                }
            }

            refreshStat();
        }

        /// <summary>
        /// Exports the rows currently in listView1, using the selected category's title for the
        /// export's name.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Pub.ExportListViewEx(listView1, selectListTitle + FormStartup.lc.GetStringRes("str_xls_re"));
        }

        /// <summary>
        /// Rebuilds hashResult from the key/value pairs of jsonNumResult. Hashtable.Add throws on a
        /// repeated key.
        /// </summary>
        public void refreshStat()
        {
            if (null != jsonInfoResult)
            {
                hashResult.Clear();
                for (int i = 0; i < jsonNumResult.data.Count; ++i)
                {
                    KeyValue item = jsonNumResult.data[i];
                    hashResult.Add(item.key, item.value);
                }
            }

            // Position i holds category i+1. Keys "1" to "6" must each be present with a numeric
            // string value, or decimal.Parse throws.
            decimal[] values = {
                decimal.Parse(hashResult["1"] as string),
                decimal.Parse(hashResult["2"] as string),
                decimal.Parse(hashResult["3"] as string),
                decimal.Parse(hashResult["4"] as string),
                decimal.Parse(hashResult["5"] as string),
                decimal.Parse(hashResult["6"] as string)
            };

            RefreshChart(values);
            RefreshLabel(values);
        }

        /// <summary>
        /// Shows each count and its share of the sum in the format "00.00%". For example, 0.05
        /// shows as "05.00%", and the all-ones placeholder shows 1 and "16.67%" for each category.
        /// </summary>
        void RefreshLabel(decimal[] values)
        {
            cnt1.Text = values[0].ToString();
            cnt2.Text = values[1].ToString();
            cnt3.Text = values[2].ToString();
            cnt4.Text = values[3].ToString();
            cnt5.Text = values[4].ToString();
            cnt6.Text = values[5].ToString();

            decimal total = 0;
            foreach (decimal d in values)
                total += d;

            rate1.Text = string.Format("{0:00.00%}", (double)values[0] / (double)total);
            rate2.Text = string.Format("{0:00.00%}", (double)values[1] / (double)total);
            rate3.Text = string.Format("{0:00.00%}", (double)values[2] / (double)total);
            rate4.Text = string.Format("{0:00.00%}", (double)values[3] / (double)total);
            rate5.Text = string.Format("{0:00.00%}", (double)values[4] / (double)total);
            rate6.Text = string.Format("{0:00.00%}", (double)values[5] / (double)total);
        }

        /// <summary>
        /// Runs for the button being unchecked as well as the one being checked, so it returns
        /// early on the unchecked one and sends one request per switch. It clears the previous page
        /// and resets paging to page 1 before asking for the new category.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (false == (sender as RadioButton).Checked)
                return;

            jsonInfoResult = new JsonInfoResult();
            curPage = 0;
            nextActionPage = 1;
            RefreshList();

            if (radioButton1.Checked)
            {
                curType = 1;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_online_1");
            }
            else if (radioButton2.Checked)
            {
                curType = 2;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_online_2");
            }
            else if (radioButton3.Checked)
            {
                curType = 3;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_online_3");
            }
            else if (radioButton4.Checked)
            {
                curType = 4;
                // Categories 4 to 6 take their titles from the same resources as the tooltips,
                // here without the trailing colon.
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_online_10");
            }
            else if (radioButton5.Checked)
            {
                curType = 5;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_online_11");
            }
            else if (radioButton6.Checked)
            {
                curType = 6;
                selectListTitle = FormStartup.lc.GetStringRes("str_tip_online_12");
            }
            else
            {
                curType = 0;
                selectListTitle = "";
            }

            requestData(curType);
        }

        /// <summary>
        /// Refuses the request and points the user to the team combo when no team is selected, or
        /// when hashResult shows zero vehicles or no count for the category. This includes the
        /// state after a team change, before the counts are queried.
        /// </summary>
        void requestData(int type)
        {
            int teamId = 0;
            if (cobTeam.SelectedIndex >= 0)
                teamId = teamList[cobTeam.SelectedIndex].TeamID;
            decimal curValue = 0;
            if (null != hashResult[type.ToString()]) curValue = decimal.Parse(hashResult[type.ToString()] as string);
            if (curValue == 0 || cobTeam.SelectedIndex < 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
                cobTeam.Focus();
                return;
            }

            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");

            HttpRequest.AsyncHttpParam param = new HttpRequest.AsyncHttpParam();
            param.method = "GET";

            // start is 1-based: page 3 with maxNum 100 gives start=201 and count=100.
            param.url = Config.WebRoot + "/statistic!getOnlineInfo.action?type=" + type.ToString() + "&teamId=" + teamId.ToString()
                        + "&start=" + ((nextActionPage - 1) * maxNum + 1).ToString() + "&count=" + maxNum.ToString();
            param.control = this;
            param.onGetResult = this.onQueryResultByDetail;
            HttpRequest.AsyncHttpWebRequest(param);
        }

        /// <summary>
        /// Callback for a detail page, with the same null and empty-string handling as
        /// onQueryResult. Unlike the summary path, it does not touch btnQuery, because requestData
        /// never disables it. Only a non-empty page replaces jsonInfoResult and advances curPage to
        /// nextActionPage.
        /// </summary>
        void onQueryResultByDetail(object obj, string result)
        {
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            dtNow = System.DateTime.Now;

            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
                return;
            }
            else if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                return;
            }
            else
            {
                try
                {
                    JsonInfoResult aa = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonInfoResult>(result);
                    if (null == aa || aa.data.Count == 0)
                    {
                        MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
                        return;
                    }
                    else
                    {
                        // Collapses the list to zero rows before swapping the data, so every row
                        // of the new page is retrieved again, even when the new page has the same
                        // length as the old one.
                        listView1.BeginUpdate();
                        listView1.VirtualListSize = 0;
                        listView1.EndUpdate();
                        jsonInfoResult = aa;
                        curPage = nextActionPage;
                        RefreshList();
                    }
                }
                catch (Exception e)
                {
                    FormMain.logger.AddErr(e);
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the virtual row count from the current page and enables both page buttons only when
        /// the page has rows. The previous button stays disabled on page 1 or before any page.
        /// </summary>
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

            int pageAll = 0;
            // Total pages come from the category's count by integer division. For example, a count
            // of 250 with maxNum 100 gives 3.
            if (null != hashResult[curType.ToString()]) pageAll = int.Parse(hashResult[curType.ToString()] as string) / maxNum + 1;
            label_curPage.Text = curPage.ToString() + "/" + pageAll.ToString();
        }

        /// <summary>
        /// Builds a row on demand for a virtual list index. The ListViewItem's own text fills the
        /// zero-width first column, and the sub-items follow the column order. The row number
        /// continues across pages: curPage 2, index 4 gives 105.
        /// </summary>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                StandardItem item = jsonInfoResult.data[e.ItemIndex];
                ListViewItem lvi = new ListViewItem();
                lvi.SubItems.Add(((curPage - 1) * maxNum + e.ItemIndex + 1).ToString());
                lvi.SubItems.Add(item.carNO);
                lvi.SubItems.Add(item.machineNO);
                lvi.SubItems.Add(item.simNO);
                lvi.SubItems.Add(item.driverTel);
                lvi.SubItems.Add(item.teamName);
                lvi.SubItems.Add(selectListTitle);
                System.DateTime a = Pub.Int2DateTime(item.iSec);
                lvi.SubItems.Add(a.ToString("yyyy-MM-dd HH:mm:ss"));
                // For category 1 the duration column is left blank. For every other category it
                // shows the time from the last timestamp to dtNow.
                if (curType != 1)
                {
                    lvi.SubItems.Add(Pub.getDiffString(a, dtNow));
                }
                else
                {
                    lvi.SubItems.Add("");
                }
                // The Tag holds the source item so listView1_MouseDown can read its carId.
                lvi.Tag = item;
                e.Item = lvi;
            }
            catch (Exception ee)
            {
                FormMain.logger.AddErr(ee);
            }
        }

        /// <summary>
        /// Clicking a row sends MSG_SHOWCAR with that row's car id to the main form. A click on
        /// empty space does nothing.
        /// </summary>
        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = listView1.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                StandardItem item = lvi.Tag as StandardItem;
                FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, item.carId, null);
            }
        }

        /// <summary>
        /// Drops all loaded counts and pages and unchecks the categories. It then shows the
        /// all-ones placeholder, so the next detail request is refused until a new summary query
        /// runs.
        /// </summary>
        private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            jsonNumResult = new JsonNumResult();
            jsonInfoResult = new JsonInfoResult();
            hashResult.Clear();
            curPage = 0;
            nextActionPage = 1;
            curType = 0;
            RefreshList();

            radioButton1.Checked = false;
            radioButton2.Checked = false;
            radioButton3.Checked = false;
            radioButton4.Checked = false;
            radioButton5.Checked = false;
            radioButton6.Checked = false;

            decimal[] values = { 1, 1, 1, 1, 1, 1 };
            RefreshChart(values);
            RefreshLabel(values);
        }

        /// <summary>
        /// Rebuilds the combo each time it opens, so the team list reflects the user's current
        /// teams. The handler is detached during the rebuild because clearing and reselecting the
        /// items would otherwise reset the loaded statistics.
        /// </summary>
        private void cobTeam_DropDown(object sender, EventArgs e)
        {
            if (cobTeam.SelectedIndex != -1)
            {
                cobTeam.SelectedIndexChanged -= new System.EventHandler(this.cobTeam_SelectedIndexChanged);
                RefreshTeamCombo(teamList[cobTeam.SelectedIndex]);
                cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Only sets the wanted page. curPage changes only if the request returns rows.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            nextActionPage = curPage + 1;
            requestData(curType);
        }

        /// <summary>
        /// Steps back from the page on screen. The previous button is disabled on page 1, so this
        /// normally asks for page 1 or later.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            nextActionPage = curPage - 1;
            requestData(curType);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. listView1 runs in VirtualMode, so its rows come only from
        /// listView1_RetrieveVirtualItem. colNull has width 0 and holds each item's empty main
        /// text. All six radio buttons share radioButton_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_curPage = new System.Windows.Forms.Label();
            this.btnNextPage = new DevComponents.DotNetBar.ButtonX();
            this.btnLastPage = new DevComponents.DotNetBar.ButtonX();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colNull = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colMNO = new System.Windows.Forms.ColumnHeader();
            this.colTeam = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colLastTime = new System.Windows.Forms.ColumnHeader();
            this.colDuration = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cnt4 = new System.Windows.Forms.Label();
            this.rate4 = new System.Windows.Forms.Label();
            this.cnt5 = new System.Windows.Forms.Label();
            this.rate5 = new System.Windows.Forms.Label();
            this.cnt6 = new System.Windows.Forms.Label();
            this.rate6 = new System.Windows.Forms.Label();
            this.cnt3 = new System.Windows.Forms.Label();
            this.rate3 = new System.Windows.Forms.Label();
            this.cnt2 = new System.Windows.Forms.Label();
            this.rate2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cnt1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rate1 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.colMachine = new System.Windows.Forms.ColumnHeader();
            this.colSim = new System.Windows.Forms.ColumnHeader();
            this.colDriverTel = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 530);
            this.panel1.TabIndex = 72;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.label_curPage);
            this.groupBox2.Controls.Add(this.btnNextPage);
            this.groupBox2.Controls.Add(this.btnLastPage);
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(800, 472);
            this.groupBox2.TabIndex = 86;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询结果";
            // 
            // label_curPage
            // 
            this.label_curPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_curPage.AutoSize = true;
            this.label_curPage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_curPage.Location = new System.Drawing.Point(418, 445);
            this.label_curPage.Name = "label_curPage";
            this.label_curPage.Size = new System.Drawing.Size(17, 16);
            this.label_curPage.TabIndex = 90;
            this.label_curPage.Text = "0";
            // 
            // btnNextPage
            // 
            this.btnNextPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextPage.Location = new System.Drawing.Point(480, 439);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(76, 27);
            this.btnNextPage.TabIndex = 89;
            this.btnNextPage.Text = "下 一 页";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLastPage.Location = new System.Drawing.Point(307, 439);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(76, 27);
            this.btnLastPage.TabIndex = 88;
            this.btnLastPage.Text = "上 一 页";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Border.Class = "ListViewBorder";
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNull,
            this.colID,
            this.colMNO,
            this.colMachine,
            this.colSim,
            this.colDriverTel,
            this.colTeam,
            this.colStatus,
            this.colLastTime,
            this.colDuration});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 283);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(794, 150);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 87;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            // 
            // colNull
            // 
            this.colNull.Text = "空列";
            this.colNull.Width = 0;
            // 
            // colID
            // 
            this.colID.Text = "序号";
            this.colID.Width = 50;
            // 
            // colMNO
            // 
            this.colMNO.Text = "终端编号";
            this.colMNO.Width = 73;
            // 
            // colTeam
            // 
            this.colTeam.Text = "所属车队";
            this.colTeam.Width = 87;
            // 
            // colStatus
            // 
            this.colStatus.Text = "当前状态";
            this.colStatus.Width = 115;
            // 
            // colLastTime
            // 
            this.colLastTime.Text = "最后时间";
            this.colLastTime.Width = 169;
            // 
            // colDuration
            // 
            this.colDuration.Text = "离线时长";
            this.colDuration.Width = 220;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(794, 261);
            this.panel2.TabIndex = 78;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(303, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(10);
            this.panel4.Size = new System.Drawing.Size(489, 259);
            this.panel4.TabIndex = 76;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.cnt4);
            this.panel3.Controls.Add(this.rate4);
            this.panel3.Controls.Add(this.cnt5);
            this.panel3.Controls.Add(this.rate5);
            this.panel3.Controls.Add(this.cnt6);
            this.panel3.Controls.Add(this.rate6);
            this.panel3.Controls.Add(this.cnt3);
            this.panel3.Controls.Add(this.rate3);
            this.panel3.Controls.Add(this.cnt2);
            this.panel3.Controls.Add(this.rate2);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.cnt1);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.rate1);
            this.panel3.Controls.Add(this.radioButton4);
            this.panel3.Controls.Add(this.radioButton5);
            this.panel3.Controls.Add(this.radioButton6);
            this.panel3.Controls.Add(this.radioButton3);
            this.panel3.Controls.Add(this.radioButton2);
            this.panel3.Controls.Add(this.radioButton1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(303, 259);
            this.panel3.TabIndex = 75;
            // 
            // cnt4
            // 
            this.cnt4.Location = new System.Drawing.Point(149, 138);
            this.cnt4.Name = "cnt4";
            this.cnt4.Size = new System.Drawing.Size(87, 12);
            this.cnt4.TabIndex = 84;
            this.cnt4.Text = "0";
            this.cnt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate4
            // 
            this.rate4.AutoSize = true;
            this.rate4.Location = new System.Drawing.Point(247, 138);
            this.rate4.Name = "rate4";
            this.rate4.Size = new System.Drawing.Size(41, 12);
            this.rate4.TabIndex = 84;
            this.rate4.Text = "00.00%";
            // 
            // cnt5
            // 
            this.cnt5.Location = new System.Drawing.Point(149, 165);
            this.cnt5.Name = "cnt5";
            this.cnt5.Size = new System.Drawing.Size(87, 12);
            this.cnt5.TabIndex = 83;
            this.cnt5.Text = "0";
            this.cnt5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate5
            // 
            this.rate5.AutoSize = true;
            this.rate5.Location = new System.Drawing.Point(247, 165);
            this.rate5.Name = "rate5";
            this.rate5.Size = new System.Drawing.Size(41, 12);
            this.rate5.TabIndex = 83;
            this.rate5.Text = "00.00%";
            // 
            // cnt6
            // 
            this.cnt6.Location = new System.Drawing.Point(149, 192);
            this.cnt6.Name = "cnt6";
            this.cnt6.Size = new System.Drawing.Size(87, 12);
            this.cnt6.TabIndex = 82;
            this.cnt6.Text = "0";
            this.cnt6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate6
            // 
            this.rate6.AutoSize = true;
            this.rate6.Location = new System.Drawing.Point(247, 192);
            this.rate6.Name = "rate6";
            this.rate6.Size = new System.Drawing.Size(41, 12);
            this.rate6.TabIndex = 82;
            this.rate6.Text = "00.00%";
            // 
            // cnt3
            // 
            this.cnt3.Location = new System.Drawing.Point(149, 112);
            this.cnt3.Name = "cnt3";
            this.cnt3.Size = new System.Drawing.Size(87, 12);
            this.cnt3.TabIndex = 81;
            this.cnt3.Text = "0";
            this.cnt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate3
            // 
            this.rate3.AutoSize = true;
            this.rate3.Location = new System.Drawing.Point(247, 112);
            this.rate3.Name = "rate3";
            this.rate3.Size = new System.Drawing.Size(41, 12);
            this.rate3.TabIndex = 81;
            this.rate3.Text = "00.00%";
            // 
            // cnt2
            // 
            this.cnt2.Location = new System.Drawing.Point(149, 86);
            this.cnt2.Name = "cnt2";
            this.cnt2.Size = new System.Drawing.Size(87, 12);
            this.cnt2.TabIndex = 80;
            this.cnt2.Text = "0";
            this.cnt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rate2
            // 
            this.rate2.AutoSize = true;
            this.rate2.Location = new System.Drawing.Point(247, 86);
            this.rate2.Name = "rate2";
            this.rate2.Size = new System.Drawing.Size(41, 12);
            this.rate2.TabIndex = 80;
            this.rate2.Text = "00.00%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(247, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 79;
            this.label8.Text = "百分比";
            // 
            // cnt1
            // 
            this.cnt1.Location = new System.Drawing.Point(149, 60);
            this.cnt1.Name = "cnt1";
            this.cnt1.Size = new System.Drawing.Size(87, 12);
            this.cnt1.TabIndex = 79;
            this.cnt1.Text = "0";
            this.cnt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(178, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 79;
            this.label7.Text = "数量";
            // 
            // rate1
            // 
            this.rate1.AutoSize = true;
            this.rate1.Location = new System.Drawing.Point(247, 60);
            this.rate1.Name = "rate1";
            this.rate1.Size = new System.Drawing.Size(41, 12);
            this.rate1.TabIndex = 79;
            this.rate1.Text = "00.00%";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(16, 134);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(107, 16);
            this.radioButton4.TabIndex = 78;
            this.radioButton4.Text = "离线小于12小时";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(16, 161);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(131, 16);
            this.radioButton5.TabIndex = 77;
            this.radioButton5.Text = "离线12小时到24小时";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(16, 188);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(107, 16);
            this.radioButton6.TabIndex = 76;
            this.radioButton6.Text = "离线大于24小时";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(16, 108);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(47, 16);
            this.radioButton3.TabIndex = 75;
            this.radioButton3.Text = "休眠";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(16, 82);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 16);
            this.radioButton2.TabIndex = 74;
            this.radioButton2.Text = "未使用";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 56);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(47, 16);
            this.radioButton1.TabIndex = 73;
            this.radioButton1.Text = "在线";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.cobTeam);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 58);
            this.groupBox1.TabIndex = 76;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(348, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 69;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(267, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 68;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cobTeam
            // 
            this.cobTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTeam.FormattingEnabled = true;
            this.cobTeam.Location = new System.Drawing.Point(79, 22);
            this.cobTeam.Name = "cobTeam";
            this.cobTeam.Size = new System.Drawing.Size(151, 20);
            this.cobTeam.TabIndex = 59;
            this.cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            this.cobTeam.DropDown += new System.EventHandler(this.cobTeam_DropDown);
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(6, 26);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 12);
            this.label31.TabIndex = 57;
            this.label31.Text = "车队:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // colMachine
            // 
            this.colMachine.Text = "设备编号";
            this.colMachine.Width = 70;
            // 
            // colSim
            // 
            this.colSim.Text = "SIM卡号";
            // 
            // colDriverTel
            // 
            this.colDriverTel.Text = "车主号";
            // 
            // StatOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "StatOnline";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(806, 536);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
