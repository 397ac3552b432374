namespace RalroRa
{
    partial class FormUserInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelPw = new System.Windows.Forms.Label();
            this.textBoxPw = new System.Windows.Forms.TextBox();
            this.labelPwConfirm = new System.Windows.Forms.Label();
            this.textBoxPwConfirm = new System.Windows.Forms.TextBox();
            this.labelTel = new System.Windows.Forms.Label();
            this.textBoxTel = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(5, 17);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(85, 16);
            this.labelName.TabIndex = 50;
            this.labelName.Text = "用户名:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(95, 15);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(180, 21);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.ReadOnly = true;
            // 
            // labelPw
            // 
            this.labelPw.BackColor = System.Drawing.Color.Transparent;
            this.labelPw.Location = new System.Drawing.Point(5, 44);
            this.labelPw.Name = "labelPw";
            this.labelPw.Size = new System.Drawing.Size(85, 16);
            this.labelPw.TabIndex = 51;
            this.labelPw.Text = "新密码:";
            this.labelPw.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxPw
            // 
            this.textBoxPw.Location = new System.Drawing.Point(95, 42);
            this.textBoxPw.Name = "textBoxPw";
            this.textBoxPw.Size = new System.Drawing.Size(180, 21);
            this.textBoxPw.TabIndex = 2;
            this.textBoxPw.PasswordChar = '*';
            this.textBoxPw.MaxLength = 20;
            // 
            // labelPwConfirm
            // 
            this.labelPwConfirm.BackColor = System.Drawing.Color.Transparent;
            this.labelPwConfirm.Location = new System.Drawing.Point(5, 71);
            this.labelPwConfirm.Name = "labelPwConfirm";
            this.labelPwConfirm.Size = new System.Drawing.Size(85, 16);
            this.labelPwConfirm.TabIndex = 52;
            this.labelPwConfirm.Text = "确认密码:";
            this.labelPwConfirm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxPwConfirm
            // 
            this.textBoxPwConfirm.Location = new System.Drawing.Point(95, 69);
            this.textBoxPwConfirm.Name = "textBoxPwConfirm";
            this.textBoxPwConfirm.Size = new System.Drawing.Size(180, 21);
            this.textBoxPwConfirm.TabIndex = 3;
            this.textBoxPwConfirm.PasswordChar = '*';
            this.textBoxPwConfirm.MaxLength = 20;
            // 
            // labelTel
            // 
            this.labelTel.BackColor = System.Drawing.Color.Transparent;
            this.labelTel.Location = new System.Drawing.Point(5, 98);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(85, 16);
            this.labelTel.TabIndex = 53;
            this.labelTel.Text = "电话:";
            this.labelTel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxTel
            // 
            this.textBoxTel.Location = new System.Drawing.Point(95, 96);
            this.textBoxTel.Name = "textBoxTel";
            this.textBoxTel.Size = new System.Drawing.Size(180, 21);
            this.textBoxTel.TabIndex = 4;
            this.textBoxTel.MaxLength = 50;
            // 
            // labelEmail
            // 
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Location = new System.Drawing.Point(5, 125);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(85, 16);
            this.labelEmail.TabIndex = 54;
            this.labelEmail.Text = "邮箱:";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(95, 123);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(180, 21);
            this.textBoxEmail.TabIndex = 5;
            this.textBoxEmail.MaxLength = 50;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(65, 160);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(160, 160);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FormUserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 198);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelPw);
            this.Controls.Add(this.textBoxPw);
            this.Controls.Add(this.labelPwConfirm);
            this.Controls.Add(this.textBoxPwConfirm);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.textBoxTel);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormUserInfo";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelPw;
        private System.Windows.Forms.TextBox textBoxPw;
        private System.Windows.Forms.Label labelPwConfirm;
        private System.Windows.Forms.TextBox textBoxPwConfirm;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.TextBox textBoxTel;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
