namespace RalroRa
{
    partial class FormHisMileage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHisMileage));
            this.buttonHis = new DevComponents.DotNetBar.ButtonX();
            this.dateTimePickerHisTime2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerHisTime1 = new System.Windows.Forms.DateTimePicker();
            this.textBoxTeam = new System.Windows.Forms.TextBox();
            this.textBoxCar = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonHis
            // 
            this.buttonHis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonHis.Location = new System.Drawing.Point(165, 151);
            this.buttonHis.Name = "buttonHis";
            this.buttonHis.Size = new System.Drawing.Size(48, 20);
            this.buttonHis.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonHis.TabIndex = 61;
            this.buttonHis.Text = "确定";
            this.buttonHis.Click += new System.EventHandler(this.buttonHis_Click);
            // 
            // dateTimePickerHisTime2
            // 
            this.dateTimePickerHisTime2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerHisTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime2.Location = new System.Drawing.Point(81, 119);
            this.dateTimePickerHisTime2.Name = "dateTimePickerHisTime2";
            this.dateTimePickerHisTime2.Size = new System.Drawing.Size(132, 21);
            this.dateTimePickerHisTime2.TabIndex = 57;
            // 
            // dateTimePickerHisTime1
            // 
            this.dateTimePickerHisTime1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerHisTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime1.Location = new System.Drawing.Point(81, 92);
            this.dateTimePickerHisTime1.Name = "dateTimePickerHisTime1";
            this.dateTimePickerHisTime1.Size = new System.Drawing.Size(132, 21);
            this.dateTimePickerHisTime1.TabIndex = 55;
            // 
            // textBoxTeam
            // 
            this.textBoxTeam.Location = new System.Drawing.Point(81, 39);
            this.textBoxTeam.Name = "textBoxTeam";
            this.textBoxTeam.Size = new System.Drawing.Size(132, 21);
            this.textBoxTeam.TabIndex = 69;
            // 
            // textBoxCar
            // 
            this.textBoxCar.Location = new System.Drawing.Point(81, 65);
            this.textBoxCar.Name = "textBoxCar";
            this.textBoxCar.Size = new System.Drawing.Size(132, 21);
            this.textBoxCar.TabIndex = 70;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(40, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "车队:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(40, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 72;
            this.label2.Text = "车辆:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(16, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "开始时间:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 74;
            this.label4.Text = "结束时间:";
            // 
            // FormHisMileage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 183);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCar);
            this.Controls.Add(this.textBoxTeam);
            this.Controls.Add(this.dateTimePickerHisTime2);
            this.Controls.Add(this.dateTimePickerHisTime1);
            this.Controls.Add(this.buttonHis);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormHisMileage";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTeam_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTeam_FormClosing);
            this.Controls.SetChildIndex(this.buttonHis, 0);
            this.Controls.SetChildIndex(this.dateTimePickerHisTime1, 0);
            this.Controls.SetChildIndex(this.dateTimePickerHisTime2, 0);
            this.Controls.SetChildIndex(this.textBoxTeam, 0);
            this.Controls.SetChildIndex(this.textBoxCar, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.ButtonX buttonHis;
        private System.Windows.Forms.DateTimePicker dateTimePickerHisTime2;
        private System.Windows.Forms.DateTimePicker dateTimePickerHisTime1;
        private System.Windows.Forms.TextBox textBoxTeam;
        private System.Windows.Forms.TextBox textBoxCar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
