/*
 * Shows the operation history in a list. The constructor localizes the controls and sets the range
 * from midnight today to now. The query handler checks that range, fetches records from the web
 * server while a wait prompt is shown, and fills the list. The export handler saves the list under
 * the query box's caption.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 用户操作记录：按时间段、操作员和备注查询
    /// </summary>
    public partial class QueryOpHis : UserControl
    {
        public QueryOpHis()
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
            // An invalid range returns here, before the wait prompt is shown.
            if (!Pub.CheckDateRange(dtpStart, dtpEnd))
            {
                return;
            }

            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            List<JsonOperator> opList = WebServerThread.WebServer_GetOperationHis(dtpStart.Value, dtpEnd.Value, txtOpUser.Text.Trim(), txtRemark.Text.Trim());
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            // Each record becomes one row holding date, user, operation ID and remark, in that
            // order.
            Pub.FillQueryResult(listView1, opList, op => new string[] { op.opDate, op.opUser, op.operationID, op.remark }, true);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // 导出文件名用查询框的标题
            Pub.ExportListViewEx(listView1, groupBox4.Text);
        }
    }
}
