using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 车队划拨：把 oTeam 移到 dTeam 下
    /// </summary>
    public partial class FormMoveTeam : FormUntitle
    {
        private Team m_oteam;
        private Team m_dteam;

        public FormMoveTeam(Team oTeam, Team dTeam)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_move_team"), false);

            m_oteam = oTeam;
            textBoxOriginName.Text = m_oteam.TeamName;
            m_dteam = dTeam;
            textBoxDestName.Text = m_dteam.TeamName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 服务器确认后 Ajax.OnRsp_MoveTeam 记日志并移动本地车队
            Ajax.Ajax_team_moveTeam(m_oteam, m_dteam);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
