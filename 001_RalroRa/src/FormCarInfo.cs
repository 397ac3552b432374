using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 车辆树上点中车辆时在鼠标旁显示的信息框：无边框、总在最前、不抢焦点。
    /// FormMain 启动时创建一个（FormMain.frmCarInfo），用 ShowInfo 显示、Hide 隐藏。
    /// </summary>
    public partial class FormCarInfo : PopupInfoForm
    {
        public FormCarInfo()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
        }

        public void ShowInfo(Car car)
        {
            labelCarNO.Text = car.CarNO;
            labelDriver.Text = car.Driver;
            labelMachineNO.Text = car.MachineNO;
            labelTeam.Text = car.Team != null ? car.Team.TeamName : "";
            labelOnline.Text = car.IsOnline ? FormStartup.lc.GetStringRes("str_tip_online_1") : FormStartup.lc.GetStringRes("str_tip_online_2");
            labelGpsTime.Text = car.Pos != null ? car.Pos.GpsTime : "";
            labelSpeed.Text = car.Pos != null ? car.Pos.Speed + " km/h" : "";
            labelServiceTime.Text = car.OverServiceTime;

            // 终端编号只在已知时显示（只有基本信息的车辆没有），其余行依次上移
            bool bMachineNO = !string.IsNullOrEmpty(car.MachineNO);
            label3.Visible = bMachineNO;
            labelMachineNO.Visible = bMachineNO;
            Label[] captions = { label1, label2, label3, label4, label5, label6, label7, label8 };
            Label[] values = { labelCarNO, labelDriver, labelMachineNO, labelTeam, labelOnline, labelGpsTime, labelSpeed, labelServiceTime };
            int y = 4;
            for (int i = 0; i < captions.Length; i++)
            {
                if (captions[i] == label3 && !bMachineNO)
                {
                    continue;
                }
                captions[i].Top = y;
                values[i].Top = y;
                y += 20;
            }
            ClientSize = new Size(ClientSize.Width, y + 4);

            ShowNearMouse();
        }

        /// <summary>
        /// 无边框窗体画一圈细边框
        /// </summary>
        private void FormCarInfo_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
