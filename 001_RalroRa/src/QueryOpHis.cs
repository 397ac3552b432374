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
            DateTime dtStart = dtpStart.Value;
            DateTime dtEnd = dtpEnd.Value;
            if (dtStart.CompareTo(dtEnd) > 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_are_sea_1"));
                dtpEnd.Focus();
                return;
            }

            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            List<JsonOperator> opList = WebServerThread.WebServer_GetOperationHis(dtStart, dtEnd, txtOpUser.Text.Trim(), txtRemark.Text.Trim());
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            listView1.BeginUpdate();
            listView1.Items.Clear();
            if (opList != null)
            {
                for (int i = 0; i < opList.Count; i++)
                {
                    JsonOperator op = opList[i];
                    // 第一列是宽度为 0 的空列
                    ListViewItem lvi = new ListViewItem();
                    lvi.SubItems.Add((i + 1).ToString());
                    lvi.SubItems.Add(op.opDate);
                    lvi.SubItems.Add(op.opUser);
                    lvi.SubItems.Add(op.operationID);
                    lvi.SubItems.Add(op.remark);
                    lvi.Tag = op;
                    listView1.Items.Add(lvi);
                }
            }
            listView1.EndUpdate();

            if (opList == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
            else if (opList.Count == 0)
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
