/*
 * A user control listing vehicles whose service has expired. getOverServer passes the request to
 * WebServerThread, and showList rebuilds the rows from the returned list. Each row keeps its
 * OverServerInfo in Tag, so a double-click can send MSG_SHOWCAR with that vehicle's carId to the
 * main form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 服务到期车辆列表（car!getServiceOverList）
    /// </summary>
    public class OverServerListView : UserControl
    {
        private ListView listView;

        public OverServerListView()
        {
            listView = new ListView();
            listView.Name = "listView";
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Columns.Add("车牌号", 100);
            listView.Columns.Add("入网时间", 140);
            listView.Columns.Add("到期时间", 140);
            listView.Columns.Add("状态", 80);
            listView.DoubleClick += new System.EventHandler(listView_DoubleClick);
            Controls.Add(listView);
            Pub.InitListViewHeight(listView);
        }

        /// <summary>
        /// 向服务器请求列表，结果经 MSG_OVERSERVER_LIST 回到 showList
        /// </summary>
        public void getOverServer(int dataType)
        {
            WebServerThread.WebServer_GetOverServerList(dataType);
        }

        public void showList(List<OverServerInfo> list)
        {
            // Clearing first makes each call replace the rows rather than append to them.
            listView.Items.Clear();
            foreach (OverServerInfo info in list)
            {
                ListViewItem item = new ListViewItem(info.carNO);
                item.SubItems.Add(info.joinTime);
                item.SubItems.Add(info.endTime);
                // A status code below the length of Car.SERVICE_STATUS shows that entry's text. A
                // code at or past the length shows the raw number, so 7 with a four-entry table
                // shows "7".
                item.SubItems.Add(info.status < Car.SERVICE_STATUS.Length ? Car.SERVICE_STATUS[info.status] : info.status.ToString());
                item.Tag = info;
                listView.Items.Add(item);
            }
        }

        private void listView_DoubleClick(object sender, System.EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // Only the first selected row is used; with no selection nothing is sent.
                FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, (listView.SelectedItems[0].Tag as OverServerInfo).carId, null);
            }
        }
    }
}
