/*
 * Lists the spatial objects the server returns and lets the user open one for editing or delete
 * it. RefreshList starts an asynchronous GET, and onListResult parses the JSON reply ({ret, msg,
 * data}) into m_geos. FillList then rebuilds the list view, tagging each row with its JsonGeo. A
 * double-click passes the tagged object to the shared FormGeo. FormGeo calls RefreshList on this
 * shared instance after it saves or deletes. The Refresh button is disabled while a request is
 * outstanding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    /// <summary>
    /// 空间对象管理：列出所有车辆、车队的点、线、区域；双击修改，可删除。共用实例 FormMain.m_mainform.m_FormGeoList。
    /// </summary>
    public partial class FormGeoList : FormUntitle
    {
        /// <summary>
        /// Replaced only after a reply whose ret is true. The list rows' Tags refer to these
        /// objects.
        /// </summary>
        private List<JsonGeo> m_geos = new List<JsonGeo>();

        public FormGeoList()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, true, true, false, FormStartup.lc.GetStringRes("str_title_geo_list"), true);
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first fetch starts when the window loads, not in the constructor.
            RefreshList();
        }

        /// <summary>
        /// 重新向服务器取列表
        /// </summary>
        public void RefreshList()
        {
            try
            {
                // Re-enabled when onListResult runs, or in the catch below if starting the request
                // throws.
                buttonRefresh.Enabled = false;
                HttpRequest.AsyncHttpParam param = new HttpRequest.AsyncHttpParam();
                param.method = "GET";
                param.url = Config.WebRoot + "/geo!list.action";
                param.control = FormMain.m_mainform;
                param.onGetResult = onListResult;
                HttpRequest.AsyncHttpWebRequest(param);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                buttonRefresh.Enabled = true;
            }
        }

        private void onListResult(object obj, string result)
        {
            // The reply can arrive after this window has closed, and touching disposed controls
            // would throw.
            if (IsDisposed)
            {
                return;
            }
            buttonRefresh.Enabled = true;
            if (result == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_geo_list_1"));
                return;
            }
            // 空回复表示未登录
            if (result.Length == 0)
            {
                // The no-login handler runs before the message is shown.
                WebServerThread.handleNoLoginException();
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_geo_list_2"));
                return;
            }
            try
            {
                JObject jo = JObject.Parse(result);
                // A missing ret makes the bool cast throw, which ends in the catch below, where
                // the error is logged and a message shown.
                if (!(bool)jo["ret"])
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_web_thr_10") + ":" + (string)jo["msg"], FormStartup.lc.GetStringRes("str_tip"));//操作失败
                    return;
                }
                // Cleared only after ret is true, so a failed reply leaves the previous list in
                // place. A missing or non-array data field gives an empty list, and null elements
                // are skipped.
                m_geos.Clear();
                JArray data = jo["data"] as JArray;
                if (data != null)
                {
                    foreach (JToken jt in data)
                    {
                        JsonGeo jg = jt.ToObject<JsonGeo>();
                        if (jg != null)
                        {
                            m_geos.Add(jg);
                        }
                    }
                }
                FillList();
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
            }
        }

        private static string GetTypeName(int geoType)
        {
            switch (geoType)
            {
                case (int)PostalGeo.GEOTYPE.point:
                    return FormStartup.lc.GetStringRes("str_geo_point");
                case (int)PostalGeo.GEOTYPE.line:
                    return FormStartup.lc.GetStringRes("str_geo_line");
                case (int)PostalGeo.GEOTYPE.region:
                    return FormStartup.lc.GetStringRes("str_geo_region");
                default:
                    // An unknown type is shown as its number.
                    return geoType.ToString();
            }
        }

        private void FillList()
        {
            listViewGeo.BeginUpdate();
            listViewGeo.Items.Clear();
            foreach (JsonGeo jg in m_geos)
            {
                ListViewItem lvi = new ListViewItem(GetTypeName(jg.geoType));
                lvi.SubItems.Add(jg.geoName);
                // Uses the same owner-name fallback as the editor: ownerName, then a car or team
                // lookup, then the id.
                lvi.SubItems.Add(FormGeo.GetOwnerName(jg));
                lvi.SubItems.Add(jg.points);
                // SelectedGeo reads the object back from the Tag; it is not looked up again in
                // m_geos.
                lvi.Tag = jg;
                listViewGeo.Items.Add(lvi);
            }
            listViewGeo.EndUpdate();
        }

        private JsonGeo SelectedGeo()
        {
            // MultiSelect is off, so at most one row is selected. With none selected, the method
            // returns null and the callers do nothing.
            if (listViewGeo.SelectedItems.Count == 0)
            {
                return null;
            }
            return listViewGeo.SelectedItems[0].Tag as JsonGeo;
        }

        private void listViewGeo_DoubleClick(object sender, EventArgs e)
        {
            JsonGeo jg = SelectedGeo();
            if (jg == null)
            {
                return;
            }
            // Reuses the shared editor if it is open, bringing it forward. SetFromMethod then
            // loads the selected object in both cases.
            if (FormMain.m_mainform.m_FormGeo == null)
            {
                FormMain.m_mainform.m_FormGeo = new FormGeo();
                FormMain.m_mainform.m_FormGeo.Show();
            }
            else
            {
                FormMain.m_mainform.m_FormGeo.Select();
            }
            FormMain.m_mainform.m_FormGeo.SetFromMethod(jg);
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            JsonGeo jg = SelectedGeo();
            if (jg == null)
            {
                return;
            }
            // The confirmation text is the prompt string followed by the object's name and "?".
            if (MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_geo_3") + jg.geoName + "?"
                , FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // WebServer_DelGeo 自己弹出结果提示
            if (WebServerThread.WebServer_DelGeo(jg.geoId))
            {
                // Reloads from the server instead of removing the row locally.
                RefreshList();
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (FormMain.m_mainform.m_FormGeoList == this)
            {
                // Clears the shared slot only if it still points at this instance, so a newer list
                // window is left registered.
                FormMain.m_mainform.m_FormGeoList = null;
            }
            base.OnFormClosed(e);
        }
    }
}
