/*
 * Turns up to three rows of field, match type and keyword into search conditions and sends them to
 * the server through FormMain, then shows a waiting icon until the reply arrives. The reply's
 * destination is fixed here by pointing the main form's onShowSearchResult at the car list's
 * showSearchResult just before the request goes out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 车辆高级查询：最多三个条件（字段、匹配方式、关键字）。查询发出后显示等待图标，
    /// 结果到达时 CarsMgrView.showSearchResult 设置 cList 并以 DialogResult.OK 关闭本窗口。
    /// </summary>
    public partial class FormComplexSearch : FormUntitle
    {
        /// <summary>
        /// 查询结果，由 CarsMgrView.showSearchResult 设置
        /// </summary>
        public List<Car> cList;

        /// <summary>
        /// Parallel arrays: index i holds the field, match and keyword controls of row i, so the
        /// loops treat every row alike.
        /// </summary>
        private ComboBox[] comboLabels;
        private ComboBox[] comboTypes;
        private TextBox[] textKeys;

        public FormComplexSearch()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_complex_search"), false);

            comboLabels = new ComboBox[] { comboBoxLabel1, comboBoxLabel2, comboBoxLabel3 };
            comboTypes = new ComboBox[] { comboBoxType1, comboBoxType2, comboBoxType3 };
            textKeys = new TextBox[] { textBoxKey1, textBoxKey2, textBoxKey3 };
            // 下拉项的下标即 QueryCondition 的 label / type 值
            for (int i = 0; i < comboLabels.Length; i++)
            {
                comboLabels[i].Items.AddRange(QueryCondition.LABEL);
                // Each row starts at the first field and match type, so a row given only a keyword
                // still forms a complete condition.
                comboLabels[i].SelectedIndex = 0;
                comboTypes[i].Items.AddRange(QueryCondition.TYPE);
                comboTypes[i].SelectedIndex = 0;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // 每次打开时不显示上一次查询留下的等待图标
            if (Visible)
            {
                pictureBoxRefresh.Visible = false;
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// 关键字不为空的条件组成查询发给服务器，结果交给 CarsMgrView.showSearchResult
        /// </summary>
        private void buttonQuery_Click(object sender, EventArgs e)
        {
            List<QueryCondition> queryConditions = new List<QueryCondition>();
            for (int i = 0; i < textKeys.Length; i++)
            {
                string keyword = textKeys[i].Text.Trim();
                if (keyword.Length == 0)
                {
                    continue;
                }
                // Example: keywords "", " ABC " and "x" yield two conditions, from the second and
                // third rows, carrying "abc" and "x".
                queryConditions.Add(new QueryCondition(comboLabels[i].SelectedIndex, comboTypes[i].SelectedIndex, keyword.ToLower()));
            }
            if (queryConditions.Count == 0)
            {
                // When every keyword is blank, nothing is sent and the waiting icon stays hidden.
                return;
            }

            // Assigned before sending so the reply is routed to the car list view.
            FormMain.m_mainform.onShowSearchResult = new FormMain.onFillCarDelegate(FormMain.m_mainform.carListView.showSearchResult);
            FormMain.C_Info_Search_Data(queryConditions);
            pictureBoxRefresh.Visible = true;
        }
    }
}
