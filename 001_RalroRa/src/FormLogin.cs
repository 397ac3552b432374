/*
 * Collects the server and account settings, hands them to the main window for login, and waits for
 * the result. The constructor fills the host and user boxes from the Config lists. Picking a host
 * fills its ports and web host, and picking a user fills the login type and password.
 * buttonOK_Click checks the host and ports, disables the inputs and calls FormMain.Login. The
 * result comes back through thread_showInfo, which can be called from another thread and
 * re-enables the inputs when bEnable is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 登录对话框：服务器、端口、登录类型、账号密码取自 client.xml。
    /// 确定后由主窗体连接服务器；登录成功时主窗体关闭本对话框，失败时 thread_showInfo 显示原因。
    /// </summary>
    public class FormLogin : FormUntitle
    {
        /// <summary>
        /// The window that performs the login; it is also passed to the settings dialog.
        /// </summary>
        private FormMain frmMain;

        public FormLogin(FormMain fMain)
        {
            InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, this.Text, true);
            frmMain = fMain;

            foreach (HostConfig hc in Config.HostList)
            {
                comboBoxHost.Items.Add(hc.Host);
            }
            // Config.HostList must hold at least one host, because setting SelectedIndex to 0 on
            // an empty box throws. Selecting index 0 raises comboBoxHost_SelectedIndexChanged,
            // which fills in the ports and web host.
            comboBoxHost.SelectedIndex = 0;
            foreach (UserConfig uc in Config.UserList)
            {
                comboBoxName.Items.Add(uc.Name);
            }
            // The type is set from Config.UserType first. When a user exists, selecting the first
            // user right after this replaces it with that user's type.
            comboBoxType.SelectedIndex = Config.UserType;
            if (Config.UserList.Count > 0)
            {
                comboBoxName.SelectedIndex = 0;
            }
            checkBoxAutoLogin.Checked = Config.AutoLogin;
        }

        private void comboBoxHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The box index is also the index into Config.HostList, so the items must stay in the
            // order the constructor added them.
            HostConfig hc = Config.HostList[comboBoxHost.SelectedIndex];
            textBoxPort.Text = hc.Port.ToString();
            textBoxWebHost.Text = hc.WebHost;
            textBoxWebPort.Text = hc.webPort.ToString();
        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The user name box is indexed the same way into Config.UserList. Typing a name that
            // is not in the list changes no fields.
            UserConfig uc = Config.UserList[comboBoxName.SelectedIndex];
            comboBoxType.SelectedIndex = uc.Type;
            textBoxPw.Text = uc.Psw;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int port, webPort;
            // The host must not be blank, and both ports must parse as int. On any failure the
            // form shows StrConst.CONN_ERR_HOST and the inputs stay enabled.
            if (comboBoxHost.Text.Trim().Length == 0 || !int.TryParse(textBoxPort.Text, out port) || !int.TryParse(textBoxWebPort.Text, out webPort))
            {
                labelInfo.Text = StrConst.CONN_ERR_HOST;
                return;
            }
            Config.AutoLogin = checkBoxAutoLogin.Checked;
            // The inputs stay disabled until thread_showInfo is called with bEnable true.
            SetControlsEnabled(false);
            labelInfo.Text = "";
            // A blank web host falls back to the trimmed server host.
            string webHost = textBoxWebHost.Text.Trim().Length > 0 ? textBoxWebHost.Text.Trim() : comboBoxHost.Text.Trim();
            // The host and user name are trimmed, but the password is passed exactly as typed.
            frmMain.Login(comboBoxHost.Text.Trim(), port, webHost, webPort, comboBoxType.SelectedIndex, comboBoxName.Text.Trim(), textBoxPw.Text);
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            new FormSysSet(frmMain).ShowDialog(this);
            // Config.UserType is read again after the settings dialog closes, so the type stored
            // there replaces the current selection.
            comboBoxType.SelectedIndex = Config.UserType;
        }

        private void SetControlsEnabled(bool bEnable)
        {
            buttonOK.Enabled = bEnable;
            buttonSet.Enabled = bEnable;
            comboBoxHost.Enabled = bEnable;
            textBoxPort.Enabled = bEnable;
            textBoxWebHost.Enabled = bEnable;
            textBoxWebPort.Enabled = bEnable;
            comboBoxType.Enabled = bEnable;
            comboBoxName.Enabled = bEnable;
            textBoxPw.Enabled = bEnable;
        }

        private delegate void ShowInfo(bool bEnable, string info);

        /// <summary>
        /// 通讯线程调用：显示登录失败等信息，bEnable 为 true 时可以重新登录
        /// </summary>
        public void thread_showInfo(bool bEnable, string info)
        {
            // Controls must be changed on the UI thread. From any other thread, the call is queued
            // with BeginInvoke and returns at once without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new ShowInfo(thread_showInfo), bEnable, info);
                return;
            }
            labelInfo.Text = info;
            SetControlsEnabled(bEnable);
        }

        private void FormLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) logs in only while buttonOK is enabled, so pressing Enter again
            // during a pending login is ignored.
            if (e.KeyChar == 13 && buttonOK.Enabled)
            {
                buttonOK.PerformClick();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private ComboBox comboBoxHost;
        private TextBox textBoxPort;
        private TextBox textBoxWebHost;
        private TextBox textBoxWebPort;
        private ComboBox comboBoxType;
        private ComboBox comboBoxName;
        private TextBox textBoxPw;
        private CheckBox checkBoxAutoLogin;
        private Label labelInfo;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonSet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.comboBoxHost = new ComboBox();
            this.textBoxPort = new TextBox();
            this.textBoxWebHost = new TextBox();
            this.textBoxWebPort = new TextBox();
            this.comboBoxType = new ComboBox();
            this.comboBoxName = new ComboBox();
            this.textBoxPw = new TextBox();
            this.checkBoxAutoLogin = new CheckBox();
            this.labelInfo = new Label();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonSet = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5, label6, label7 };
            string[] texts = { "服务器", "端口", "Web服务器", "Web端口", "登录类型", "用户名", "密码" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(20, 23 + i * 30);
                labels[i].Size = new Size(80, 18);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
            }
            Control[] inputs = { comboBoxHost, textBoxPort, textBoxWebHost, textBoxWebPort, comboBoxType, comboBoxName, textBoxPw };
            string[] names = { "comboBoxHost", "textBoxPort", "textBoxWebHost", "textBoxWebPort", "comboBoxType", "comboBoxName", "textBoxPw" };
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i].Location = new Point(105, 20 + i * 30);
                inputs[i].Size = new Size(180, 21);
                inputs[i].Name = names[i];
                inputs[i].TabIndex = i;
            }
            this.comboBoxHost.SelectedIndexChanged += new EventHandler(this.comboBoxHost_SelectedIndexChanged);
            this.textBoxPort.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
            this.textBoxWebPort.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.AddRange(new object[] { "管理员", "用户", "车队" });
            this.comboBoxName.SelectedIndexChanged += new EventHandler(this.comboBoxName_SelectedIndexChanged);
            this.textBoxPw.PasswordChar = '*';
            this.checkBoxAutoLogin.Location = new Point(105, 230);
            this.checkBoxAutoLogin.Size = new Size(180, 20);
            this.checkBoxAutoLogin.Name = "checkBoxAutoLogin";
            this.checkBoxAutoLogin.Text = "保存密码";
            this.checkBoxAutoLogin.TabIndex = 7;
            this.labelInfo.Location = new Point(20, 255);
            this.labelInfo.Size = new Size(265, 36);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.ForeColor = Color.Red;
            this.buttonSet.Location = new Point(20, 295);
            this.buttonSet.Size = new Size(75, 25);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Text = "设置";
            this.buttonSet.TabIndex = 10;
            this.buttonSet.Click += new EventHandler(this.buttonSet_Click);
            this.buttonOK.Location = new Point(130, 295);
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "登录";
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(210, 295);
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消";
            this.buttonCancel.TabIndex = 9;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(310, 335);
            this.Controls.AddRange(labels);
            this.Controls.AddRange(inputs);
            this.Controls.Add(this.checkBoxAutoLogin);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormLogin";
            this.Text = "登录";
            this.KeyPress += new KeyPressEventHandler(this.FormLogin_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
