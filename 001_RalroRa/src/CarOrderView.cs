/*
 * Lets an operator send orders to a list of checked cars, one at a time or as a batch loaded from
 * Excel, and logs each reply. The query, set, control and SMS buttons validate their input and
 * call FormMain.C_Set_Order once per checked car. The public Rsp* methods take replies, add a line
 * to the newest-first command log, and fill in the matching batch row. A batch runs on a
 * thread-pool thread that sends one CmdNode at a time and waits up to five seconds on eventBat for
 * RspSendCmd. The sending thread hands screen updates back through sendMessage, which uses
 * BeginInvoke to run them on the UI thread.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using DevComponents.DotNetBar;
using System.Collections.Generic;

using DevComponents.DotNetBar.Rendering;
namespace RalroRa
{
    public partial class CarOrderView : UserControl
    {
        /// <summary>
        /// One line of the command log. The log list view shows time as its first visible column
        /// and description as its second.
        /// </summary>
        public class CarOrderLog
        {
            public DateTime time;
            public string description;
        }

        /// <summary>
        /// One row of the batch grid and of the Excel sheet, with fields in column order. All
        /// fields are display strings. An empty recvTime marks a row that the Rsp* handlers may
        /// still fill in.
        /// </summary>
        public class CmdNode
        {
            public string MNO;
            public string cmdType;
            public string paramName;
            public string paramValue;
            public string sendTime;
            public string recvTime;
            public string result;
        }

        /// <summary>
        /// Backs the virtual listLog. Index 0 is the newest entry, and VirtualListSize must be
        /// reset whenever the count changes.
        /// </summary>
        List<CarOrderLog> m_listCOV = new List<CarOrderLog>();

        public CarOrderView()
        {
            InitializeComponent();

            // Applies Pub.InitListViewHeight to all three list views after the designer has built
            // them.
            Pub.InitListViewHeight(listCar);
            Pub.InitListViewHeight(listLog);
            Pub.InitListViewHeight(listBatOrder);
            // Selects the first send mode so that btnBatSend_Click always finds a SelectedItem.
            cobSendWay.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the SMS tab only to users whose Type is 0. btnSms_Click repeats the same check.
        /// </summary>
        public void setLoginStatus()
        {
            if (FormMain.user.Type == 0)
            {
                tabItem4.Visible = true;
            }
            else
            {
                tabItem4.Visible = false;
            }
        }
        /// <summary>
        /// Empties the target list so no car stays selected for the next user, and hides the SMS
        /// tab.
        /// </summary>
        public void setLogoutStatus()
        {
            clearCars();
            tabItem4.Visible = false;
        }

        /// <summary>
        /// Makes the given car the only checked target. A car with Stoped equal to 1 is refused
        /// with a message unless the user's Type is 0.
        /// </summary>
        public void addCar(Car car)
        {
            if (car.Stoped == 1 && FormMain.user.Type != 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_ord_1") + ":[" + car.CarNO + "]" + FormStartup.lc.GetStringRes("str_tip_car_ord_2") + "!");
                return;
            }

            // Cars are matched by CarID. A match is checked and every other row is unchecked, so a
            // car already in the list is not added twice.
            bool bFind = false;
            foreach (ListViewItem item in listCar.Items)
            {
                Car c = item.Tag as Car;
                if (c.CarID == car.CarID)
                {
                    item.Checked = true;
                    bFind = true;
                }
                else
                {
                    item.Checked = false;
                }
            }

            if (!bFind)
            {
                ListViewItem item = new ListViewItem();
                item.Text = car.CarNO;
                item.Tag = car;
                item.Checked = true;
                listCar.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the whole target list with the given cars, all of them checked. Refused cars
        /// are counted and reported in one message, not one per car. Example: 5 cars with 2 stopped
        /// gives 3 rows and a message showing [2].
        /// </summary>
        public void addCar(List<Car> cars)
        {
            int count = 0;
            // The list is cleared before the loop, so an empty input list leaves no targets.
            clearCars();
            foreach (Car c in cars)
            {
                if (c.Stoped == 1 && FormMain.user.Type != 0)
                {
                    ++count;
                    continue;
                }

                ListViewItem item = new ListViewItem();
                item.Text = c.CarNO;
                item.Tag = c;
                item.Checked = true;
                listCar.Items.Add(item);
            }

            if (count > 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_ord_3") + ":[" + count.ToString() + "]" + FormStartup.lc.GetStringRes("str_tip_car_ord_4") + "!");
            }
        }
        /// <summary>
        /// Collects the Car held in the Tag of each checked row. All four send buttons use this
        /// list, and each one stops when it is empty.
        /// </summary>
        List<Car> getSelectedCarList()
        {
            List<Car> cars = new List<Car>();
            foreach (ListViewItem item in listCar.CheckedItems)
            {
                cars.Add((Car)item.Tag);
            }
            return cars;
        }

        public void clearCars()
        {
            listCar.Items.Clear();
        }

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listCar.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Inverts the check mark on every row.
        /// </summary>
        private void btnReserve_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listCar.Items)
            {
                if (item.Checked)
                {
                    item.Checked = false;
                }
                else
                {
                    item.Checked = true;
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearCars();
        }

        /// <summary>
        /// Builds the visible row for an index in listLog. The new item's own text stays empty and
        /// fills the zero-width ID column. The time and description become sub-items 1 and 2, which
        /// listLog_MouseDoubleClick relies on.
        /// </summary>
        private void listViewLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem item = new ListViewItem();
            CarOrderLog cov = m_listCOV[e.ItemIndex];
            item.SubItems.Add(cov.time.ToString(Pub.strDateTimeFormat));
            item.SubItems.Add(cov.description);
            e.Item = item;
        }

        /// <summary>
        /// Adds a time-stamped entry for car c at the top of the log, then resizes the virtual list
        /// so it shows the new entry.
        /// </summary>
        void addCarOrderLog(Car c, string desc)
        {
            CarOrderLog coi = new CarOrderLog();
            coi.time = DateTime.Now;
            // A reading of the form VINLBV=<integer> is turned into whole volts by integer
            // division by 100. Example: "VINLBV=1250" becomes "VINLBV=12V". If the value is not an
            // integer, the error is logged and the text is kept as it came.
            try
            {
                if (desc.Contains("VINLBV="))
                {
                    desc = "VINLBV=" + (int.Parse(desc.Replace("VINLBV=", "")) / 100).ToString() + "V";
                }
            }
            catch(Exception er)
            {
                FormMain.logger.AddErr(er, "VINLBV转换错误");
            }
            coi.description = c.CarNO + "  " + desc;
            // Inserting at index 0 keeps the newest entry first. The old index of every existing
            // entry moves down by one.
            m_listCOV.Insert(0, coi);
            listLog.BeginUpdate();
            listLog.VirtualListSize = m_listCOV.Count;
            listLog.EndUpdate();
        }

        /// <summary>
        /// This runs on both check and uncheck of DestOther. Because the two radio buttons share a
        /// panel, reading DestOwner is enough to decide whether a custom number may be typed.
        /// </summary>
        private void radioButtonDestOther_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDestOwner.Checked)
            {
                textBoxDestNo.Enabled = false;
            }
            else
            {
                textBoxDestNo.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the answer to a send. It logs success or the error text, and if a batch is
        /// waiting on this car it stores the code and wakes threadBatSend.
        /// </summary>
        public void RspSendCmd(Car car, int iRet)
        {
            string strRet = "";
            if (iRet == ERROR_CODE.ERR_OK)
            {
                strRet = FormStartup.lc.GetStringRes("str_tip_car_ord_5");
            }
            else
            {
                strRet = FormStartup.lc.GetStringRes("str_tip_car_ord_6") + ":" + ERROR_CODE.GetErrorString(iRet);
            }
            addCarOrderLog(car, strRet);

            // Both conditions are needed. Without bBatSending, a late reply could set the event
            // for a batch that has stopped. Without the MachineNO match, a reply from some other
            // car would count as the answer for the current row.
            if (bBatSending && car.MachineNO == strBatMNO)
            {
                // iBatResult must be written before eventBat.Set, because the batch thread reads
                // it as soon as WaitOne returns.
                iBatResult = iRet;
                eventBat.Set();
            }
        }

        /// <summary>
        /// Logs a parameter query reply. It counts as a success only when r is "1" and v is not
        /// "fail" in either case shown. It then completes the first unanswered batch row of the
        /// query type for this machine number whose parameter name matches n, ignoring case.
        /// </summary>
        public void RspQueryParam(Car c, string n, string v, string r)
        {
            if (r == "1" && v != "fail" && v != "FAIL")
            {
                addCarOrderLog(c, n + "=" + v );
            }
            else
            {
                addCarOrderLog(c, n + FormStartup.lc.GetStringRes("str_tip_car_ord_7"));
            }

            foreach (CmdNode cmd in m_listBat)
            {
                if (c.MachineNO == cmd.MNO 
                    && cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_8") 
                    && n.Equals(cmd.paramName, StringComparison.CurrentCultureIgnoreCase)
                    && cmd.recvTime.Length == 0)
                {
                    // Filling recvTime closes the row, so later replies for the same name go to
                    // the next matching row. On a match the returned value replaces paramValue and
                    // the result is set to str_error_code_35 whatever r is.
                    cmd.recvTime = DateTime.Now.ToString();
                    cmd.paramValue = v;
                    cmd.result = FormStartup.lc.GetStringRes("str_error_code_35");
                    // The Rsp* handlers can be called off the UI thread, so the grid refresh goes
                    // through sendMessage rather than touching listBatOrder directly.
                    sendMessage((int)T_MSG.MSG_UPDATE_LIST, null, null);
                    break;
                }
            }
        }

        /// <summary>
        /// Logs a set-parameter reply as accepted when r is "1", otherwise as refused. It then
        /// closes the first unanswered batch row of the set type for the same machine number and
        /// parameter name, ignoring case.
        /// </summary>
        public void RspModifyConfig(Car c, string n, string v, string r)
        {
            if (r == "1")
            {
                addCarOrderLog(c, n + FormStartup.lc.GetStringRes("str_tip_car_ord_9"));
            }
            else
            {
                addCarOrderLog(c, n + FormStartup.lc.GetStringRes("str_tip_car_ord_10"));
            }

            foreach (CmdNode cmd in m_listBat)
            {
                if (c.MachineNO == cmd.MNO
                    && cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_11") 
                    && n.Equals(cmd.paramName, StringComparison.CurrentCultureIgnoreCase)
                    && cmd.recvTime.Length == 0)
                {
                    cmd.recvTime = DateTime.Now.ToString();
                    if (r == "1")
                    {
                        cmd.result = FormStartup.lc.GetStringRes("str_error_code_35");
                    }
                    else
                    {
                        cmd.result = FormStartup.lc.GetStringRes("str_error_code_39");
                    }
                    sendMessage((int)T_MSG.MSG_UPDATE_LIST, null, null);
                    break;
                }
            }
        }

        /// <summary>
        /// Turns a control reply pair (n, v) into its display name. For n 0 and 1 the pairs follow
        /// the same coding btnControl_Click and ExecuteCmd send: (0,1) gives resource 12, (0,0)
        /// gives 13, (1,1) gives 14 and (1,0) gives 15. For n 2 and 3 only n is checked. Any other
        /// pair, n "4" included, gives resource 18.
        /// </summary>
        string getCtrlName(string n, string v)
        {
            if (n == "0" && v == "1")
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_12");
            }
            else if (n == "0" && v == "0")
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_13");
            }
            else if (n == "1" && v == "1")
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_14");
            }
            else if (n == "1" && v == "0")
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_15");
            }
            else if (n == "2")
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_16");
            }
            else if (n == "3")
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_17");
            }
            else 
            {
                return FormStartup.lc.GetStringRes("str_tip_car_ord_18");
            }
        }

        /// <summary>
        /// Logs a remote control reply with its name and outcome. It then closes the first
        /// unanswered control row for this machine whose paramName equals that name. A row also
        /// matches when the name is resource 38 and the row holds resource 14 or 15.
        /// </summary>
        public void RspRemoteCtrl(Car c, string n, string v, string r)
        {
            string ctrlName = getCtrlName(n, v);
            if (r == "1")
            {
                addCarOrderLog(c, ctrlName + "," + FormStartup.lc.GetStringRes("str_tip_car_ord_19"));
            }
            else
            {
                addCarOrderLog(c, ctrlName + "," + FormStartup.lc.GetStringRes("str_tip_car_ord_20"));
            }
            foreach (CmdNode cmd in m_listBat)
            {
                if (c.MachineNO == cmd.MNO
                    && cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_37"))
                {
                    // The missing braces are deliberate. The recvTime test below is nested inside
                    // this name test, so break only ends the loop after a row has been updated.
                    if (   ctrlName == cmd.paramName 
                        || (ctrlName == FormStartup.lc.GetStringRes("str_tip_car_ord_38") && (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_14") || cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_15")))
                    )
                    if (cmd.recvTime.Length == 0)
                    {
                        cmd.recvTime = DateTime.Now.ToString();
                        if (r == "1")
                        {
                            cmd.result = FormStartup.lc.GetStringRes("str_error_code_35");
                        }
                        else
                        {
                            cmd.result = FormStartup.lc.GetStringRes("str_error_code_39");
                        }
                        sendMessage((int)T_MSG.MSG_UPDATE_LIST, null, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Logs an SMS reply. It closes the first unanswered SMS batch row for this machine whose
        /// paramName equals destsim, ignoring case. Batch rows keep the destination number in
        /// paramName and the text in paramValue.
        /// </summary>
        public void RspTrackerSMS(Car c, string destsim, string r)
        {
            if (r == "1")
            {
                addCarOrderLog(c, FormStartup.lc.GetStringRes("str_tip_car_ord_21"));
            }
            else
            {
                addCarOrderLog(c, FormStartup.lc.GetStringRes("str_tip_car_ord_22"));
            }
            foreach (CmdNode cmd in m_listBat)
            {
                if (c.MachineNO == cmd.MNO
                    && cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_23")
                    && destsim.Equals(cmd.paramName, StringComparison.CurrentCultureIgnoreCase)
                    && cmd.recvTime.Length == 0)
                {
                    cmd.recvTime = DateTime.Now.ToString();
                    if (r == "1")
                    {
                        cmd.result = FormStartup.lc.GetStringRes("str_error_code_35");
                    }
                    else
                    {
                        cmd.result = FormStartup.lc.GetStringRes("str_error_code_39");
                    }
                    sendMessage((int)T_MSG.MSG_UPDATE_LIST, null, null);
                    break;
                }
            }
        }

        /// <summary>
        /// Sends a parameter query to each checked car using order kind 0. The name is trimmed and
        /// uppercased, and the value is empty.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string key = textBox1.Text;

            List<Car> cars = getSelectedCarList();
            if (cars.Count == 0)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_24"));
                return;
            }

            // The combo box can be edited, so its Text is checked rather than SelectedIndex. Any
            // typed name is accepted.
            if (comboBoxQueryName.Text == "")
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_ord_25"));
                comboBoxQueryName.Focus();
                return;
            }

            foreach (Car car in cars)
            {
                FormMain.C_Set_Order(car.CarID, 0, comboBoxQueryName.Text.Trim().ToUpper(), "");
            }
        }

        /// <summary>
        /// Sends a parameter change to each checked car using order kind 1. The name and the value
        /// must both be non-empty, and both are trimmed and uppercased before sending.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            List<Car> cars = getSelectedCarList();
            if (cars.Count == 0)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_24"));
                return;
            }

            if (comboBoxConfigName.Text == "")
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_ord_25"));
                comboBoxConfigName.Focus();
                return;
            }

            if (textBoxConfigValue.Text == "")
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_ord_26"));
                textBoxConfigValue.Focus();
                return;
            }

            foreach (Car car in cars)
            {
                FormMain.C_Set_Order(car.CarID, 1, comboBoxConfigName.Text.Trim().ToUpper(), textBoxConfigValue.Text.Trim().ToUpper());
            }
        }
        /// <summary>
        /// Sends the control chosen by the radio buttons to each checked car using order kind 2.
        /// The InitCCID choice is sent instead as a kind 1 set of CID with a fixed value.
        /// </summary>
        private void btnControl_Click(object sender, EventArgs e)
        {
            List<Car> cars = getSelectedCarList();
            if (cars.Count == 0)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_24"));
                return;
            }

            if (radioButtonInitCCID.Checked)
            {
                foreach(Car c in cars)
                {
                    FormMain.C_Set_Order(c.CarID, 1, "CID", "00000000");
                }
            }
            else
            {
                // Both values start at -1. Controls that carry no sub-command, such as restart and
                // balance query, send "-1" as the value.
                int ctrlCmd = -1;
                int ctrlSubCmd = -1;
               
                if (radioButtonYCSF.Checked)//远程设防
                {
                    ctrlCmd = 0;
                    ctrlSubCmd = 1;
                }
                else if (radioButtonYCCF.Checked)//远程撤防
                {
                    ctrlCmd = 0;
                    ctrlSubCmd = 0;
                }
                else if (radioButtonKY.Checked)//开油
                {
                    ctrlCmd = 1;
                    ctrlSubCmd = 1;
                }
                else if (radioButtonDY.Checked)//断油
                {
                    ctrlCmd = 1;
                    ctrlSubCmd = 0;
                }
                else if (radioButtonCQZD.Checked)//重启终端
                {
                    ctrlCmd = 2;
                }
                else if (radioButtonQueryMon.Checked)//话费查询
                {
                    ctrlCmd = 4;
                }

                foreach (Car car in cars)
                {
                    FormMain.C_Set_Order(car.CarID, 2, ctrlCmd.ToString(), ctrlSubCmd.ToString());
                }
            }
        }

        /// <summary>
        /// Sends an SMS through each checked car using order kind 3. Only users with Type 0 may do
        /// this.
        /// </summary>
        private void btnSms_Click(object sender, EventArgs e)
        {
            if (FormMain.user.Type != 0)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_27"));
                return;
            }

            List<Car> cars = getSelectedCarList();
            if (cars.Count == 0)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_24"));
                return;
            }

            if (textBoxCont.Text.Length == 0)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_28"));
                return;
            }

            // An empty destination is sent when the owner button is checked. ExecuteCmd accepts an
            // empty destination in batch rows for the same reason.
            string strDestSim = "";
            if (!radioButtonDestOwner.Checked)
            {
                if (textBoxDestNo.Text.Length == 0)
                {
                    MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_car_ord_29"));
                    return;
                }
                strDestSim = textBoxDestNo.Text;
            }

            foreach (Car car in cars)
            {
                FormMain.C_Set_Order(car.CarID, 3, strDestSim, textBoxCont.Text);
            }
        }

        /// <summary>
        /// Rows of the batch grid. The UI thread loads or clears it, and threadBatSend and the Rsp*
        /// handlers update its rows in place. The VirtualListSize of listBatOrder must equal its
        /// Count.
        /// </summary>
        List<CmdNode> m_listBat = new List<CmdNode>();

        /// <summary>
        /// Stops any batch that is running and replaces the grid with the rows of every table in
        /// the chosen workbook.
        /// </summary>
        private void btnBatLoad_Click(object sender, EventArgs e)
        {
            // Clearing the flag and then setting the event makes a waiting threadBatSend return
            // from WaitOne and leave its loop before the list is cleared.
            bBatSending = false;
            eventBat.Set();

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;
            ofd.DefaultExt = "xls";
            ofd.Filter = "Excel2003(*.xls)|*.xls|Excel2007(*.xlsx)|*.xlsx";
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                // The virtual size drops to 0 before m_listBat is cleared, so the list never asks
                // RetrieveVirtualItem for an index that no longer exists.
                listBatOrder.BeginUpdate();
                listBatOrder.VirtualListSize = 0;
                listBatOrder.EndUpdate();
                m_listBat.Clear();

                DataSet ds = ExcelTool.LoadDataFromExcel(ofd.FileName);
                if (ds != null)
                {
                    foreach (DataTable dt in ds.Tables)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            try
                            {
                                CmdNode cmd = new CmdNode();
                                // Columns are read by position: 0 device number, 1 command type, 2
                                // name, 3 value, 4 send time, 5 reply time, 6 result. Fields for
                                // columns the sheet lacks stay null, except recvTime, which is
                                // empty. A row that throws is logged and skipped.
                                cmd.MNO = dr.ItemArray[0]?.ToString() ?? "";
                                cmd.cmdType = dr.ItemArray[1]?.ToString() ?? "";
                                if (dr.ItemArray.Length > 2)
                                {
                                    cmd.paramName = dr.ItemArray[2]?.ToString() ?? "";
                                }
                                if (dr.ItemArray.Length > 3)
                                {
                                    cmd.paramValue = dr.ItemArray[3]?.ToString() ?? "";
                                }

                                if (dr.ItemArray.Length > 4)
                                {
                                    cmd.sendTime = dr.ItemArray[4]?.ToString() ?? "";
                                }
                                if (dr.ItemArray.Length > 5)
                                {
                                    cmd.recvTime = dr.ItemArray[5]?.ToString() ?? "";
                                }
                                else
                                {
                                    cmd.recvTime = "";
                                }
                                if (dr.ItemArray.Length > 6)
                                {
                                    cmd.result = dr.ItemArray[6]?.ToString() ?? "";
                                }
                                
                                m_listBat.Add(cmd);
                            }
                            catch (Exception ex)
                            {
                                FormMain.logger.AddErr(ex, null);
                            }
                        }
                    }
                }

                // Runs even when the workbook could not be read, so the grid shows 0 rows.
                listBatOrder.BeginUpdate();
                listBatOrder.VirtualListSize = m_listBat.Count;
                listBatOrder.EndUpdate();
            }
        }

        /// <summary>
        /// Exports the batch grid to Excel in the same column order that btnBatLoad_Click reads.
        /// </summary>
        private void btnBatSave_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Starts at 1 to skip the zero-width ID column, which leaves exactly the seven columns
            // that match CmdNode's fields.
            for (int i = 1; i < listBatOrder.Columns.Count; ++i)
            {
                ColumnHeader ch = listBatOrder.Columns[i];
                dt.Columns.Add(ch.Text);
            }

            foreach(CmdNode cmd in m_listBat)
            {
                DataRow dr = dt.NewRow();
                dr[0] = cmd.MNO;
                dr[1] = cmd.cmdType;
                dr[2] = cmd.paramName;
                dr[3] = cmd.paramValue;
                dr[4] = cmd.sendTime;
                dr[5] = cmd.recvTime;
                dr[6] = cmd.result;
                dt.Rows.Add(dr);
            }

            // When the grid is empty, the user may instead export three sample rows showing the
            // query, set and control formats. Answering No exports nothing.
            if (dt.Rows.Count == 0)
            {
                if (MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_bat_ser_2") + "?", FormStartup.lc.GetStringRes("str_tip"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = "100000000";
                    dr[1] = FormStartup.lc.GetStringRes("str_tip_car_ord_8");
                    dr[2] = "PSW";
                    dr[3] = "";
                    dr[4] = "";
                    dr[5] = "";
                    dr[6] = "";
                    dt.Rows.Add(dr);

                    dr = dt.NewRow();
                    dr[0] = "100000001";
                    dr[1] = FormStartup.lc.GetStringRes("str_tip_car_ord_11");
                    dr[2] = "PSW";
                    dr[3] = "123456";
                    dr[4] = "";
                    dr[5] = "";
                    dr[6] = "";
                    dt.Rows.Add(dr);

                    dr = dt.NewRow();
                    dr[0] = "100000002";
                    dr[1] = FormStartup.lc.GetStringRes("str_tip_car_ord_37");
                    dr[2] = FormStartup.lc.GetStringRes("str_tip_car_ord_13");
                    dr[3] = "";
                    dr[4] = "";
                    dr[5] = "";
                    dr[6] = "";
                    dt.Rows.Add(dr);
                }

                else
                {
                    return;
                }
            }
            ExcelTool.ExportExcel(dt,"");
        }

        /// <summary>
        /// Empties the grid and its backing list. The virtual size is reset first, for the same
        /// reason as in btnBatLoad_Click.
        /// </summary>
        private void btnBatClear_Click(object sender, EventArgs e)
        {
            listBatOrder.BeginUpdate();
            listBatOrder.VirtualListSize = 0;
            listBatOrder.EndUpdate();
            m_listBat.Clear();
        }
 
        //消息处理
        enum T_MSG { MSG_UPDATE_LIST, MSG_BAT_OVER };
        /// <summary>
        /// Signature used to marshal a message and its two optional arguments onto the control's UI
        /// thread.
        /// </summary>
        delegate void InvokeMessage(T_MSG msg, object wParam, object lParam);
        /// <summary>
        /// Queues handleMessage on the UI thread without waiting for it. Any exception from
        /// BeginInvoke is swallowed, so a call made before the control has a handle, or after it is
        /// gone, has no effect.
        /// </summary>
        void sendMessage(int msg, object wParam, object lParam)
        {
            try
            {
                InvokeMessage im = new InvokeMessage(handleMessage);
                BeginInvoke(im, (T_MSG)msg, wParam, lParam);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on the UI thread. MSG_UPDATE_LIST makes the virtual grid redraw and fetch its rows
        /// again from m_listBat. MSG_BAT_OVER puts the idle label back on the send button, which is
        /// the text btnBatSend_Click checks to decide whether to start or stop.
        /// </summary>
        void handleMessage(T_MSG msg, object wParam, object lParam)
        {
            switch (msg)
            {
                case T_MSG.MSG_UPDATE_LIST:
                    listBatOrder.BeginUpdate();
                    listBatOrder.EndUpdate();
                    break;
                case T_MSG.MSG_BAT_OVER:
                    btnBatSend.Text = FormStartup.lc.GetStringRes("str_tip_car_ord_30");
                    break;
            }
        }

        /// <summary>
        /// True while a batch may continue. The UI thread clears it to stop a batch, and the thread
        /// checks it after each wait.
        /// </summary>
        private bool bBatSending = false;
        /// <summary>
        /// Result code that RspSendCmd stores for the row being sent. Reset to 0 before each send.
        /// </summary>
        private int iBatResult = 0;
        /// <summary>
        /// Machine number of the row in flight. RspSendCmd only wakes the batch when the reply
        /// comes from this machine.
        /// </summary>
        private string strBatMNO = "";
        /// <summary>
        /// Manual reset, so it is reset before each send. A set made by RspSendCmd, or by a stop
        /// request, stays set until the next row.
        /// </summary>
        private ManualResetEvent eventBat = new ManualResetEvent(false);

        /// <summary>
        /// Sends each batch row in order, one at a time. The argument is the text of the chosen
        /// send mode. When that text equals resource 31, rows whose result is already
        /// str_error_code_35 are skipped. Each row gets a fresh send time and an empty recvTime.
        /// </summary>
        void threadBatSend(object obj)
        {
            try
            {
                string strSendWay = (string)obj;
                foreach (CmdNode node in m_listBat)
                {
                    if (strSendWay == FormStartup.lc.GetStringRes("str_tip_car_ord_31"))//仅失败
                    {
                        if(node.result == FormStartup.lc.GetStringRes("str_error_code_35"))//已执行成功
                        {
                            continue;
                        }
                    }
                    node.recvTime = "";
                    node.sendTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                    strBatMNO = node.MNO;
                    iBatResult = 0;
                    // The reset must come before ExecuteCmd. Otherwise a reply that arrives
                    // quickly could set the event before the wait and then be wiped out.
                    eventBat.Reset();
                    int iret = ExecuteCmd(node);
                    if (iret == ERROR_CODE.ERR_OK)
                    {
                        // Waits up to 5000 ms for the send reply. After a successful send,
                        // recvTime stays empty so that RspQueryParam, RspModifyConfig,
                        // RspRemoteCtrl or RspTrackerSMS can fill it in when the device answers.
                        bool bSign = eventBat.WaitOne(5000, false);
                        if (!bBatSending)//判断是否立刻终止流程
                        {
                            break;
                        }
                        if (bSign)
                        {
                            if (iBatResult == ERROR_CODE.ERR_OK)
                            {
                                node.result = FormStartup.lc.GetStringRes("str_tip_car_ord_32");
                            }
                            else
                            {
                                node.result = ERROR_CODE.GetErrorString(iBatResult);
                                node.recvTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                            }
                        }
                        else
                        {
                            node.result = FormStartup.lc.GetStringRes("str_tip_car_ord_33");
                            node.recvTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                        }
                    }
                    else if (iret == -1)
                    {
                        node.recvTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                        node.result = FormStartup.lc.GetStringRes("str_tip_car_ord_34");
                    }
                    else if (iret == -2)
                    {
                        node.recvTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                        node.result = FormStartup.lc.GetStringRes("str_error_code_36");
                    }
                    else if (iret == -3)
                    {
                        node.recvTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                        node.result = FormStartup.lc.GetStringRes("str_tip_car_ord_35");
                    }
                    else
                    {
                        node.recvTime = DateTime.Now.ToString(Pub.strDateTimeFormat);
                        node.result = FormStartup.lc.GetStringRes("str_error_code_41");
                    }
                    sendMessage((int)T_MSG.MSG_UPDATE_LIST, null, null);
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
            }
            finally
            {
                // Runs however the loop ends, including a stop request or an exception. It clears
                // the flag and returns the button to its idle label.
                bBatSending = false;
                sendMessage((int)T_MSG.MSG_BAT_OVER, null, null);
            }
        }

        /// <summary>
        /// Starts or stops the batch depending on the button's current text. Before either, it asks
        /// FormMain.user.getCarsByMnosFromWeb to look up every machine number in the grid. A start
        /// sets bBatSending before the worker is queued, so the worker's first check sees true.
        /// </summary>
        private void btnBatSend_Click(object sender, EventArgs e)
        {
            List<string> strMNOList = new List<string>();
            for (int i = 0, nCount = m_listBat.Count; i < nCount; ++i)
            {
                strMNOList.Add(m_listBat[i].MNO);
            }
            FormMain.user.getCarsByMnosFromWeb(strMNOList);

            if (btnBatSend.Text == FormStartup.lc.GetStringRes("str_tip_car_ord_30"))
            {
                string strSendWay = cobSendWay.SelectedItem.ToString();
                bBatSending = true;
                ThreadPool.QueueUserWorkItem(new WaitCallback(threadBatSend), strSendWay);
                btnBatSend.Text = FormStartup.lc.GetStringRes("str_tip_car_ord_36");
            }
            else
            {
                // Stopping only clears the flag and wakes the wait. The worker leaves its loop
                // after the current row, and its finally block resets the button.
                bBatSending = false;
                eventBat.Set();
            }
        }

        /// <summary>
        /// Builds the row for an index in listBatOrder. The empty item text fills the hidden ID
        /// column, and the seven CmdNode fields follow in column order.
        /// </summary>
        private void listBatOrder_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem item = new ListViewItem();
            CmdNode cmd = m_listBat[e.ItemIndex];
            item.SubItems.Add(cmd.MNO);
            item.SubItems.Add(cmd.cmdType);
            item.SubItems.Add(cmd.paramName);
            item.SubItems.Add(cmd.paramValue);
            item.SubItems.Add(cmd.sendTime);
            item.SubItems.Add(cmd.recvTime);
            item.SubItems.Add(cmd.result);
            // Paints every cell of a row red when its result is one of eight failure texts,
            // whether set by ExecuteCmd codes, by a timeout, or by a refused reply.
            if ( cmd.result == FormStartup.lc.GetStringRes("str_tip_car_ord_34")
                || cmd.result == FormStartup.lc.GetStringRes("str_error_code_36")
                || cmd.result == FormStartup.lc.GetStringRes("str_tip_car_ord_35")
                || cmd.result == FormStartup.lc.GetStringRes("str_error_code_41")
                || cmd.result == FormStartup.lc.GetStringRes("str_error_code_33")
                || cmd.result == FormStartup.lc.GetStringRes("str_tip_car_ord_33")
                || cmd.result == FormStartup.lc.GetStringRes("str_error_code_37")
                || cmd.result == FormStartup.lc.GetStringRes("str_error_code_39"))
            {
               
               for (int i = 0; i < item.SubItems.Count; ++i)
                {
                    item.SubItems[i].BackColor = Color.Red;
                }
            }
            e.Item = item;
        }

        /// <summary>
        /// Checks one batch row and sends it. Returns 0 after calling C_Set_Order. Returns -1 for
        /// an empty machine number, a missing parameter, an unknown command type or an unknown
        /// control name. Returns -2 when no car has that machine number, and -3 for a car with
        /// Stoped equal to 1 when the user's Type is not 0.
        /// </summary>
        int ExecuteCmd(CmdNode cmd)
        {
            if (cmd.MNO == null || cmd.MNO.Length == 0)
            {
                return -1;
            }

            Car c = FormMain.user.GetCarByMachineNO(cmd.MNO);
            if (c == null)
            {
                return -2;
            }
            if (c.Stoped == 1 && FormMain.user.Type != 0)
            {
                return -3;
            }

            if (cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_8"))//查询参数
            {
                if (cmd.paramName == null || cmd.paramName.Length == 0)
                {
                    return -1;
                }
                FormMain.C_Set_Order(c.CarID, 0, cmd.paramName.Trim().ToUpper(), "");
            }
            else if (cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_11"))//设置参数
            {
                if (cmd.paramName == null || cmd.paramName.Length == 0)
                {
                    return -1;
                }
                if (cmd.paramValue == null || cmd.paramValue.Length == 0)
                {
                    return -1;
                }
                FormMain.C_Set_Order(c.CarID, 1, cmd.paramName.Trim().ToUpper(), cmd.paramValue.Trim().ToUpper());
            }
            else if (cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_37"))//远程控制
            {
                if (cmd.paramName == null || cmd.paramName.Length == 0)
                {
                    return -1;
                }
                int ctrlCmd = -1;
                int ctrlSubCmd = -1;
                // Maps the control display names to the same command and sub-command pairs that
                // btnControl_Click sends. Resource 39 maps to command 4.
                if (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_12"))
                {
                    ctrlCmd = 0;
                    ctrlSubCmd = 1;
                }
                else if (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_13"))
                {
                    ctrlCmd = 0;
                    ctrlSubCmd = 0;
                }
                else if (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_14"))
                {
                    ctrlCmd = 1;
                    ctrlSubCmd = 1;
                }
                else if (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_15"))
                {
                    ctrlCmd = 1;
                    ctrlSubCmd = 0;
                }
                else if (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_16"))
                {
                    ctrlCmd = 2;
                }
                else if (cmd.paramName == FormStartup.lc.GetStringRes("str_tip_car_ord_39"))
                {
                    ctrlCmd = 4;
                }
                else
                {
                    return -1;
                }
                FormMain.C_Set_Order(c.CarID, 2, ctrlCmd.ToString(), ctrlSubCmd.ToString());
            }
            else if (cmd.cmdType == FormStartup.lc.GetStringRes("str_tip_car_ord_23"))//远程短信
            {
                // Only a null destination is rejected. An empty one is sent as it is, the same as
                // an owner-bound SMS from btnSms_Click.
                if (cmd.paramName == null)
                {
                    return -1;
                }
                if (cmd.paramValue == null || cmd.paramValue.Length == 0)
                {
                    return -1;
                }
                FormMain.C_Set_Order(c.CarID, 3, cmd.paramName.Trim(), cmd.paramValue.Trim());
            }
            else
            {
                return -1;
            }

            return 0;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            string key = textBox1.Text;
         
        }

        /// <summary>
        /// Copies the description of the log row under the mouse to the clipboard. SubItems[2]
        /// holds the description, so rows with fewer than three cells are skipped.
        /// </summary>
        private void listLog_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //SubItems[2]复制到剪贴板
             ListViewItem lvi1 = listLog.HitTest(e.Location).Item;

             if (lvi1 != null && lvi1.SubItems.Count >= 3)
             {
                 {
                     Clipboard.SetText(lvi1.SubItems[2].Text);
                     MessageBox.Show("复制成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 }
             }
        }
    }
}
