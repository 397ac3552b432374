using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 搜索周边车辆：以所选车辆的最后位置为中心，按半径（米）向服务器查找附近的车辆。
    /// 双击一行在车辆树中定位该车。
    /// </summary>
    public partial class FormAroundSearch : FormUntitle
    {
        private Car m_car;

        public FormAroundSearch(Car car)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, true, true, true, false, FormStartup.lc.GetStringRes("str_title_around_search"), false);
            StartPosition = FormStartPosition.CenterScreen;

            Pub.InitListViewHeight(listView1);

            m_car = car;
            labelCarNO.Text = car.CarNO;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            double lng = 0;
            double lat = 0;

            Cursor = Cursors.WaitCursor;
            int[] carIds = WebServerThread.WebServer_SearchArround(m_car.CarID, (int)numRadius.Value, ref lng, ref lat);
            Cursor = Cursors.Default;

            listView1.BeginUpdate();
            listView1.Items.Clear();
            if (carIds != null)
            {
                for (int i = 0; i < carIds.Length; i++)
                {
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    Car car = FormMain.user.GetCarByID(carIds[i]);
                    if (car != null)
                    {
                        item.SubItems.Add(car.CarNO);
                        item.SubItems.Add(car.Team != null ? car.Team.TeamName : "");
                        // 距离按本地已知的最后位置计算，单位米
                        item.SubItems.Add(car.Pos != null ? (Pub.Distance(lng, lat, car.Pos.Lo, car.Pos.La) * 1000).ToString("0") : "");
                    }
                    else
                    {
                        // 未下载到本地的车辆只显示ID
                        item.SubItems.Add(carIds[i].ToString());
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }
                    item.Tag = carIds[i];
                    listView1.Items.Add(item);
                }
                labelCount.Text = carIds.Length.ToString();
            }
            else
            {
                labelCount.Text = "";
            }
            listView1.EndUpdate();

            if (carIds == null)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_web_thr_3"));
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, (int)listView1.SelectedItems[0].Tag, null);
            }
        }
    }
}
