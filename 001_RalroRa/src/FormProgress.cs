using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 进度提示：显示在控件中央，setValue 更新进度
    /// </summary>
    public class FormProgress : System.Windows.Forms.Form
    {
        private Label labelInfo;
        private ProgressBar progressBar;

        public FormProgress()
        {
            labelInfo = new Label();
            labelInfo.Dock = DockStyle.Top;
            labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            progressBar = new ProgressBar();
            progressBar.Dock = DockStyle.Bottom;
            Controls.Add(labelInfo);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(260, 80);
        }

        public void showInfo(Control parent, string info, int max)
        {
            labelInfo.Text = info;
            progressBar.Minimum = 0;
            progressBar.Maximum = max;
            progressBar.Value = 0;
            Point pt = parent.PointToScreen(new Point(parent.Width / 2, parent.Height / 2));
            Location = new Point(pt.X - Width / 2, pt.Y - Height / 2);
            Show(parent.FindForm());
            Refresh();
        }

        public void setValue(int value)
        {
            progressBar.Value = System.Math.Min(value, progressBar.Maximum);
        }

        public void hideInfo()
        {
            Hide();
        }
    }
}
