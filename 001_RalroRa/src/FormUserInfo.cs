/*
 * Edits the login account passed in by the caller. The constructor fills the name, phone and email
 * boxes from it, and OK writes the phone, the email and, if one was entered, a new password back
 * into that same object. The caller learns of the change from DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 修改登录账号信息：确定时把新密码、电话、邮箱写入传入的 Account，由调用者发送
    /// </summary>
    public partial class FormUserInfo : FormUntitle
    {
        /// <summary>
        /// Held by reference, so OK changes the caller's Account in place, while closing any other
        /// way leaves it untouched.
        /// </summary>
        private Account m_account;

        public FormUserInfo(Account account)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_user_info"), false);

            m_account = account;
            // The name box is only shown; OK never writes it back.
            textBoxName.Text = m_account.Name;
            textBoxTel.Text = m_account.Tel;
            textBoxEmail.Text = m_account.Email;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 两次输入的新密码必须一致；都不填则保留原密码
            if (textBoxPw.Text != textBoxPwConfirm.Text)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_user_info_1"));
                textBoxPwConfirm.Focus();
                textBoxPwConfirm.SelectAll();
                return;
            }
            if (textBoxPw.Text.Length > 0)
            {
                m_account.Pw = textBoxPw.Text;
            }
            m_account.Tel = textBoxTel.Text;
            m_account.Email = textBoxEmail.Text;
            // Setting OK before Close is what tells a ShowDialog caller to act on the changed
            // account.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
