/*
 * Turns the input method off for the WinForms control that owns the given window handle; a handle
 * with no such control is ignored.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 输入法控制：输入编号、数字的控件关闭输入法
    /// </summary>
    public class ImeManager
    {
        public static void ChangeIme(IntPtr handle)
        {
            Control control = Control.FromHandle(handle);
            if (control != null)
            {
                control.ImeMode = ImeMode.Off;
            }
        }
    }
}
