/*
 * Thin wrappers that pass text, caption, buttons, icon and owner unchanged to MessageBox.Show and
 * return its DialogResult; no overload adds behaviour of its own.
 */
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 消息框，与 MessageBox.Show 相同
    /// </summary>
    public class MyMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }
    }
}
