/*
 * Base dialog that centers on its parent, previews keys, and sets its title bar from
 * SetFormStyle's flags. A user close with no close already in progress and no DialogResult is
 * cancelled. It is replayed as a posted call to the virtual buttonX3_Click, which sets bClosing
 * and closes again so the second pass goes through.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 对话框基类：SetFormStyle 设置标题栏按钮、边框和标题；buttonX3_Click 是关闭按钮的动作。
    /// </summary>
    public class FormUntitle : System.Windows.Forms.Form
    {
        public FormUntitle()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
        }

        /// <summary>
        /// 设置窗体样式
        /// </summary>
        /// <param name="bMax">最大化按钮</param>
        /// <param name="bMin">最小化按钮</param>
        /// <param name="bSizable">可改变大小</param>
        /// <param name="bClose">关闭按钮</param>
        /// <param name="bTopMost">总在最前</param>
        /// <param name="title">标题</param>
        /// <param name="bShowInTaskbar">在任务栏显示</param>
        public void SetFormStyle(bool bMax, bool bMin, bool bSizable, bool bClose, bool bTopMost, string title, bool bShowInTaskbar)
        {
            this.MaximizeBox = bMax;
            this.MinimizeBox = bMin;
            this.FormBorderStyle = bSizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            // The control box appears if any of the three buttons is wanted; with all three false,
            // the title bar has no buttons.
            this.ControlBox = bClose || bMin || bMax;
            this.TopMost = bTopMost;
            this.Text = title;
            this.ShowInTaskbar = bShowInTaskbar;
        }

        /// <summary>
        /// Set by buttonX3_Click so that its own Close call is not rerouted back to it.
        /// </summary>
        private bool bClosing;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 标题栏的关闭按钮和 Close() 都经过 buttonX3_Click，子类可以在那里拒绝关闭
            if (e.CloseReason == CloseReason.UserClosing && !bClosing && DialogResult == DialogResult.None)
            {
                e.Cancel = true;
                // BeginInvoke posts the call so it runs after this closing event returns, rather
                // than re-entering Close inside it.
                BeginInvoke(new EventHandler(buttonX3_Click), this, EventArgs.Empty);
                return;
            }
            // Reset so that a close later cancelled by a FormClosing handler is rerouted again
            // next time.
            bClosing = false;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public virtual void buttonX3_Click(object sender, EventArgs e)
        {
            bClosing = true;
            Close();
        }
    }
}
