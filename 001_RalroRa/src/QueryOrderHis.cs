using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 指令下发记录：按时间段、终端编号、备注和操作员查询
    /// </summary>
    public partial class QueryOrderHis : UserControl
    {
        public QueryOrderHis()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);

            Pub.InitListViewHeight(listView1);

            // 默认查询今天零点到现在
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Now;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DateTime dtStart = dtpStart.Value;
            DateTime dtEnd = dtpEnd.Value;
            if (dtStart.CompareTo(dtEnd) > 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_are_sea_1"));
                dtpEnd.Focus();
                return;
            }

            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            List<JsonOrder> orderList = WebServerThread.WebServer_GetOrderHis(dtStart, dtEnd, txtOpUser.Text.Trim(), txtCarNO.Text.Trim(), txtRemark.Text.Trim());
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            listView1.BeginUpdate();
            listView1.Items.Clear();
            if (orderList != null)
            {
                for (int i = 0; i < orderList.Count; i++)
                {
                    JsonOrder order = orderList[i];
                    // 第一列是宽度为 0 的空列
                    ListViewItem lvi = new ListViewItem();
                    lvi.SubItems.Add((i + 1).ToString());
                    lvi.SubItems.Add(order.sendTime);
                    lvi.SubItems.Add(order.carNO);
                    lvi.SubItems.Add(order.opUser);
                    lvi.SubItems.Add(order.msg);
                    lvi.SubItems.Add(order.remark);
                    lvi.SubItems.Add(order.orderID.ToString());
                    lvi.Tag = order;
                    listView1.Items.Add(lvi);
                }
            }
            listView1.EndUpdate();

            if (orderList == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
            else if (orderList.Count == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // 导出文件名用查询框的标题
            Pub.ExportListViewEx(listView1, groupBox4.Text);
        }
    }
}
