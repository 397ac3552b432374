/*
 * Moves a chosen set of vehicle terminals from one team to another. The constructor fills the list
 * with the given cars' machine numbers. Importing a file replaces the list with the file's numbers
 * that belong to the origin team. Confirming sends one move request per listed number that
 * resolves to a car, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 批量车辆终端划拨 
    /// </summary>
    public partial class FormBatMoveCars :FormUntitle
    {
        
        private Team m_oteam;
        private Team m_dteam;

        public FormBatMoveCars(Team oteam, Team dteam, List<Car> carList)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_transfer"), false);

            m_oteam = oteam;
            textBoxOriginName.Text = m_oteam.TeamName;
            m_dteam = dteam;
            textBoxDestName.Text = m_dteam.TeamName;

            foreach (Car car in carList )
            {
                // Cars with Stoped 1 are listed only when the user Type is 0, and any other
                // nonzero Stoped value is never listed.
                if (car.Stoped == 0 || (car.Stoped == 1 && FormMain.user.Type == 0))   //添加过滤掉停运车辆
                listBoxOrigin.Items.Add(car.MachineNO);
            }
        }
        private void buttonBatMove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_tran_1") + ":" + m_dteam.TeamName
                , FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < listBoxOrigin.Items.Count; i++)
                {
                    // A listed number that no longer resolves to a car is skipped without notice,
                    // and the loop goes on.
                    Car car = FormMain.user.GetCarByMachineNO((string)listBoxOrigin.Items[i]);
                    if (car != null)
                        FormMain.C_Info_MoveCar(car.CarID, m_dteam.TeamID);
                }
                Close();
            }
        }
        private void buttonInput_Click(object sender, EventArgs e)
        {
            // Only the last readable file is used. If none can be read the current list stays
            // unchanged.
            string[] lines1 = Pub.ReadMachineListFile(this);
            if (lines1 != null)
            {
                List<string> machineIDList = new List<string>();
                for (int i = 0; i < lines1.Length; i++)
                {
                    if (Pub.checkMachineNo(lines1[i]))
                        machineIDList.Add(lines1[i]);
                }

				// Gets only numbers that pass checkMachineNo, but the loop below looks up every
				// line of the file.
				FormMain.user.getCarsByMnosFromWeb(machineIDList);
				
                int num = 0;
                listBoxOrigin.Items.Clear();
                for (int i = 0; i < lines1.Length; i++)
                {
                    // FindStringExact skips numbers already added, so a duplicated line in the
                    // file appears once.
                    if (listBoxOrigin.FindStringExact(lines1[i]) == -1)
                    {
                        Car car = FormMain.user.GetCarByMachineNO(lines1[i]);
						
                        if (car != null  )
                        {
						    // Stopped cars hidden from this user are counted for the message
						    // below, while cars of other teams are dropped uncounted. For example,
						    // two stopped lines give num 2.
						    if (car.Stoped == 1 && FormMain.user.Type != 0)
						    num++; 
						    else if(car.TeamID == m_oteam.TeamID)  
						    listBoxOrigin.Items.Add(lines1[i]);
                        }
                    }
                }
                if (num > 0)
                    MessageBox.Show(String.Format(FormStartup.lc.GetStringRes("str_tip_tran_2"), num));
            }
        }
    }
}
