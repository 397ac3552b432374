/*
 * Builds a small modal password prompt entirely in code: a masked text box plus OK and Cancel
 * buttons. Each button carries a DialogResult, so a click closes the dialog with that result
 * without any click handler. A caller shows the dialog, checks for OK and then reads Password.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 修改重要信息前再次输入登录密码
    /// </summary>
    public class FormCheckPw : FormUntitle
    {
        private TextBox textBoxPw;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;

        public FormCheckPw()
        {
            textBoxPw = new TextBox();
            textBoxPw.Name = "textBoxPw";
            textBoxPw.PasswordChar = '*';
            textBoxPw.Location = new Point(20, 20);
            textBoxPw.Size = new Size(220, 21);
            buttonOK = new DevComponents.DotNetBar.ButtonX();
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "确定";
            // Because AcceptButton points here, pressing Enter also closes the dialog with OK, and
            // Escape reaches Cancel through CancelButton.
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(84, 55);
            buttonOK.Size = new Size(75, 25);
            buttonCancel = new DevComponents.DotNetBar.ButtonX();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(165, 55);
            buttonCancel.Size = new Size(75, 25);
            Controls.Add(textBoxPw);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(260, 95);
            Name = "FormCheckPw";
            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, "密码验证", false);
        }

        /// <summary>
        /// Returns the typed text exactly as entered, untrimmed, and this class performs no
        /// comparison against any stored password.
        /// </summary>
        public string Password
        {
            get { return textBoxPw.Text; }
        }
    }
}
