/*
 * Supplies the window styles and placement shared by the info popups. CreateParams and
 * ShowWithoutActivation keep the popup from taking focus or a taskbar button, and ShowNearMouse
 * computes a location kept on the screen before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 树上点中车辆或车队时在鼠标旁显示的信息小窗（FormCarInfo、FormTeamInfo）的共同部分：
    /// 工具窗口、不抢焦点，ShowNearMouse 放到鼠标旁并显示。各窗口自己填写内容和画边框。
    /// </summary>
    public class PopupInfoForm : System.Windows.Forms.Form
    {
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;

        public PopupInfoForm()
        {
            // Repaints the whole form on every resize, so borders drawn by subclasses stay
            // correct.
            ResizeRedraw = true;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // A tool window gets no taskbar button, and a no-activate window is not activated
                // when shown or clicked.
                cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                return cp;
            }
        }

        /// <summary>
        /// 放在鼠标右下方，超出屏幕时移到鼠标左/上方；尚未显示时显示
        /// </summary>
        protected void ShowNearMouse()
        {
            Point pt = Cursor.Position;
            Rectangle area = Screen.FromPoint(pt).WorkingArea;
            int x = pt.X + 16;
            int y = pt.Y + 16;
            if (x + Width > area.Right)
            {
                // For example, with the cursor at x 1900, a width of 200 and a screen right edge
                // of 1920, 1916 + 200 overflows, so x becomes 1696.
                x = pt.X - Width - 4;
            }
            if (y + Height > area.Bottom)
            {
                y = pt.Y - Height - 4;
            }
            // The Max calls keep the corner inside the working area when the popup is flipped to
            // the left or above.
            Location = new Point(Math.Max(area.Left, x), Math.Max(area.Top, y));

            if (!Visible)
            {
                Show();
            }
        }
    }
}
