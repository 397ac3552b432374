/*
 * A two-list picker: the left list holds candidate teams from a user, the right list holds the
 * chosen ones, and the arrow buttons move rows between them. m_oteam mirrors the candidate side,
 * so the filter can rebuild the left list without bringing back teams already moved right. The OK
 * button's DialogResult closes the form, after which the caller reads getTeams.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace RalroRa
{
    public partial class FormMulSelTeam : FormUntitle
    {
        /// <summary>
        /// Master list of the candidates that are not on the right side. Every move keeps it in
        /// step with listViewDestTeams, while the filter changes only what the left list displays.
        /// </summary>
        List<Team> m_oteam = new List<Team>();
        public FormMulSelTeam(User user)
        {
            InitializeComponent();
            this.SetFormStyle(false, false, false, true, false, "车队选择", true);
            foreach (Team rolei in user.TeamList)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(rolei.TeamID.ToString());
                item.SubItems.Add(rolei.TeamName);
                item.Tag = rolei;
                listViewOriginTeams.Items.Add(item);
                m_oteam.Add(rolei);
            }
        }
        /// <summary>
        /// Returns the Teams in right-list order, or an empty list when nothing was chosen.
        /// </summary>
        public List<Team> getTeams()
        {
            List<Team> clist = new List<Team>();
            for(int k=0;k<listViewDestTeams.Items.Count;k++)
            {
                Team rolei = listViewDestTeams.Items[k].Tag as Team;
                clist.Add(rolei);
            }
            return clist;
        }
        private void buttonFilter_Click(object sender, EventArgs e)
        {
            listViewOriginTeams.Items.Clear();
            string key = textBoxFilter.Text.ToLower();
            foreach (Team rolei in m_oteam)
            {
                if (key != "" && (rolei.TeamName.ToLower().IndexOf(key) < 0
                    && !rolei.TeamID.ToString().Equals(key)))
                    continue;
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(rolei.TeamID.ToString());
                item.SubItems.Add(rolei.TeamName);
                item.Tag = rolei;
                listViewOriginTeams.Items.Add(item);
            }
        }
        private void buttonToRight_Click(object sender, EventArgs e)
        {
            if(listViewOriginTeams.SelectedItems.Count>0)
            {
                ListViewItem item = listViewOriginTeams.SelectedItems[0];
                Team rolei = item.Tag as Team;
                // The same ListViewItem is reused, so it must leave one ListView before it is
                // added to the other, because WinForms rejects an item that still belongs to
                // another list.
                listViewOriginTeams.Items.Remove(item);
                this.m_oteam.Remove(rolei);
                listViewDestTeams.Items.Add(item);
            }
        }

        private void buttonToLeft_Click(object sender, EventArgs e)
        {
            if (listViewDestTeams.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewDestTeams.SelectedItems[0];
                Team rolei = item.Tag as Team;
                listViewDestTeams.Items.Remove(item);
                // The item is appended whatever the current filter text is, so it may show even
                // when it would not match the filter.
                listViewOriginTeams.Items.Add(item);
                this.m_oteam.Add(rolei);
            }
        }

        private void buttonAllToLeft_Click(object sender, EventArgs e)
        {
            // Teams are copied out before Clear. Fresh rows are then built for them and appended
            // to the end of the candidate list.
            List<Team> t_oteam = new List<Team>();
            for (int k = 0; k < listViewDestTeams.Items.Count; k++)
            {
                Team rolei = listViewDestTeams.Items[k].Tag as Team;
                t_oteam.Add(rolei);
            }
            listViewDestTeams.Items.Clear();
            foreach(Team rolei in t_oteam)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(rolei.TeamID.ToString());
                item.SubItems.Add(rolei.TeamName);
                item.Tag = rolei;
                listViewOriginTeams.Items.Add(item);
                this.m_oteam.Add(rolei);
            }
        }
    }
}
