namespace RalroRa
{
    partial class FormTeamSetting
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
            this.labelTeamName = new System.Windows.Forms.Label();
            this.textBoxTeamName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelLinkman = new System.Windows.Forms.Label();
            this.textBoxLinkman = new System.Windows.Forms.TextBox();
            this.labelTel = new System.Windows.Forms.Label();
            this.textBoxTel = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.checkBoxPolicyModCar = new System.Windows.Forms.CheckBox();
            this.checkBoxPolicyOrder = new System.Windows.Forms.CheckBox();
            this.checkBoxPolicyTeamMgr = new System.Windows.Forms.CheckBox();
            this.checkBoxPolicyOverTime = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTeamName
            // 
            this.labelTeamName.BackColor = System.Drawing.Color.Transparent;
            this.labelTeamName.Location = new System.Drawing.Point(5, 17);
            this.labelTeamName.Name = "labelTeamName";
            this.labelTeamName.Size = new System.Drawing.Size(85, 16);
            this.labelTeamName.TabIndex = 50;
            this.labelTeamName.Text = "车队名称:";
            this.labelTeamName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxTeamName
            // 
            this.textBoxTeamName.Location = new System.Drawing.Point(95, 15);
            this.textBoxTeamName.Name = "textBoxTeamName";
            this.textBoxTeamName.Size = new System.Drawing.Size(210, 21);
            this.textBoxTeamName.TabIndex = 1;
            this.textBoxTeamName.MaxLength = 50;
            // 
            // labelPassword
            // 
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Location = new System.Drawing.Point(5, 44);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(85, 16);
            this.labelPassword.TabIndex = 51;
            this.labelPassword.Text = "车队密码:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(95, 42);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(210, 21);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.MaxLength = 50;
            // 
            // labelLinkman
            // 
            this.labelLinkman.BackColor = System.Drawing.Color.Transparent;
            this.labelLinkman.Location = new System.Drawing.Point(5, 71);
            this.labelLinkman.Name = "labelLinkman";
            this.labelLinkman.Size = new System.Drawing.Size(85, 16);
            this.labelLinkman.TabIndex = 52;
            this.labelLinkman.Text = "联系人:";
            this.labelLinkman.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxLinkman
            // 
            this.textBoxLinkman.Location = new System.Drawing.Point(95, 69);
            this.textBoxLinkman.Name = "textBoxLinkman";
            this.textBoxLinkman.Size = new System.Drawing.Size(210, 21);
            this.textBoxLinkman.TabIndex = 3;
            this.textBoxLinkman.MaxLength = 50;
            // 
            // labelTel
            // 
            this.labelTel.BackColor = System.Drawing.Color.Transparent;
            this.labelTel.Location = new System.Drawing.Point(5, 98);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(85, 16);
            this.labelTel.TabIndex = 53;
            this.labelTel.Text = "联系电话:";
            this.labelTel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxTel
            // 
            this.textBoxTel.Location = new System.Drawing.Point(95, 96);
            this.textBoxTel.Name = "textBoxTel";
            this.textBoxTel.Size = new System.Drawing.Size(210, 21);
            this.textBoxTel.TabIndex = 4;
            this.textBoxTel.MaxLength = 50;
            // 
            // labelAddress
            // 
            this.labelAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress.Location = new System.Drawing.Point(5, 125);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(85, 16);
            this.labelAddress.TabIndex = 54;
            this.labelAddress.Text = "地址:";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(95, 123);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(210, 21);
            this.textBoxAddress.TabIndex = 5;
            this.textBoxAddress.MaxLength = 50;
            // 
            // checkBoxPolicyModCar
            // 
            this.checkBoxPolicyModCar.AutoSize = true;
            this.checkBoxPolicyModCar.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPolicyModCar.Location = new System.Drawing.Point(30, 157);
            this.checkBoxPolicyModCar.Name = "checkBoxPolicyModCar";
            this.checkBoxPolicyModCar.Size = new System.Drawing.Size(130, 16);
            this.checkBoxPolicyModCar.TabIndex = 6;
            this.checkBoxPolicyModCar.Text = "修改车辆";
            this.checkBoxPolicyModCar.UseVisualStyleBackColor = false;
            // 
            // checkBoxPolicyOrder
            // 
            this.checkBoxPolicyOrder.AutoSize = true;
            this.checkBoxPolicyOrder.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPolicyOrder.Location = new System.Drawing.Point(170, 157);
            this.checkBoxPolicyOrder.Name = "checkBoxPolicyOrder";
            this.checkBoxPolicyOrder.Size = new System.Drawing.Size(130, 16);
            this.checkBoxPolicyOrder.TabIndex = 7;
            this.checkBoxPolicyOrder.Text = "发送指令";
            this.checkBoxPolicyOrder.UseVisualStyleBackColor = false;
            // 
            // checkBoxPolicyTeamMgr
            // 
            this.checkBoxPolicyTeamMgr.AutoSize = true;
            this.checkBoxPolicyTeamMgr.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPolicyTeamMgr.Location = new System.Drawing.Point(30, 182);
            this.checkBoxPolicyTeamMgr.Name = "checkBoxPolicyTeamMgr";
            this.checkBoxPolicyTeamMgr.Size = new System.Drawing.Size(130, 16);
            this.checkBoxPolicyTeamMgr.TabIndex = 8;
            this.checkBoxPolicyTeamMgr.Text = "车队管理";
            this.checkBoxPolicyTeamMgr.UseVisualStyleBackColor = false;
            // 
            // checkBoxPolicyOverTime
            // 
            this.checkBoxPolicyOverTime.AutoSize = true;
            this.checkBoxPolicyOverTime.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPolicyOverTime.Location = new System.Drawing.Point(170, 182);
            this.checkBoxPolicyOverTime.Name = "checkBoxPolicyOverTime";
            this.checkBoxPolicyOverTime.Size = new System.Drawing.Size(130, 16);
            this.checkBoxPolicyOverTime.TabIndex = 9;
            this.checkBoxPolicyOverTime.Text = "服务期管理";
            this.checkBoxPolicyOverTime.UseVisualStyleBackColor = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(75, 215);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(170, 215);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FormTeamSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 252);
            this.Controls.Add(this.labelTeamName);
            this.Controls.Add(this.textBoxTeamName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelLinkman);
            this.Controls.Add(this.textBoxLinkman);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.textBoxTel);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.checkBoxPolicyModCar);
            this.Controls.Add(this.checkBoxPolicyOrder);
            this.Controls.Add(this.checkBoxPolicyTeamMgr);
            this.Controls.Add(this.checkBoxPolicyOverTime);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormTeamSetting";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTeamName;
        private System.Windows.Forms.TextBox textBoxTeamName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelLinkman;
        private System.Windows.Forms.TextBox textBoxLinkman;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.TextBox textBoxTel;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.CheckBox checkBoxPolicyModCar;
        private System.Windows.Forms.CheckBox checkBoxPolicyOrder;
        private System.Windows.Forms.CheckBox checkBoxPolicyTeamMgr;
        private System.Windows.Forms.CheckBox checkBoxPolicyOverTime;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
