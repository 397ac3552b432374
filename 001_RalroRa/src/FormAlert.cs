using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 车辆数超过 StatPreview.MAX_QUERY_LEN 时，选择要统计的一段车辆。
    /// 第 n 项是 carList[n * MAX_QUERY_LEN] 起的 MAX_QUERY_LEN 辆车（最后一段可以更少）。
    /// </summary>
    public partial class FormAlert : FormUntitle
    {
        /// <summary>
        /// 选中的段号（从 0 开始），StatPreview 把它作为 statParam.iPage。
        /// </summary>
        public int iSel = 0;

        public FormAlert(List<Car> carList)
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, this.Text, false);

            int len = StatPreview.MAX_QUERY_LEN;
            for (int start = 0; start < carList.Count; start += len)
            {
                int end = Math.Min(start + len, carList.Count) - 1;
                listPage.Items.Add((start + 1) + " - " + (end + 1) + "  (" + carList[start].CarNO + " ~ " + carList[end].CarNO + ")");
            }
            if (listPage.Items.Count > 0)
            {
                listPage.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            iSel = listPage.SelectedIndex < 0 ? 0 : listPage.SelectedIndex;
        }

        private void listPage_DoubleClick(object sender, EventArgs e)
        {
            if (listPage.SelectedIndex >= 0)
            {
                iSel = listPage.SelectedIndex;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
