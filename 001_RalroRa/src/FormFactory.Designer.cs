namespace RalroRa
{
    partial class FormFactory
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelIdent = new System.Windows.Forms.Label();
            this.textIdent = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.labelLinkman = new System.Windows.Forms.Label();
            this.textLinkman = new System.Windows.Forms.TextBox();
            this.labelTel = new System.Windows.Forms.Label();
            this.textTel = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textAddress = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelIdent
            // 
            this.labelIdent.AutoEllipsis = true;
            this.labelIdent.BackColor = System.Drawing.Color.Transparent;
            this.labelIdent.Location = new System.Drawing.Point(6, 18);
            this.labelIdent.Name = "labelIdent";
            this.labelIdent.Size = new System.Drawing.Size(80, 16);
            this.labelIdent.TabIndex = 0;
            this.labelIdent.Text = "厂商标识:";
            this.labelIdent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textIdent
            // 
            this.textIdent.Location = new System.Drawing.Point(92, 15);
            this.textIdent.Name = "textIdent";
            this.textIdent.Size = new System.Drawing.Size(220, 21);
            this.textIdent.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(6, 46);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(80, 16);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "厂商名称:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(92, 43);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(220, 21);
            this.textName.TabIndex = 3;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoEllipsis = true;
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Location = new System.Drawing.Point(6, 74);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(80, 16);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "密码:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(92, 71);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(220, 21);
            this.textPassword.TabIndex = 5;
            // 
            // labelLinkman
            // 
            this.labelLinkman.AutoEllipsis = true;
            this.labelLinkman.BackColor = System.Drawing.Color.Transparent;
            this.labelLinkman.Location = new System.Drawing.Point(6, 102);
            this.labelLinkman.Name = "labelLinkman";
            this.labelLinkman.Size = new System.Drawing.Size(80, 16);
            this.labelLinkman.TabIndex = 6;
            this.labelLinkman.Text = "联系人:";
            this.labelLinkman.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textLinkman
            // 
            this.textLinkman.Location = new System.Drawing.Point(92, 99);
            this.textLinkman.Name = "textLinkman";
            this.textLinkman.Size = new System.Drawing.Size(220, 21);
            this.textLinkman.TabIndex = 7;
            // 
            // labelTel
            // 
            this.labelTel.AutoEllipsis = true;
            this.labelTel.BackColor = System.Drawing.Color.Transparent;
            this.labelTel.Location = new System.Drawing.Point(6, 130);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(80, 16);
            this.labelTel.TabIndex = 8;
            this.labelTel.Text = "电话:";
            this.labelTel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textTel
            // 
            this.textTel.Location = new System.Drawing.Point(92, 127);
            this.textTel.Name = "textTel";
            this.textTel.Size = new System.Drawing.Size(220, 21);
            this.textTel.TabIndex = 9;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoEllipsis = true;
            this.labelAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress.Location = new System.Drawing.Point(6, 158);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(80, 16);
            this.labelAddress.TabIndex = 10;
            this.labelAddress.Text = "地址:";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAddress
            // 
            this.textAddress.Location = new System.Drawing.Point(92, 155);
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new System.Drawing.Size(220, 21);
            this.textAddress.TabIndex = 11;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoEllipsis = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Location = new System.Drawing.Point(6, 186);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(80, 16);
            this.labelEmail.TabIndex = 12;
            this.labelEmail.Text = "邮箱:";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(92, 183);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(220, 21);
            this.textEmail.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(156, 219);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            // 
            // FormFactory
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(326, 254);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textIdent);
            this.Controls.Add(this.labelIdent);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textLinkman);
            this.Controls.Add(this.labelLinkman);
            this.Controls.Add(this.textTel);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.textAddress);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.labelEmail);
            this.Name = "FormFactory";
            this.Text = "厂家信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelIdent;
        private System.Windows.Forms.TextBox textIdent;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label labelLinkman;
        private System.Windows.Forms.TextBox textLinkman;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.TextBox textTel;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textAddress;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textEmail;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
