/*
 * Edits one spatial object (point, line or region) through a single shared dialog instance. A
 * caller passes a JsonGeo to SetFromMethod, which stores a clone and fills the controls from it.
 * Save checks the name, then runs the coordinate text through CheckPoints. It builds a fresh clone
 * from m_geo and either adds or edits it on the server, depending on geoId. After a successful
 * save or delete, the dialog asks the shared FormGeoList, if open, to reload and then closes.
 * OnFormClosed clears the shared reference so the next opener creates a new instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 空间对象（点、线、区域）的新增、修改和删除。整个程序共用一个实例 FormMain.m_mainform.m_FormGeo。
    /// 坐标在文本框中按 "经度,纬度;经度,纬度" 输入。
    /// </summary>
    public partial class FormGeo : FormUntitle
    {
        /// <summary>
        /// Holds the object as loaded. The type combo is disabled and the owner box is read-only,
        /// so geoType, geoId and the owner always come from here, never from the controls.
        /// </summary>
        private JsonGeo m_geo = new JsonGeo();

        public FormGeo()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_geo"), true);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// geoId 为 0 时新增（geoType、ownerType、ownerId 已填），否则修改该对象
        /// </summary>
        public void SetFromMethod(JsonGeo jg)
        {
            // Keeps a clone rather than the caller's instance; when called from the list, the
            // caller's instance is the object stored in a row's Tag.
            m_geo = jg.Clone();

            // geoType is used directly as the combo index. A value outside 0..Items.Count-1 (the
            // combo has 3 items) clears the selection instead of throwing.
            if (m_geo.geoType >= 0 && m_geo.geoType < comboBoxType.Items.Count)
            {
                comboBoxType.SelectedIndex = m_geo.geoType;
            }
            else
            {
                comboBoxType.SelectedIndex = -1;
            }
            textBoxName.Text = m_geo.geoName;
            // NumericUpDown throws when Value is outside Minimum..Maximum, so the value is clamped
            // first. For example, 250000 shows as 100000, and -5 shows as 0 (the default Minimum).
            numericDeviant.Value = Math.Max(numericDeviant.Minimum, Math.Min(numericDeviant.Maximum, m_geo.deviant));
            checkBoxInWarn.Checked = m_geo.inWarn;
            checkBoxOutWarn.Checked = m_geo.outWarn;
            textBoxPoints.Text = m_geo.points;
            textBoxOwner.Text = GetOwnerName(m_geo);
            // A new object (geoId 0) has nothing on the server to delete.
            buttonDel.Enabled = m_geo.geoId != 0;
        }

        /// <summary>
        /// 所属车辆或车队的名称：服务器给出的 ownerName，没有时从已下载的车辆、车队中查
        /// </summary>
        public static string GetOwnerName(JsonGeo jg)
        {
            // The server-supplied name wins. Otherwise the owner id is looked up among the user's
            // cars or teams. If neither lookup applies or matches, the bare id is returned, for
            // example "17".
            if (jg.ownerName != null && jg.ownerName != "")
            {
                return jg.ownerName;
            }
            if (jg.ownerType == (int)PostalGeo.OWNERTYPE.car)
            {
                Car car = FormMain.user.GetCarByID(jg.ownerId);
                if (car != null)
                {
                    return car.CarNO;
                }
            }
            else if (jg.ownerType == (int)PostalGeo.OWNERTYPE.team)
            {
                Team team = FormMain.user.GetTeamByID(jg.ownerId);
                if (team != null)
                {
                    return team.TeamName;
                }
            }
            return jg.ownerId.ToString();
        }

        /// <summary>
        /// 检查坐标串并整理成 "lng,lat;lng,lat"；点需一个坐标，线至少两个，区域至少三个。不合法返回 null
        /// </summary>
        private string CheckPoints(string text, int geoType)
        {
            List<string> pts = new List<string>();
            // Pairs may be separated by ';' or by line breaks. For example,
            // "116.3,39.9;\r\n116.4,39.8" gives two pieces. RemoveEmptyEntries drops empty pieces,
            // but whitespace-only pieces remain, hence the check below.
            foreach (string s in text.Split(new char[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (s.Trim() == "")
                {
                    continue;
                }
                string[] ll = s.Split(',');
                double lng, lat;
                // Each piece needs exactly one comma, and both halves must parse with the
                // invariant culture. The decimal point is therefore always '.', whatever the
                // system locale. One bad piece rejects the whole text.
                if (ll.Length != 2
                    || !double.TryParse(ll[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lng)
                    || !double.TryParse(ll[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat))
                {
                    return null;
                }
                // Stores the trimmed text rather than the parsed double, so "116.30" stays
                // "116.30".
                pts.Add(ll[0].Trim() + "," + ll[1].Trim());
            }
            // The count rules apply only to these three types. Any other geoType passes with any
            // count, including zero points, which yields an empty string.
            if (geoType == (int)PostalGeo.GEOTYPE.point && pts.Count != 1)
            {
                return null;
            }
            if (geoType == (int)PostalGeo.GEOTYPE.line && pts.Count < 2)
            {
                return null;
            }
            if (geoType == (int)PostalGeo.GEOTYPE.region && pts.Count < 3)
            {
                return null;
            }
            return string.Join(";", pts.ToArray());
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // A name made only of whitespace counts as empty.
            if (textBoxName.Text.Trim() == "")
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_geo_1"));
                textBoxName.Focus();
                return;
            }
            string points = CheckPoints(textBoxPoints.Text, m_geo.geoType);
            if (points == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_geo_2"));
                textBoxPoints.Focus();
                return;
            }

            // Changes go into a new clone, so m_geo keeps the loaded values if the request fails
            // and the user edits again.
            JsonGeo jg = m_geo.Clone();
            jg.geoName = textBoxName.Text.Trim();
            // The cast to int drops any fractional part.
            jg.deviant = (int)numericDeviant.Value;
            jg.inWarn = checkBoxInWarn.Checked;
            jg.outWarn = checkBoxOutWarn.Checked;
            jg.points = points;

            // 两个请求都自己弹出结果提示
            bool ret;
            if (jg.geoId == 0)
            {
                ret = WebServerThread.WebServer_AddGeo(jg, 0);
            }
            else
            {
                ret = WebServerThread.WebServer_EditGeo(jg, 0);
            }
            // On failure the dialog stays open with the user's input kept.
            if (ret)
            {
                RefreshGeoList();
                Close();
            }
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            // Guards the new-object case even though SetFromMethod already disables the button for
            // it.
            if (m_geo.geoId == 0)
            {
                return;
            }
            if (MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_geo_3") + m_geo.geoName + "?"
                , FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            if (WebServerThread.WebServer_DelGeo(m_geo.geoId))
            {
                RefreshGeoList();
                Close();
            }
        }

        /// <summary>
        /// The list window may not be open, and in that case there is nothing to refresh.
        /// </summary>
        private static void RefreshGeoList()
        {
            if (FormMain.m_mainform.m_FormGeoList != null)
            {
                FormMain.m_mainform.m_FormGeoList.RefreshList();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // 下次由车队树重新创建
            if (FormMain.m_mainform.m_FormGeo == this)
            {
                // Only this instance clears the shared slot. Without this, FormGeoList's
                // double-click would call Select and SetFromMethod on a closed form instead of
                // creating a new one.
                FormMain.m_mainform.m_FormGeo = null;
            }
            base.OnFormClosed(e);
        }
    }
}
