/*
 * Dialog for registering a car theft case or closing an open one. The constructor looks for the
 * car's CarID in FormMain.stolenList. If a case is found, it fills in the case fields and shows
 * the closing section. If not, it hides that section and its button and shrinks the window. Save
 * sends the case fields and Close-case sends the closing fields. On success, both request a reload
 * of the theft list and close with OK; on failure they show a message and stay open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 车辆失窃：车辆不在失窃列表中时登记新案件；已在列表中时显示案件，可修改后保存或结案。
    /// </summary>
    public partial class FormCarStolen : FormUntitle
    {
        /// <summary>
        /// Only CarID and CarNO are read from it.
        /// </summary>
        private Car m_car;

        /// <summary>
        /// FormMain.stolenList 中该车的案件，没有时为 null
        /// </summary>
        private StolenInfo m_stolen;

        public FormCarStolen(Car car)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_car_stolen"), false);

            m_car = car;
            textBoxCarNO.Text = car.CarNO;
            // The first entry with a matching CarID wins, and any later entries are ignored.
            foreach (StolenInfo si in FormMain.stolenList)
            {
                if (si.carid == car.CarID)
                {
                    m_stolen = si;
                    break;
                }
            }

            if (m_stolen != null)
            {
                dtPickStolenTime.Value = m_stolen.stolentime;
                textBoxReceiveMan.Text = m_stolen.receiveman;
                textBoxHandleMan.Text = m_stolen.handleman;
                textBoxDescription.Text = m_stolen.description;
                // The closing time defaults to now, while the closer and remark fields start
                // empty.
                dtPickResultTime.Value = DateTime.Now;
            }
            else
            {
                // 新案件：没有结案部分
                dtPickStolenTime.Value = DateTime.Now;
                groupBoxResult.Visible = false;
                buttonResult.Visible = false;
                // Save takes the hidden button's place, so it sits right next to Cancel.
                buttonSave.Left = buttonResult.Left;
                // For example, 378 − 146 − 6 gives a height of 226. The buttons are anchored to
                // the bottom, so they move up as the window shrinks.
                ClientSize = new Size(ClientSize.Width, ClientSize.Height - groupBoxResult.Height - 6);
            }
        }

        /// <summary>
        /// 登记新案件或修改未结案件（服务器 addOrUpdate），成功后刷新失窃列表并关闭
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The boolean result decides the outcome. On success, a reload of the theft list is
            // requested before the dialog closes.
            if (WebServerThread.WebServer_AddStolen(m_car.CarID, dtPickStolenTime.Value.ToString(Pub.strDateTimeFormat),
                textBoxReceiveMan.Text, textBoxHandleMan.Text, textBoxDescription.Text))
            {
                WebServerThread.WebServer_GetStolenList();
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_web_thr_8"));
            }
        }

        /// <summary>
        /// 结案，成功后刷新失窃列表并关闭
        /// </summary>
        private void buttonResult_Click(object sender, EventArgs e)
        {
            // Closing sends only the CarID and the closing fields, so edits to the case fields in
            // this dialog are not sent.
            if (WebServerThread.WebServer_DelStolen(m_car.CarID, dtPickResultTime.Value.ToString(Pub.strDateTimeFormat),
                textBoxResultMan.Text, textBoxResultRemark.Text))
            {
                WebServerThread.WebServer_GetStolenList();
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, FormStartup.lc.GetStringRes("str_tip_web_thr_8"));
            }
        }
    }
}
