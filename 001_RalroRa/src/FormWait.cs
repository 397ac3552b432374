/*
 * A small fixed-border window with no control box and no taskbar button that shows one line of
 * text centred over a given control. showInfo sets the text and position and then shows it, while
 * hideInfo only hides it, so one instance can be reused.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 等待提示：显示在控件中央，查询结束后隐藏
    /// </summary>
    public class FormWait : System.Windows.Forms.Form
    {
        private Label labelInfo;

        public FormWait()
        {
            labelInfo = new Label();
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(labelInfo);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            // Manual placement lets the Location computed in showInfo take effect.
            StartPosition = FormStartPosition.Manual;
            Size = new Size(240, 60);
        }

        public void showInfo(Control parent, string info)
        {
            labelInfo.Text = info;
            Point pt = parent.PointToScreen(new Point(parent.Width / 2, parent.Height / 2));
            Location = new Point(pt.X - Width / 2, pt.Y - Height / 2);
            Show(parent.FindForm());
            // Paints the label at once instead of waiting for the message loop.
            Refresh();
        }

        public void hideInfo()
        {
            Hide();
        }
    }
}
