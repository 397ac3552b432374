using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 软件版本查询：列出软件版本号含有输入内容的车辆，双击一行在监控中显示该车
    /// </summary>
    public partial class QuerySW : UserControl
    {
        public QuerySW()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);

            Pub.InitListViewHeight(listView1);
        }

        private void textBoxSoftVersion_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Runs on every key preview, before the key reaches the text box.
            ImeManager.ChangeIme(((Control)sender).Handle);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            // There is no date range here. An empty box is sent as an empty string.
            JsonSW[] swArr = WebServerThread.WebServer_GetMachineNO(textBoxSoftVersion.Text.Trim());
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            Pub.FillQueryResult(listView1, swArr, CarColumns, true);
        }

        /// <summary>
        /// 列表中一辆车的各列（序号之后）
        /// </summary>
        private static string[] CarColumns(JsonSW sw)
        {
            // Items follow the columns after 序号. Blank time strings become empty cells. Any other
            // text goes to DateTime.Parse, which throws on text it cannot read.
            return new string[]
            {
                sw.carNO,
                // 服务器给的是北京时间，显示本地时间
                string.IsNullOrEmpty(sw.joinTime) ? "" : Pub.bjToLocal(DateTime.Parse(sw.joinTime)).ToString(Pub.strDateTimeFormat),
                // serviceStatus 为 1 表示停服
                sw.serviceStatus == 1 ? FormStartup.lc.GetStringRes("str_tip_bat_ser_6") : FormStartup.lc.GetStringRes("str_tip_bat_ser_5"),
                string.IsNullOrEmpty(sw.serviceTime) ? "" : Pub.bjToLocal(DateTime.Parse(sw.serviceTime)).ToString(Pub.strDateTimeFormat)
            };
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking with nothing selected does nothing. MultiSelect is off, so index 0
            // is the only selection.
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            // "as" gives null when Tag is not a JsonSW, and such rows are ignored.
            JsonSW sw = listView1.SelectedItems[0].Tag as JsonSW;
            if (sw != null)
            {
                FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, sw.carId, null);
            }
        }
    }
}
