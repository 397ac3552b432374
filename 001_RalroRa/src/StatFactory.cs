using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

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

        /// <summary>
        /// GET factory!list.action，返回 {ret,msg,data:[JsonFactory]}；失败返回 null
        /// </summary>
        private List<JsonFactory> GetFactoryList()
        {
            try
            {
                string result = HttpRequest.SyncGetReqeust(Config.WebRoot + "/factory!list.action");
                if (result == null)
                    return null;
                if (result.Length == 0)
                {
                    WebServerThread.handleNoLoginException();
                    return null;
                }

                JObject retJson = JObject.Parse(result);
                if ((bool)retJson["ret"])
                {
                    List<JsonFactory> retList = new List<JsonFactory>();
                    foreach (JToken token in (JArray)retJson["data"])
                    {
                        retList.Add(token.ToObject<JsonFactory>());
                    }
                    return retList;
                }
                else
                {
                    string msg = (string)retJson["msg"];
                    FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_web_thr_3") + ":" + msg);
                    return null;
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }
        }

        public void RefreshList()
        {
            FormMain.m_mainform.m_statisticView.formWait.showInfo(this, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
            List<JsonFactory> factoryList = GetFactoryList();
            FormMain.m_mainform.m_statisticView.formWait.hideInfo();

            listView1.BeginUpdate();
            listView1.Items.Clear();
            try
            {
                if (factoryList != null)
                {
                    for (int i = 0; i < factoryList.Count; i++)
                    {
                        JsonFactory f = factoryList[i];
                        // 第一列是宽度为 0 的空列
                        ListViewItem lvi = new ListViewItem();
                        lvi.SubItems.Add((i + 1).ToString());
                        lvi.SubItems.Add(f.ident);
                        lvi.SubItems.Add(f.factoryName);
                        lvi.SubItems.Add(f.linkman);
                        lvi.SubItems.Add(f.tel);
                        lvi.SubItems.Add(f.address);
                        lvi.SubItems.Add(f.email);
                        // 服务器给的是北京时间，显示本地时间
                        lvi.SubItems.Add(string.IsNullOrEmpty(f.joinTime) ? "" : Pub.bjToLocal(DateTime.Parse(f.joinTime)).ToString(Pub.strDateTimeFormat));
                        lvi.Tag = f;
                        listView1.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
            listView1.EndUpdate();

            if (factoryList == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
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
