/*
 * Fills a borderless popup with a team's name, its online/total car counts and, when present, its
 * linkman and phone. It shrinks the popup's height to fit only the rows that are shown. It then
 * places itself through the base class's ShowNearMouse.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 车队树上点击车队时在鼠标旁显示的车队信息小窗（不抢焦点），由 FormMain 创建一次（frmTeamInfo）
    /// </summary>
    public partial class FormTeamInfo : PopupInfoForm
    {
        public FormTeamInfo()
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after the base paint so the gray border lies on top of the background.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        public void ShowInfo(Team team)
        {
            labelNameValue.Text = team.TeamName;
            // Shown as online/total, so 3 online of 10 gives "3/10". The All pair and the Own pair
            // read different Team fields.
            labelAllValue.Text = team.OnlineAllCount + "/" + team.carAllNum;
            labelOwnValue.Text = team.OnlineCount + "/" + team.carNum;

            // 联系人、电话只有完整车队记录才有
            int height = labelOwn.Bottom + 6;
            // Rows start 6 px below the Own row and each shown row adds 20 px. With
            // labelOwn.Bottom at 64, height goes 70 → 90 → 110 when both rows show, and a hidden
            // row leaves no gap.
            bool hasLinkman = team.TeamLinkman != null && team.TeamLinkman != "";
            bool hasTel = team.TeamTel != null && team.TeamTel != "";
            labelLinkman.Visible = labelLinkmanValue.Visible = hasLinkman;
            labelTel.Visible = labelTelValue.Visible = hasTel;
            if (hasLinkman)
            {
                labelLinkman.Top = labelLinkmanValue.Top = height;
                labelLinkmanValue.Text = team.TeamLinkman;
                height += 20;
            }
            if (hasTel)
            {
                labelTel.Top = labelTelValue.Top = height;
                labelTelValue.Text = team.TeamTel;
                height += 20;
            }
            // Only the height is recalculated; the width is kept.
            ClientSize = new Size(ClientSize.Width, height);

            ShowNearMouse();
        }
    }
}
