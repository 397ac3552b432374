/*
 * Moves a set of origin teams into one destination team. The left list starts with the team passed
 * in and grows through the multi-select dialog. The right list shows the current user's teams and
 * can be narrowed by a text filter. Each row keeps its Team in Tag, and after the user confirms,
 * the move button reads those Tags back and calls Ajax_team_moveTeam once per origin row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    public partial class FormMoveTeams : FormUntitle
    {
        private Team m_oteam = null;
        private Team m_dteam = null;
        private User m_user = null;

        public FormMoveTeams(User user, Team oteam)
        {
            InitializeComponent();
            this.SetFormStyle(false, false, false, true, false, "车队划拨", true);
            this.m_oteam = oteam;
            this.m_user = user;
            // A null team leaves the origin list empty until teams are added through buttonInput.
            // The first column has zero width, so the ID and name go into the second and third
            // subitems.
            if (oteam != null)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(oteam.TeamID.ToString());
                item.SubItems.Add(oteam.TeamName);
                item.Tag = oteam;
                listViewOriginTeams.Items.Add(item);
            }
            foreach (Team rolei in m_user.TeamList)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(rolei.TeamID.ToString());
                item.SubItems.Add(rolei.TeamName);
                item.Tag = rolei;
                listViewDestTeams.Items.Add(item);
            }
        }

        private void buttonBatMove_Click(object sender, EventArgs e)
        {
            if (listViewDestTeams.SelectedItems.Count == 0)
            {
                MyMessageBox.Show("请选择目标车队");
                return;
            }
            // MultiSelect is off, so index 0 is the only selected row.
            m_dteam = listViewDestTeams.SelectedItems[0].Tag as Team;
            DialogResult r = MyMessageBox.Show(this, "是否确认将车辆划拨到车队:" + m_dteam.TeamName, "警告",
                                               MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                // Choosing No leaves the dialog open with both lists unchanged. Yes sends one move
                // per origin row and then closes the dialog.
                for (int k = 0; k < listViewOriginTeams.Items.Count; k++)
                {
                    Ajax.Ajax_team_moveTeam(listViewOriginTeams.Items[k].Tag as Team, m_dteam);
                }
                Close();
            }
        }

        private void buttonInput_Click(object sender, EventArgs e)
        {
            // The picker is filled from FormMain.user rather than m_user. Only its right-hand list
            // is read, and only after OK.
            FormMulSelTeam frmse = new FormMulSelTeam(FormMain.user);
            frmse.ShowDialog(this);
            if (frmse.DialogResult == DialogResult.OK)
            {
                List<Team> clist = frmse.getTeams();
                foreach (Team rolei in clist)
                {
                    ListViewItem item = new ListViewItem();
                    item.SubItems.Add(rolei.TeamID.ToString());
                    item.SubItems.Add(rolei.TeamName);
                    item.Tag = rolei;
                    listViewOriginTeams.Items.Add(item);
                }
            }
        }

        private void buttonFilter_Click(object sender, EventArgs e)
        {
            listViewDestTeams.Items.Clear();
            string key = textBoxFilter.Text.ToLower();
            foreach (Team rolei in m_user.TeamList)
            {
                // An empty key keeps every team. Otherwise a team stays when its lower-cased name
                // contains the key or its ID text equals it. For example, key "12" keeps ID 12 and
                // a team named "Line12", but drops ID 120 named "East".
                if (key != "" && (rolei.TeamName.ToLower().IndexOf(key) < 0
                     && !rolei.TeamID.ToString().Equals(key)))
                    continue;
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(rolei.TeamID.ToString());
                item.SubItems.Add(rolei.TeamName);
                item.Tag = rolei;
                listViewDestTeams.Items.Add(item);
            }
        }
    }
}
