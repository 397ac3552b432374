namespace RalroRa
{
    partial class FormCarStolen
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCarNO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtPickStolenTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxReceiveMan = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxHandleMan = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtPickResultTime = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxResultMan = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxResultRemark = new System.Windows.Forms.TextBox();
            this.buttonSave = new DevComponents.DotNetBar.ButtonX();
            this.buttonResult = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 18);
            this.label1.TabIndex = 20;
            this.label1.Text = "车牌号:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCarNO
            // 
            this.textBoxCarNO.Location = new System.Drawing.Point(98, 11);
            this.textBoxCarNO.Name = "textBoxCarNO";
            this.textBoxCarNO.ReadOnly = true;
            this.textBoxCarNO.Size = new System.Drawing.Size(240, 21);
            this.textBoxCarNO.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 18);
            this.label2.TabIndex = 21;
            this.label2.Text = "被盗时间:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtPickStolenTime
            // 
            this.dtPickStolenTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtPickStolenTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickStolenTime.Location = new System.Drawing.Point(98, 38);
            this.dtPickStolenTime.Name = "dtPickStolenTime";
            this.dtPickStolenTime.Size = new System.Drawing.Size(240, 21);
            this.dtPickStolenTime.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 18);
            this.label3.TabIndex = 22;
            this.label3.Text = "接警人:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxReceiveMan
            // 
            this.textBoxReceiveMan.Location = new System.Drawing.Point(98, 65);
            this.textBoxReceiveMan.Name = "textBoxReceiveMan";
            this.textBoxReceiveMan.Size = new System.Drawing.Size(240, 21);
            this.textBoxReceiveMan.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(6, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 18);
            this.label4.TabIndex = 23;
            this.label4.Text = "处理人:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxHandleMan
            // 
            this.textBoxHandleMan.Location = new System.Drawing.Point(98, 92);
            this.textBoxHandleMan.Name = "textBoxHandleMan";
            this.textBoxHandleMan.Size = new System.Drawing.Size(240, 21);
            this.textBoxHandleMan.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(6, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 18);
            this.label5.TabIndex = 24;
            this.label5.Text = "案情描述:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(98, 119);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(240, 60);
            this.textBoxDescription.TabIndex = 4;
            // 
            // groupBoxResult
            // 
            this.groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxResult.Controls.Add(this.label6);
            this.groupBoxResult.Controls.Add(this.dtPickResultTime);
            this.groupBoxResult.Controls.Add(this.label7);
            this.groupBoxResult.Controls.Add(this.textBoxResultMan);
            this.groupBoxResult.Controls.Add(this.label8);
            this.groupBoxResult.Controls.Add(this.textBoxResultRemark);
            this.groupBoxResult.Location = new System.Drawing.Point(8, 188);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.Size = new System.Drawing.Size(340, 146);
            this.groupBoxResult.TabIndex = 5;
            this.groupBoxResult.TabStop = false;
            this.groupBoxResult.Text = "结案";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(2, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 18);
            this.label6.TabIndex = 10;
            this.label6.Text = "结案时间:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtPickResultTime
            // 
            this.dtPickResultTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtPickResultTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickResultTime.Location = new System.Drawing.Point(90, 20);
            this.dtPickResultTime.Name = "dtPickResultTime";
            this.dtPickResultTime.Size = new System.Drawing.Size(240, 21);
            this.dtPickResultTime.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(2, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "结案人:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxResultMan
            // 
            this.textBoxResultMan.Location = new System.Drawing.Point(90, 47);
            this.textBoxResultMan.Name = "textBoxResultMan";
            this.textBoxResultMan.Size = new System.Drawing.Size(240, 21);
            this.textBoxResultMan.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Location = new System.Drawing.Point(2, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 18);
            this.label8.TabIndex = 12;
            this.label8.Text = "结案备注:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxResultRemark
            // 
            this.textBoxResultRemark.Location = new System.Drawing.Point(90, 74);
            this.textBoxResultRemark.Multiline = true;
            this.textBoxResultRemark.Name = "textBoxResultRemark";
            this.textBoxResultRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxResultRemark.Size = new System.Drawing.Size(240, 60);
            this.textBoxResultRemark.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Location = new System.Drawing.Point(101, 344);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonResult
            // 
            this.buttonResult.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonResult.Location = new System.Drawing.Point(182, 344);
            this.buttonResult.Name = "buttonResult";
            this.buttonResult.Size = new System.Drawing.Size(75, 23);
            this.buttonResult.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonResult.TabIndex = 7;
            this.buttonResult.Text = "结案";
            this.buttonResult.Click += new System.EventHandler(this.buttonResult_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(263, 344);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "取消";
            // 
            // FormCarStolen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(356, 378);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCarNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtPickStolenTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxReceiveMan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxHandleMan);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.groupBoxResult);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonResult);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormCarStolen";
            this.Text = "车辆失窃";
            this.groupBoxResult.ResumeLayout(false);
            this.groupBoxResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCarNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtPickStolenTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxReceiveMan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxHandleMan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.GroupBox groupBoxResult;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtPickResultTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxResultMan;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxResultRemark;
        private DevComponents.DotNetBar.ButtonX buttonSave;
        private DevComponents.DotNetBar.ButtonX buttonResult;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
    }
}
