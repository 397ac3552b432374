using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    /// <summary>
    /// 批量修改终端信息：每行 "终端编号,SIM卡号,终端类型"（逗号或制表符分隔），逐台修改并显示结果
    /// </summary>
    public partial class FormBatAddCarsInfo : FormUntitle
    {
        private class BatInfoNode
        {
            public string MNO = "";             //终端编号
            public string SimNO = "";           //SIM卡号
            public string MachineType = "";     //终端类型
            public bool valid;                  //终端编号合法
            public ListViewItem item;
        }

        private Team m_team;
        private List<BatInfoNode> m_listBat = new List<BatInfoNode>();
        /// <summary>
        /// 正在等待服务器回复的行
        /// </summary>
        private int m_cur = -1;
        private bool m_closed;

        public FormBatAddCarsInfo(Team team)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_bat_car_info"), false);

            m_team = team;
            textBoxTeamName.Text = m_team.TeamName;
        }

        private void buttonInput_Click(object sender, EventArgs e)
        {
            string[] lines1 = Pub.ReadMachineListFile(this);
            if (lines1 != null)
            {
                List<string> lines = new List<string>();
                foreach (string line in textBoxInput.Lines)
                {
                    if (line.Trim() != "")
                    {
                        lines.Add(line);
                    }
                }
                foreach (string line in lines1)
                {
                    if (line.Trim() != "")
                    {
                        lines.Add(line.Trim());
                    }
                }
                textBoxInput.Lines = lines.ToArray();
            }
        }

        private void buttonExcute_Click(object sender, EventArgs e)
        {
            m_listBat.Clear();
            listViewResult.Items.Clear();

            List<string> mnos = new List<string>();
            foreach (string line in textBoxInput.Lines)
            {
                if (line.Trim() == "")
                {
                    continue;
                }
                string[] items = line.Split(new char[] { ',', '\t' });
                BatInfoNode node = new BatInfoNode();
                node.MNO = items[0].Trim();
                if (items.Length > 1)
                {
                    node.SimNO = items[1].Trim();
                }
                if (items.Length > 2)
                {
                    node.MachineType = items[2].Trim();
                }
                node.valid = Pub.checkMachineNo(node.MNO);

                node.item = new ListViewItem(node.MNO);
                node.item.SubItems.Add(node.SimNO);
                node.item.SubItems.Add(node.MachineType);
                node.item.SubItems.Add("");
                listViewResult.Items.Add(node.item);
                m_listBat.Add(node);

                // 终端编号不合法的行标出后跳过
                if (!node.valid)
                {
                    ShowResult(node, ERROR_CODE.GetErrorString(ERROR_CODE.ERR_CAR_MNO_INVALID), false);
                }
                else if (!mnos.Contains(node.MNO))
                {
                    mnos.Add(node.MNO);
                }
            }
            if (mnos.Count == 0)
            {
                return;
            }

            // 先取完整车辆信息，修改时其它字段保持不变
            FormMain.user.getCarsByMnosFromWeb(mnos);

            buttonExcute.Enabled = false;
            buttonInput.Enabled = false;
            m_cur = -1;
            SendNext();
        }

        /// <summary>
        /// 发送下一台的修改；一台回复后才发下一台
        /// </summary>
        private void SendNext()
        {
            while (++m_cur < m_listBat.Count)
            {
                BatInfoNode node = m_listBat[m_cur];
                if (!node.valid)
                {
                    continue;
                }
                Car car = FormMain.user.GetCarByMachineNO(node.MNO);
                if (car == null)
                {
                    ShowResult(node, FormStartup.lc.GetStringRes("str_error_code_36"), false);
                    continue;
                }
                Car newCar = new Car();
                newCar.Clone(car);
                // 缓存中的时间是本地时间，服务器按北京时间保存
                FormCarServiceTime.timesToBj(newCar);
                if (node.SimNO != "")
                {
                    newCar.SimNO = node.SimNO;
                }
                if (node.MachineType != "")
                {
                    newCar.MachineType = node.MachineType;
                }
                WebServerThread.WebServer_ModifyCar(newCar, onModifyCarCallBack);
                return;
            }
            buttonExcute.Enabled = true;
            buttonInput.Enabled = true;
        }

        public void onModifyCarCallBack(Object objParam, string result)
        {
            if (m_cur < 0 || m_cur >= m_listBat.Count)
            {
                return;
            }
            BatInfoNode node = m_listBat[m_cur];
            if (result == null)
            {
                ShowResult(node, FormStartup.lc.GetStringRes("str_error_code_41"), false);
            }
            else if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                ShowResult(node, FormStartup.lc.GetStringRes("str_error_code_41"), false);
            }
            else
            {
                try
                {
                    JObject resultJson = JObject.Parse(result);
                    if ((bool)resultJson["ret"])
                    {
                        Car newCar = Car.jsonParse(resultJson["data"].ToObject<JsonCar>());
                        FormMain.user.UpdateCar(newCar);
                        FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_OK + "(" + newCar.CarNO + ")");
                        ShowResult(node, FormStartup.lc.GetStringRes("str_error_code_35"), true);
                    }
                    else
                    {
                        string msg = resultJson["msg"] != null ? resultJson["msg"].ToString() : "";
                        FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_FAIL + msg + "(" + node.MNO + ")");
                        ShowResult(node, msg, false);
                    }
                }
                catch (Exception ex)
                {
                    FormMain.logger.AddErr(ex);
                    ShowResult(node, FormStartup.lc.GetStringRes("str_error_code_41"), false);
                }
            }

            // 窗口关闭后不再发送
            if (!m_closed)
            {
                SendNext();
            }
        }

        private void ShowResult(BatInfoNode node, string result, bool ok)
        {
            node.item.SubItems[3].Text = result;
            if (!ok)
            {
                node.item.BackColor = Color.Red;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_closed = true;
            base.OnFormClosed(e);
        }
    }
}
