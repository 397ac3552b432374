/*
 * Shows a modal dialog for adding or editing one factory record. The constructor copies the
 * record's fields into the text boxes, and the OK handler writes them back and sends the record to
 * the server. A null argument means add; otherwise the dialog works on factory.Clone() rather than
 * the passed object. The dialog closes only when the server call returns true.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 厂家添加/修改对话框。factory 为 null 时添加，否则修改它的副本。
    /// 确定时调用 WebServer_AddFactory / WebServer_EditFactory（它们自己提示结果），成功才关闭。
    /// </summary>
    public partial class FormFactory : FormUntitle
    {
        private JsonFactory m_factory;
        private bool m_bAdd;

        public FormFactory(JsonFactory factory)
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, this.Text, false);

            m_bAdd = (factory == null);
            // For edits, the text boxes write back into this clone and never into the caller's
            // argument.
            m_factory = m_bAdd ? new JsonFactory() : factory.Clone();

            textIdent.Text = m_factory.ident;
            textName.Text = m_factory.factoryName;
            textPassword.Text = m_factory.password;
            textLinkman.Text = m_factory.linkman;
            textTel.Text = m_factory.tel;
            textAddress.Text = m_factory.address;
            textEmail.Text = m_factory.email;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_factory.ident = textIdent.Text.Trim();
            m_factory.factoryName = textName.Text.Trim();
            // The password is not trimmed, so any leading or trailing spaces are kept and sent as
            // typed.
            m_factory.password = textPassword.Text;
            m_factory.linkman = textLinkman.Text.Trim();
            m_factory.tel = textTel.Text.Trim();
            m_factory.address = textAddress.Text.Trim();
            m_factory.email = textEmail.Text.Trim();

            // If the call returns false, DialogResult stays unset, so the dialog stays open with
            // the user's input intact for another try.
            bool bRet = m_bAdd ? WebServerThread.WebServer_AddFactory(m_factory) : WebServerThread.WebServer_EditFactory(m_factory);
            if (bRet)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
