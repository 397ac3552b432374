using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 批量预划拨：把终端编号划拨到另一台服务器
    /// </summary>
    public partial class FormMoveServer : FormUntitle
    {
        public FormMoveServer()
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_move_server"), false);

            foreach (JsonServer server in WebServerThread.WebServer_GetMoveServer())
            {
                comboBoxServer.Items.Add(server);
            }
            if (comboBoxServer.Items.Count > 0)
            {
                comboBoxServer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 文本框中每行一个终端编号，不合法的和重复的去掉
        /// </summary>
        private List<string> GetMnos()
        {
            List<string> mnos = new List<string>();
            AddMnos(mnos, textBoxMnos.Lines);
            return mnos;
        }

        /// <summary>
        /// 把各行去掉首尾空白后合法且 mnos 中还没有的终端编号依次加入 mnos
        /// </summary>
        private static void AddMnos(List<string> mnos, string[] lines)
        {
            foreach (string line in lines)
            {
                string mno = line.Trim();
                if (Pub.checkMachineNo(mno) && !mnos.Contains(mno))
                {
                    mnos.Add(mno);
                }
            }
        }

        private void buttonInput_Click(object sender, EventArgs e)
        {
            string[] lines1 = Pub.ReadMachineListFile(this);
            if (lines1 != null)
            {
                List<string> mnos = GetMnos();
                AddMnos(mnos, lines1);
                textBoxMnos.Lines = mnos.ToArray();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            JsonServer server = comboBoxServer.SelectedItem as JsonServer;
            if (server == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_move_server_1"));
                comboBoxServer.Focus();
                return;
            }
            List<string> mnos = GetMnos();
            if (mnos.Count == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_move_server_2"));
                textBoxMnos.Focus();
                return;
            }
            if (MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_tran_1") + ":" + server.name
                , FormStartup.lc.GetStringRes("str_warning"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            string desc;
            Cursor = Cursors.WaitCursor;
            bool ret = WebServerThread.WebServer_MoveToServer(mnos, server.id, out desc);
            Cursor = Cursors.Default;
            if (ret)
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_web_thr_9"), FormStartup.lc.GetStringRes("str_tip"));//操作成功
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_web_thr_10") + ":" + desc, FormStartup.lc.GetStringRes("str_tip"));//操作失败
            }
        }
    }
}
