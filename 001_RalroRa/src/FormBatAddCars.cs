/*
 * Lets the user load tracker numbers from text files, check them and send them in one request that
 * adds them to a team. Chosen files are read line by line, and each line is trimmed and checked
 * with Pub.checkMachineNo. Valid numbers go into listViewCars once each, keyed by their own text.
 * BatAddBtn_Click sends the list's current order to Ajax.Ajax_team_addGps, and On_team_addGps maps
 * the reply's gpsid array back onto that same order. Numbers the server rejected stay in the list
 * for another try, while a full success closes the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    public partial class FormBatAddCars : FormUntitle
    {
        #region 成员
        Team m_team;
        #endregion 成员

        #region 初始化
        public FormBatAddCars(FormMain fMain, Team team)
        {
            InitializeComponent();
            SetFormStyle(false, false, false, true, false, "批量增加车辆", true);
            m_team = team;
            this.textBoxTeamName.Text = team.TeamName;
            // The permanent-service option can only be changed when the logged-in user's Type is
            // 0; otherwise it keeps its designer default of unchecked.
            this.checkBoxForFree.Enabled = FormMain.user.Type == 0;
        }
        #endregion 初始化

        #region 事件
        private void buttonInput_Click(object sender, EventArgs e)
        {
            string[] macNOs = null;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.CheckFileExists = true;
            dlg.DefaultExt = "txt";
            dlg.Filter = "machine list (*.txt)|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                List<string> lines = new List<string>();
                for (int z = 0; z < dlg.FileNames.Length; z++)
                {
                    try
                    {
                        // A file that cannot be read is skipped without notice, so the list is
                        // built from the files that could be read.
                        lines.AddRange(File.ReadAllLines(dlg.FileNames[z]));
                    }
                    catch
                    {
                    }
                }
                macNOs = lines.ToArray();
            }
            // When the dialog is cancelled, macNOs stays null and the list is simply cleared.
            updateList(macNOs);
        }
        private void updateList(String[] machineNOs)
        {
            this.listViewCars.Items.Clear();
            string macNo = "";
            if (machineNOs != null)
            {
                for (int i = 0; i < machineNOs.Length; i++)
                {
                    macNo = machineNOs[i].Trim();
                    if (Pub.checkMachineNo(macNo))
                    {
                        // The item key is the number itself, so a number repeated across lines or
                        // files is added only once.
                        if (!this.listViewCars.Items.ContainsKey(macNo))
                            this.listViewCars.Items.Add(macNo, macNo, 0);
                    }
                    else
                    {
                        // One message box appears for each invalid line, blank lines included.
                        MyMessageBox.Show(macNo + " 终端编号不正确");
                    }
                }
                this.labelMnoCount.Text = this.listViewCars.Items.Count.ToString();
            }
        }
        private void BatAddBtn_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show(this, "是否确认批量填加车辆到车队:" + this.m_team.TeamName, "警告", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            List<string> gpsMno = new List<string>();
            for (int i = 0; i < this.listViewCars.Items.Count; i++)
            {
                gpsMno.Add(listViewCars.Items[i].Text);
            }
            // The third argument encodes the radio choice as 1 for vehicle and 2 for person.
            Ajax.Ajax_team_addGps(this.m_team, this.checkBoxForFree.Checked, this.radioButtonCar.Checked ? 1 : 2, gpsMno, this.On_team_addGps);
        }
        public void On_team_addGps(string json, object tag)
        {
            JObject rsp = JObject.Parse(json);
            if ((bool)rsp["success"] && (int)rsp["error"] == 0)
            {
                List<string> failmnos = new List<string>();
                JArray gpsids = (JArray)rsp["gpsid"];
                for (int i = 0; i < gpsids.Count; i++)
                {
                    // Entry i of gpsid lines up with list item i, so the list must not change
                    // while the request is pending. A zero id marks that number as failed.
                    if ((int)gpsids[i] == 0)
                        failmnos.Add(listViewCars.Items[i].Text);
                }
                if (failmnos.Count == 0)
                {
                    MessageBox.Show("批量添加成功");
                    FormMain.m_mainform.LogRsp("车辆添加成功批量添加成功");
                    this.Close();
                }
                else
                {
                    // Replaces the list with only the failed numbers, so pressing the button again
                    // retries just those.
                    updateList(failmnos.ToArray());
                    MessageBox.Show("失败数量:" + failmnos.Count);
                    FormMain.m_mainform.LogRsp("车辆添加失败：批量添加失败" + failmnos.Count);
                }
            }
            // The team's cars are reloaded whether or not the reply reported success.
            FormMain.m_mainform.ReloadTeamCars(m_team);
        }
        #endregion 事件

        private void textBoxPwd_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            TextBox twxt = (TextBox)sender;
            ImeManager.ChangeIme(twxt.Handle);
        }

    }
}
