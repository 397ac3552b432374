/*
 * Loads rows of device numbers, each with optional service status, service time and service
 * control values, from an Excel file into a virtual list view, then applies them on a thread-pool
 * worker, one car at a time, as modify-car requests to the web server. For each row, ExecuteCmd
 * builds an edited copy of the cached car, sends it, and blocks on the shared eventBat. The wait
 * ends when a modify-car callback sets the event, the 50 second timeout passes, or the stop button
 * or form close clears bBatSending and sets it. The callback passes success to the worker through
 * iBatResult, and the worker turns each return code into localized result text. Progress reaches
 * the UI thread through BeginInvoke messages, and the export button writes the rows back to Excel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;


namespace RalroRa
{
    public partial class FormBatService : FormUntitle
    {
        /// <summary>
        /// Supplied by the constructor; this form's handler sits in its onModifyCar delegate until
        /// the form starts closing.
        /// </summary>
        private FormMain m_FormMain;

        /// <summary>
        /// One imported spreadsheet row. An empty string means ExecuteCmd leaves that field of the
        /// car unchanged, and result holds the outcome text shown in the last column.
        /// </summary>
        public class BatNode
        {
            public string MNO = "";                              //设备号
            public string serviceStatus = "";               //服务状态
            public string serviceTime = "";                 //服务时间
            public string serviceCtrl = "";                 //服务控制
            public string result = "";                      //执行结果
        }

        /// <summary>
        /// Backing store for the virtual list view: virtual item i is m_listBat[i], so
        /// VirtualListSize must follow its Count. The worker thread iterates it, and import clears
        /// it.
        /// </summary>
        private List<BatNode> m_listBat = new List<BatNode>();
        /// <summary>
        /// Manual-reset gate for a single send. ExecuteCmd resets it before sending and waits on
        /// it; the callbacks, the stop click, form close and MSG_BAT_OVER set it.
        /// </summary>
        private ManualResetEvent eventBat = new ManualResetEvent(false);
        /// <summary>
        /// True while a batch runs. Clearing it makes the pending ExecuteCmd return -4 after its
        /// wait, which ends the worker loop.
        /// </summary>
        private bool bBatSending = false;
        /// <summary>
        /// 1 when the last modify request succeeded, otherwise 0. It is set to 0 before each send,
        /// so an empty reply or a timeout never counts as success.
        /// </summary>
        private int iBatResult = 0;

        private delegate void InvokeMessage(T_MSG msg, object wParam, object lParam);
        private enum T_MSG
        {
            MSG_UPDATE_LIST,
            MSG_BAT_OVER,
        }

        /// <summary>
        /// Posts the message with BeginInvoke, so the worker never blocks on the UI thread. Any
        /// exception from posting, for example once the form's handle is gone, is swallowed.
        /// </summary>
        private void sendMessage(T_MSG msg, object wParam, object lParam)
        {
            try
            {
                InvokeMessage invoke = new InvokeMessage(handleMessage);
                this.BeginInvoke(invoke, new object[] { msg, wParam, lParam });
            }
            catch
            {
            }
        }

        private void handleMessage(T_MSG msg, object wParam, object lParam)
        {
            switch (msg)
            {
                // Nothing changes between the two calls; EndUpdate redraws the list, and the
                // visible rows are fetched again from m_listBat with their new result text.
                case T_MSG.MSG_UPDATE_LIST:
                    listviewBatService.BeginUpdate();
                    listviewBatService.EndUpdate();
                    break;
                // Restores the start caption, which btnExcute_Click reads as the idle state, and
                // sets the event in case anything is still waiting.
                case T_MSG.MSG_BAT_OVER:
                    btnExcute.Text = FormStartup.lc.GetStringRes("str_tip_bat_ser_1");
                    bBatSending = false;
                    eventBat.Set();
                    break;
            }
        }

        public FormBatService(FormMain fMain)
        {
            m_FormMain = fMain;

            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_bat_m_ser"), false);
            Pub.InitListViewHeight(listviewBatService);

            // Plain assignment replaces whatever delegate onModifyCar held before; FormClosing
            // removes this handler with -=.
            m_FormMain.onModifyCar = FormBatService_onModifyCar;
        }

        private void FormBatService_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_FormMain.onModifyCar -= FormBatService_onModifyCar;
        }

        /// <summary>
        /// Handles a modify result delivered through FormMain. On success it parses the car with
        /// Parse_V4 and refreshes the cache, log and expired-service list. In both cases it records
        /// iBatResult before waking the waiting ExecuteCmd.
        /// </summary>
        private void FormBatService_onModifyCar(bool suc, string s)
        {
            this.iBatResult = suc ? 1 : 0;
            if (suc)
            {
                Car newCar = Car.Parse_V4(s);

                //更新车辆信息
                FormMain.user.UpdateCar(newCar);

                //提示修改成功
                FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_OK + "(" + newCar.CarNO + ")");

                //更新过期服务车辆显示
                FormMain.m_mainform.overSvrListView.getOverServer(-1);
            }
            else
            {
                FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_FAIL + s);
            }

            eventBat.Set();
        }

        /// <summary>
        /// Builds rows on demand. The new item's own empty first cell belongs to the zero-width ID
        /// column, so the five added subitems line up with the device number through result
        /// columns. A row is painted red when it has a result other than the str_error_code_35
        /// text, which threadBatSend writes for return code 0.
        /// </summary>
        private void listViewCars_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
        {
            BatNode node = m_listBat[e.ItemIndex];

            ListViewItem item = new ListViewItem();
            item.SubItems.Add(node.MNO);
            item.SubItems.Add(node.serviceStatus);
            item.SubItems.Add(node.serviceTime);
            item.SubItems.Add(node.serviceCtrl);
            item.SubItems.Add(node.result);

            if (node.result != "" && node.result != FormStartup.lc.GetStringRes("str_error_code_35"))
            {
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    item.SubItems[i].BackColor = Color.Red;
                }
            }

            e.Item = item;
        }

        /// <summary>
        /// The loop starts at column 1 to skip the hidden ID column, giving five DataTable columns
        /// that match row[0] to row[4].
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();

            //从第二列开始导出
            for (int i = 1; i < listviewBatService.Columns.Count; i++)
            {
                ColumnHeader col = listviewBatService.Columns[i];
                dt.Columns.Add(col.Text);
            }

            foreach (var node in m_listBat)
            {
                DataRow row = dt.NewRow();

                row[0] = node.MNO;
                row[1] = node.serviceStatus;
                row[2] = node.serviceTime;
                row[3] = node.serviceCtrl;
                row[4] = node.result;

                dt.Rows.Add(row);
            }

            // With no rows loaded, the user can export a single sample row as a template: a fixed
            // sample device number, localized example status and time, and empty control and
            // result.
            if (dt.Rows.Count == 0)
            {
                if (DialogResult.Yes != MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_bat_ser_2") + "?", FormStartup.lc.GetStringRes("str_tip"), MessageBoxButtons.YesNo))
                {
                    return;
                }

                DataRow row = dt.NewRow();
                row[0] = "100000000";
                row[1] = FormStartup.lc.GetStringRes("str_tip_bat_ser_3");
                row[2] = FormStartup.lc.GetStringRes("str_tip_bat_ser_4");
                row[3] = "";
                row[4] = "";
                dt.Rows.Add(row);
            }

            ExcelTool.ExportExcel(dt, FormStartup.lc.GetStringRes("str_xls_bat_m_ser"));
        }

        /// <summary>
        /// The list size is set to 0 before m_listBat is cleared, so no RetrieveVirtualItem call
        /// indexes into the emptied list while the file loads.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;
            ofd.DefaultExt = "xls";
            ofd.Filter = "Excel2003(*.xls)|*.xls|Excel2007(*.xlsx)|*.xlsx";
            if (ofd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            listviewBatService.BeginUpdate();
            listviewBatService.VirtualListSize = 0;
            listviewBatService.EndUpdate();

            m_listBat.Clear();

            var ds = ExcelTool.LoadDataFromExcel(ofd.FileName);

            if (null != ds)
            {
                // Rows from every sheet are appended in order. Column 0 gives the device number,
                // and columns missing from a short row leave their fields empty.
                foreach (DataTable dt in ds.Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            BatNode node = new BatNode();

                            node.MNO = dr.ItemArray[0]?.ToString() ?? "";

                            if (dr.ItemArray.Length > 1)
                            {
                                node.serviceStatus = dr.ItemArray[1]?.ToString() ?? "";
                            }

                            if (dr.ItemArray.Length > 2)
                            {
                                node.serviceTime = dr.ItemArray[2]?.ToString() ?? "";
                            }

                            if (dr.ItemArray.Length > 3)
                            {
                                node.serviceCtrl = dr.ItemArray[3]?.ToString() ?? "";
                            }

                            if (dr.ItemArray.Length > 4)
                            {
                                node.result = dr.ItemArray[4]?.ToString() ?? "";
                            }
                            
                            m_listBat.Add(node);
                        }
                        catch (Exception ex)
                        {
                            FormMain.logger.AddErr(ex);
                        }
                    }
                }
            }

            listviewBatService.BeginUpdate();
            listviewBatService.VirtualListSize = m_listBat.Count;
            listviewBatService.EndUpdate();
        }

        /// <summary>
        /// Processes the rows in list order and posts a redraw after each one. For example, when
        /// ExecuteCmd returns -2 for an unknown device, that row gets the str_error_code_36 text
        /// and is drawn red.
        /// </summary>
        private void threadBatSend(Object obj)
        {
            try
            {
                foreach (var node in m_listBat)
                {
                    int ret = ExecuteCmd(node);

                    switch (ret)
                    {
                        case 0: node.result = FormStartup.lc.GetStringRes("str_error_code_35"); break;
                        case -1: node.result = FormStartup.lc.GetStringRes("str_error_code_9"); break;
                        case -2: node.result = FormStartup.lc.GetStringRes("str_error_code_36"); break;
                        case -3: node.result = FormStartup.lc.GetStringRes("str_error_code_37"); break;
                        // Code -4 means the batch was stopped. The row still gets its text, but
                        // return ends the loop, and the finally block still posts MSG_BAT_OVER.
                        case -4: node.result = FormStartup.lc.GetStringRes("str_error_code_38"); return;
                        case -5: node.result = FormStartup.lc.GetStringRes("str_error_code_39"); break;
                        case -6: node.result = FormStartup.lc.GetStringRes("str_error_code_40"); break;
                        default: node.result = FormStartup.lc.GetStringRes("str_error_code_41"); break;
                    }

                    sendMessage(T_MSG.MSG_UPDATE_LIST, null, null);
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
            }
            finally
            {
                this.bBatSending = false;
                sendMessage(T_MSG.MSG_BAT_OVER, null, null);
            }
        }

        /// <summary>
        /// Return codes: 0 success, -1 missing or unreadable input, -2 no cached car with this
        /// device number, -3 not allowed for this user type, -4 batch stopped, -5 server reported
        /// failure or gave no usable reply, -6 no answer within 50 seconds. All edits go onto
        /// newCar, which is filled from the cached car through Clone.
        /// </summary>
        private int ExecuteCmd(BatNode cmd)
        {
            //是否指定设备号
            if (null == cmd.MNO || cmd.MNO.Length == 0)
            {
                return -1;
            }

            //根据设备号查询设备是否存在
            Car car = FormMain.user.GetCarByMachineNO(cmd.MNO);
            if (null == car)
            {
                return -2;
            }

            Car newCar = new Car();
            newCar.Clone(car);

            //看是否有服务状态
            if ("" != cmd.serviceStatus)
            {
                // A user whose Type is not 0 may change status or time only on cars whose isFree
                // is true.
                if (FormMain.user.Type != 0 && (!car.isFree)) 
                {
                    return -3;
                }

                // The status must equal one of two localized strings exactly: str_tip_bat_ser_5
                // gives Stoped 0 and str_tip_bat_ser_6 gives Stoped 1.
                if (cmd.serviceStatus == FormStartup.lc.GetStringRes("str_tip_bat_ser_5"))
                {
                    newCar.Stoped = 0;
                }
                else if (cmd.serviceStatus == FormStartup.lc.GetStringRes("str_tip_bat_ser_6"))
                {
                    newCar.Stoped = 1;
                }
                else
                {
                    return -1;
                }
            }

            //服务时间
            if ("" != cmd.serviceTime)
            {
                if (FormMain.user.Type != 0 && (!car.isFree))
                {
                    return -3;
                }

                // With "+N", N years are added. If the stored expiry has already passed, "+2"
                // gives now plus two years; if it is still ahead, that expiry is moved two years
                // later. A non-integer N or an unreadable stored time returns -1.
                if (cmd.serviceTime.StartsWith("+"))
                {
                    try
                    {
                        DateTime oldTime = DateTime.Parse(car.OverServiceTime);
                        int addYear = int.Parse(cmd.serviceTime.Substring(1));
                        DateTime modTime = DateTime.Now;
                        if (oldTime < DateTime.Now)
                        {
                            modTime = modTime.AddYears(addYear);
                        }
                        else
                        {
                            modTime = oldTime.AddYears(addYear);
                        }
                        newCar.OverServiceTime = modTime.ToString("yyyy-MM-dd");
                    }
                    catch (Exception e)
                    {
                        FormMain.logger.AddErr(e);
                        return -1;
                    }
                }
                else
                {
                    // An absolute date is parsed with the current culture and stored with the
                    // default ToString format, not the yyyy-MM-dd used above.
                    try
                    {
                        DateTime modTime = DateTime.Parse(cmd.serviceTime);
                        newCar.OverServiceTime = modTime.ToString();
                    }
                    catch (Exception e)
                    {
                        FormMain.logger.AddErr(e);
                        return -1;
                    }
                }
            }

            //服务控制
            if ("" != cmd.serviceCtrl)
            {
                // Service control changes are allowed only for users whose Type is 0, whatever
                // isFree holds.
                if (FormMain.user.Type != 0)
                {
                    return -3;
                }

                if (cmd.serviceCtrl == FormStartup.lc.GetStringRes("str_tip_bat_ser_7"))
                {
                    newCar.isFree = true;
                }
                else if (cmd.serviceCtrl == FormStartup.lc.GetStringRes("str_tip_bat_ser_8"))
                {
                    newCar.isFree = false;
                }
                else
                {
                    return -1;
                }
            }

            // The reset comes before the request goes out, so a signal left over from the previous
            // row cannot end this wait early.
            this.iBatResult = 0;

            eventBat.Reset();
            // The cached times are local; they are sent in Beijing time, as FormCar does (ToString
            // converts JoinTime, OverServiceTime and BuyTime in place).
            newCar.ToString(false);
            WebServerThread.WebServer_ModifyCar(newCar, onModifyCarCallBack);
            // Waits at most 50000 ms; false means nobody set the event in time.
            bool bSucess = eventBat.WaitOne(50000, false);

            // This is checked before bSucess because a stop click also sets the event, and it
            // should be reported as -4, not as a server result.
            if (!this.bBatSending)
            {
                return -4;
            }

            if (bSucess)
            {
                if (iBatResult == 1)
                {
                    return 0;
                }
                else
                {
                    return -5;
                }
            }
            else
            {
                return -6;
            }
        }

        /// <summary>
        /// Web-server completion for ExecuteCmd's request. A null or empty reply leaves iBatResult
        /// at 0, so the worker reports -5. Otherwise the reply's boolean "ret" decides between
        /// updating the cache from "data" and logging "msg" with the CarNO of objParam.
        /// </summary>
        public void onModifyCarCallBack(Object objParam, string result)
        {
            if (result == null)
            {
                eventBat.Set();
                return;
            }

            if (result.Length == 0)
            {
                eventBat.Set();
                return;
            }

            JObject resultJson = JObject.Parse(result);
            bool retFunc = (bool)resultJson["ret"];

            this.iBatResult = retFunc ? 1 : 0;

            if (retFunc)
            {
                Car newCar = Car.jsonParse(resultJson["data"].ToObject<JsonCar>());

                //更新车辆信息
                FormMain.user.UpdateCar(newCar);

                //提示修改成功
                FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_OK + "(" + newCar.CarNO + ")");

                //更新过期服务车辆显示
                FormMain.m_mainform.overSvrListView.getOverServer(-1);
            }
            else
            {
                FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_FAIL + (resultJson["msg"]?.ToString() ?? "") + "(" + (objParam as Car).CarNO + ")");
            }

            eventBat.Set();
        }

        /// <summary>
        /// This sync runs on every click, including stop clicks. It sends each listed device number
        /// with its spaces removed.
        /// </summary>
        private void btnExcute_Click(object sender, EventArgs e)
        {
            //先和网站同步
            List<string> carsMNO = new List<string>();
            for (int i = 0, k = m_listBat.Count; i < k; i++)
            {
                carsMNO.Add(m_listBat[i].MNO.Replace(" ",""));
            }
            FormMain.user.getCarsByMnosFromWeb(carsMNO);

            // The button caption acts as the state: the start caption launches the worker, and any
            // other caption stops the running batch.
            if (btnExcute.Text == FormStartup.lc.GetStringRes("str_tip_bat_ser_1"))
            {
                btnExcute.Text = FormStartup.lc.GetStringRes("str_tip_bat_ser_9");

                this.bBatSending = true;
                ThreadPool.QueueUserWorkItem(new WaitCallback(threadBatSend), null);
            }
            else
            {
                btnExcute.Text = FormStartup.lc.GetStringRes("str_tip_bat_ser_1");

                this.bBatSending = false;
                eventBat.Set();
            }
        }

        /// <summary>
        /// Wakes a worker still waiting on the server, so it returns -4 and stops instead of
        /// waiting out the 50 second timeout.
        /// </summary>
        private void FormBatService_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.btnExcute.Text = FormStartup.lc.GetStringRes("str_tip_bat_ser_1");

            if (this.bBatSending)
            {
                this.bBatSending = false;
                eventBat.Set();
            }
        }
    }
}
