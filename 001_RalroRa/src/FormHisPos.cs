/*
 * Shows the positions of one track in a virtual list view. showHisPos copies the positions into
 * m_list and sets the row count. The list view then calls listView1_RetrieveVirtualItem for each
 * row it needs, and that handler builds the row's cells from m_list on demand. showHisPos and
 * clearHisPos each replace m_list and set the row count at the same time, so the row count matches
 * m_list.Count. buttonX3_Click only hides the window, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 历史轨迹的位置列表。FormMain 启动时创建一个（FormMain.frmHisPos），轨迹页的“列表”按钮
    /// 用 showHisPos 显示；关闭按钮只隐藏窗口。
    /// </summary>
    public partial class FormHisPos : FormUntitle
    {
        private string m_carNO = "";
        private List<Position> m_list = new List<Position>();

        public FormHisPos()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(true, true, true, true, false, FormStartup.lc.GetStringRes("str_title_his_pos"), false);
            StartPosition = FormStartPosition.CenterScreen;

            Pub.InitListViewHeight(listView1);
        }

        /// <summary>
        /// 显示一段轨迹的位置列表。列表复制一份，轨迹页之后清空自己的列表不影响这里。
        /// </summary>
        public void showHisPos(string carNO, DateTime start, DateTime end, List<Position> list)
        {
            m_carNO = carNO;
            m_list = new List<Position>(list);
            labelTitle.Text = carNO + "  " + start.ToString(Pub.strDateTimeFormat) + " - " + end.ToString(Pub.strDateTimeFormat);

            listView1.BeginUpdate();
            // Each row index is used directly as an index into m_list, so the row count must equal
            // m_list.Count. Invalidate repaints rows already on screen, which could otherwise
            // still show cells from the previous track.
            listView1.VirtualListSize = m_list.Count;
            listView1.EndUpdate();
            listView1.Invalidate();

            Show();
            Activate();
        }

        public void clearHisPos()
        {
            m_carNO = "";
            m_list = new List<Position>();
            labelTitle.Text = "";

            listView1.BeginUpdate();
            // Zeroing the row count along with m_list stops the list view from asking for rows
            // that are no longer there.
            listView1.VirtualListSize = 0;
            listView1.EndUpdate();
        }

        /// <summary>
        /// 关闭只隐藏，窗口由 FormMain 一直持有
        /// </summary>
        public override void buttonX3_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                Position p = m_list[e.ItemIndex];
                // Row numbers start at 1, so item index 0 is shown as 1.
                ListViewItem lvi = new ListViewItem((e.ItemIndex + 1).ToString());
                lvi.SubItems.Add(p.GpsTime);
                lvi.SubItems.Add(p.Speed.ToString());
                // 方向文字来自语言资源，为空时显示角度
                lvi.SubItems.Add(p.DirStr != "" ? p.DirStr : p.Direction.ToString());
                // Longitude and latitude are shown with six decimals, so 113.5 becomes 113.500000.
                lvi.SubItems.Add(p.Lo.ToString("0.000000"));
                lvi.SubItems.Add(p.La.ToString("0.000000"));
                lvi.SubItems.Add(p.Status);
                lvi.SubItems.Add(p.Alarm);
                // The stop time is shown only when it is positive; zero or a negative value leaves
                // the cell empty.
                lvi.SubItems.Add(p.StopTime > 0 ? Pub.getDiffString(p.StopTime) : "");
                e.Item = lvi;
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                // A virtual list view needs an item for every index it asks for, so on failure the
                // row gets one empty cell per column instead of e.Item being left unset.
                e.Item = new ListViewItem(new string[listView1.Columns.Count]);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The file name uses the car number from the last showHisPos call, or an empty string
            // after clearHisPos.
            Pub.ExportListViewEx(listView1, m_carNO);
        }
    }
}
