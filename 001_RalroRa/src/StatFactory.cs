using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 厂家管理（仅管理员）：列出厂家，添加、修改、删除
    /// </summary>
    public partial class StatFactory : UserControl
    {
        public StatFactory()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);

            Pub.InitListViewHeight(listView1);
        }

        private void StatFactory_Load(object sender, EventArgs e)
        {
            RefreshList();
        }

        public void RefreshList()
        {
            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            List<JsonFactory> factoryList = WebServerThread.WebServer_GetFactoryList();
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            // 没有厂家时不提示
            Pub.FillQueryResult(listView1, factoryList, FactoryColumns, false);
        }

        /// <summary>
        /// 列表中一个厂家的各列（序号之后）
        /// </summary>
        private static string[] FactoryColumns(JsonFactory f)
        {
            return new string[]
            {
                f.ident,
                f.factoryName,
                f.linkman,
                f.tel,
                f.address,
                f.email,
                // 服务器给的是北京时间，显示本地时间
                string.IsNullOrEmpty(f.joinTime) ? "" : Pub.bjToLocal(DateTime.Parse(f.joinTime)).ToString(Pub.strDateTimeFormat)
            };
        }

        private JsonFactory SelectedFactory()
        {
            if (listView1.SelectedItems.Count == 0)
                return null;
            return listView1.SelectedItems[0].Tag as JsonFactory;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormFactory frm = new FormFactory(null);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RefreshList();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            JsonFactory f = SelectedFactory();
            if (f == null)
                return;
            FormFactory frm = new FormFactory(f);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RefreshList();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            JsonFactory f = SelectedFactory();
            if (f == null)
                return;
            if (MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_list_2") + ":" + f.factoryName + "?", FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            // WebServer_DelFactory 自己提示结果
            if (WebServerThread.WebServer_DelFactory(f.factoryId))
            {
                RefreshList();
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }
    }
}
