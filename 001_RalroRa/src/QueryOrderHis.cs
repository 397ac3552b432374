/*
 * Lists the history of sent instructions for a chosen time range. The range defaults to midnight
 * today through now. A query first validates the range, then calls the web server with the trimmed
 * operator, terminal-number and remark filters while a wait prompt is shown, and finally fills the
 * list. Export saves the list under the query box's caption.
 */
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
            if (!Pub.CheckDateRange(dtpStart, dtpEnd))
            {
                return;
            }

            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            // The operator filter goes before the terminal-number filter in this call, in a
            // different order from the on-screen boxes.
            List<JsonOrder> orderList = WebServerThread.WebServer_GetOrderHis(dtpStart.Value, dtpEnd.Value, txtOpUser.Text.Trim(), txtCarNO.Text.Trim(), txtRemark.Text.Trim());
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            // These six values match, in order, the last six columns declared in the designer,
            // which follow the zero-width empty column and the sequence-number column.
            Pub.FillQueryResult(listView1, orderList, order => new string[] { order.sendTime, order.carNO, order.opUser, order.msg, order.remark, order.orderID.ToString() }, true);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // 导出文件名用查询框的标题
            Pub.ExportListViewEx(listView1, groupBox4.Text);
        }
    }
}
