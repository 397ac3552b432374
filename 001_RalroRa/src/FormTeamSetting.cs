/*
 * Edits an existing team, or adds a new one under its parent. For an existing team, the
 * constructor keeps OK disabled until the Ajax_team_getInfo reply reaches OnInfoLoad. OK copies
 * the team, writes the form into the copy through FillTeam and sends it; OnAddTeam or OnUpdateTeam
 * then checks the reply's success flag. Only a successful update copies the edited fields back to
 * the team object and refreshes its tree node, while a successful add reloads the parent's cars.
 * The callbacks check IsDisposed before touching controls or closing.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    /// <summary>
    /// 车队信息：修改车队，或在 ParentTeamID 下新增车队（TeamID 为 -1）
    /// </summary>
    public partial class FormTeamSetting : FormUntitle
    {
        /// <summary>
        /// Shown in place of a hidden password; FillTeam treats this text, left unchanged, as "keep
        /// the existing password".
        /// </summary>
        private const string HIDE_PSW = "***";

        /// <summary>
        /// The team passed in; an update's fields are written back to this same object only after
        /// the server reports success.
        /// </summary>
        private Team m_team;
        /// <summary>
        /// 发送给服务器的副本；服务器确认后才写回 m_team
        /// </summary>
        private Team m_temp;

        public FormTeamSetting(Team team)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            m_team = team;
            // TeamID -1 marks a new team; it chooses the add title here and addTeam in
            // buttonOK_Click.
            if (m_team.TeamID == -1)
            {
                SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_a_team"), false);
            }
            else
            {
                SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_m_team"), false);
            }

            ShowTeam();
            // 车队树里只有基本信息（无密码、联系人、电话、地址），先取完整信息，取到后才能确定
            if (m_team.TeamID != -1)
            {
                // OnInfoLoad re-enables OK whether its parsing succeeds or fails.
                buttonOK.Enabled = false;
                Ajax.Ajax_team_getInfo(m_team, OnInfoLoad);
            }
        }

        private void ShowTeam()
        {
            textBoxTeamName.Text = m_team.TeamName;
            // 隐藏车队密码时显示 ***，不改动则保留原密码
            if (FormMain.user.bHideTeamPsw && m_team.TeamID != -1)
            {
                textBoxPassword.Text = HIDE_PSW;
            }
            else
            {
                textBoxPassword.Text = m_team.Password;
            }
            textBoxLinkman.Text = m_team.TeamLinkman;
            textBoxTel.Text = m_team.TeamTel;
            textBoxAddress.Text = m_team.TeamAddress;
            checkBoxPolicyModCar.Checked = m_team.PolicyModCar == 1;
            checkBoxPolicyOrder.Checked = m_team.PolicyOrder == 1;
            checkBoxPolicyTeamMgr.Checked = m_team.PolicyTeamMgr == 1;
            checkBoxPolicyOverTime.Checked = m_team.PolicyOverTime == 1;
        }

        /// <summary>
        /// team_cs_getInfo 的回复：[id, parentId, name, linkman, updateTime, teamNum, carNum, onlineCount, policy, password, tel, address, ...]
        /// </summary>
        public void OnInfoLoad(string json, object obj)
        {
            // The reply can arrive after the dialog has closed; in that case neither m_team nor
            // the controls are touched.
            if (IsDisposed)
            {
                return;
            }
            try
            {
                // Only indexes 3, 9, 10 and 11 are read. A reply that is not a JSON array, or is
                // too short, throws into the catch below.
                JArray ja = JArray.Parse(json);
                m_team.TeamLinkman = (string)ja[3];
                m_team.Password = (string)ja[9];
                m_team.TeamTel = (string)ja[10];
                m_team.TeamAddress = (string)ja[11];
                // Redraws every field, so anything typed before the reply arrived is replaced.
                ShowTeam();
            }
            catch (Exception ex)
            {
                // 取不到时照常修改，界面上的空白项会一并发送
                FormMain.logger.AddErr(ex, json);
            }
            buttonOK.Enabled = true;
        }

        /// <summary>
        /// 界面内容写入 t
        /// </summary>
        private void FillTeam(Team t)
        {
            t.TeamName = textBoxTeamName.Text.Trim();
            // The existing password is kept only when hiding is on, the team already exists and
            // the box still shows HIDE_PSW. A new team always takes the typed text.
            if (!(FormMain.user.bHideTeamPsw && m_team.TeamID != -1 && textBoxPassword.Text == HIDE_PSW))
            {
                t.Password = textBoxPassword.Text;
            }
            t.TeamLinkman = textBoxLinkman.Text;
            t.TeamTel = textBoxTel.Text;
            t.TeamAddress = textBoxAddress.Text;
            t.PolicyModCar = checkBoxPolicyModCar.Checked ? 1 : 0;
            t.PolicyOrder = checkBoxPolicyOrder.Checked ? 1 : 0;
            t.PolicyTeamMgr = checkBoxPolicyTeamMgr.Checked ? 1 : 0;
            t.PolicyOverTime = checkBoxPolicyOverTime.Checked ? 1 : 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The name is the only required field; a blank or whitespace-only name stops here
            // before anything is sent.
            if (textBoxTeamName.Text.Trim() == "")
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_team_set_1"));
                textBoxTeamName.Focus();
                return;
            }

            // Edits go into a copy made by Team's copy constructor, so a failed request leaves
            // m_team as it was. The callbacks read m_temp's name for their messages.
            m_temp = new Team(m_team);
            FillTeam(m_temp);
            // Disabled to block a second send while the request is pending; every failure path
            // re-enables it.
            buttonOK.Enabled = false;
            try
            {
                if (m_team.TeamID == -1)
                {
                    Ajax.Ajax_team_addTeam(m_temp, Ajax.enumTeamInfoUpdate.All, OnAddTeam);
                }
                else
                {
                    Ajax.Ajax_team_updateTeam(m_temp, Ajax.enumTeamInfoUpdate.All, OnUpdateTeam);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex);
                // Only an exception thrown while starting the request lands here; a failed server
                // reply is handled in the callbacks.
                buttonOK.Enabled = true;
            }
        }

        private static bool IsSuccess(string json)
        {
            try
            {
                JObject jo = JObject.Parse(json);
                // A missing or false "success" gives false, and so does any text that is not a
                // JSON object.
                return jo["success"] != null && (bool)jo["success"];
            }
            catch (Exception ex)
            {
                // 网络失败时 json 是提示文字或空串
                FormMain.logger.AddErr(ex, json);
                return false;
            }
        }

        public void OnAddTeam(string json, object obj)
        {
            if (IsSuccess(json))
            {
                FormMain.m_mainform.Log(StrConst.INFO_TEAM_ADD_OK + "(" + m_temp.TeamName + ")");
                // The parent is looked up by m_temp.ParentTeamID, copied from m_team. If no parent
                // is found, nothing is reloaded but the dialog still closes.
                Team parent = FormMain.user.GetTeamByID(m_temp.ParentTeamID);
                if (parent != null)
                {
                    FormMain.m_mainform.ReloadTeamCars(parent);
                }
                CloseOK();
            }
            else
            {
                // The dialog may already be closed; the failure message is shown either way.
                if (!IsDisposed)
                {
                    buttonOK.Enabled = true;
                }
                MessageBox.Show(StrConst.INFO_TEAM_ADD_FAIL + m_temp.TeamName);
            }
        }

        public void OnUpdateTeam(string json, object obj)
        {
            if (IsSuccess(json))
            {
                // The copy is field by field, so m_team stays the same object that updateTeamNode
                // receives. Its ID, parent and counts are not changed here.
                m_team.TeamName = m_temp.TeamName;
                m_team.Password = m_temp.Password;
                m_team.TeamLinkman = m_temp.TeamLinkman;
                m_team.TeamTel = m_temp.TeamTel;
                m_team.TeamAddress = m_temp.TeamAddress;
                m_team.PolicyModCar = m_temp.PolicyModCar;
                m_team.PolicyOrder = m_temp.PolicyOrder;
                m_team.PolicyTeamMgr = m_temp.PolicyTeamMgr;
                m_team.PolicyOverTime = m_temp.PolicyOverTime;
                FormMain.m_mainform.Log(StrConst.INFO_TEAM_MOD_OK + "(" + m_team.TeamName + ")");
                FormMain.m_mainform.carListView.updateTeamNode(m_team, false);
                CloseOK();
            }
            else
            {
                if (!IsDisposed)
                {
                    buttonOK.Enabled = true;
                }
                MessageBox.Show(StrConst.INFO_TEAM_MOD_FAIL + m_temp.TeamName);
            }
        }

        private void CloseOK()
        {
            if (!IsDisposed)
            {
                // With DialogResult no longer None, FormUntitle.OnFormClosing lets this close
                // through instead of rerouting it to buttonX3_Click.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
