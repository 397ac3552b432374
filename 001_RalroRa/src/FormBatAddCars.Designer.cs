namespace RalroRa
{
    partial class FormBatAddCars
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTeamName = new System.Windows.Forms.TextBox();
            this.listViewCars = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.buttonInput = new System.Windows.Forms.Button();
            this.BatAddBtn = new System.Windows.Forms.Button();
            this.checkBoxForFree = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelMnoCount = new System.Windows.Forms.Label();
            this.radioButtonCar = new System.Windows.Forms.RadioButton();
            this.radioButtonMan = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(352, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 56;
            this.label1.Text = "所属车队:";
            // 
            // textBoxTeamName
            // 
            this.textBoxTeamName.Enabled = false;
            this.textBoxTeamName.Location = new System.Drawing.Point(442, 42);
            this.textBoxTeamName.Name = "textBoxTeamName";
            this.textBoxTeamName.Size = new System.Drawing.Size(130, 22);
            this.textBoxTeamName.TabIndex = 0;
            this.textBoxTeamName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxPwd_PreviewKeyDown);
            // 
            // listViewCars
            // 
            this.listViewCars.Border.Class = "ListViewBorder";
            this.listViewCars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewCars.FullRowSelect = true;
            this.listViewCars.GridLines = true;
            this.listViewCars.Location = new System.Drawing.Point(12, 68);
            this.listViewCars.Name = "listViewCars";
            this.listViewCars.Size = new System.Drawing.Size(311, 354);
            this.listViewCars.TabIndex = 58;
            this.listViewCars.UseCompatibleStateImageBehavior = false;
            this.listViewCars.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "追踪器编号";
            this.columnHeader1.Width = 174;
            // 
            // buttonInput
            // 
            this.buttonInput.Location = new System.Drawing.Point(355, 141);
            this.buttonInput.Name = "buttonInput";
            this.buttonInput.Size = new System.Drawing.Size(142, 25);
            this.buttonInput.TabIndex = 2;
            this.buttonInput.Text = "<-从文件导入序列号";
            this.buttonInput.UseVisualStyleBackColor = true;
            this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
            // 
            // BatAddBtn
            // 
            this.BatAddBtn.Location = new System.Drawing.Point(355, 397);
            this.BatAddBtn.Name = "BatAddBtn";
            this.BatAddBtn.Size = new System.Drawing.Size(87, 25);
            this.BatAddBtn.TabIndex = 3;
            this.BatAddBtn.Text = "批量增加";
            this.BatAddBtn.UseVisualStyleBackColor = true;
            this.BatAddBtn.Click += new System.EventHandler(this.BatAddBtn_Click);
            // 
            // checkBoxForFree
            // 
            this.checkBoxForFree.AutoSize = true;
            this.checkBoxForFree.Location = new System.Drawing.Point(355, 172);
            this.checkBoxForFree.Name = "checkBoxForFree";
            this.checkBoxForFree.Size = new System.Drawing.Size(194, 18);
            this.checkBoxForFree.TabIndex = 59;
            this.checkBoxForFree.Text = "服务器为永久(不勾为一年)";
            this.checkBoxForFree.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(14, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 60;
            this.label2.Text = "终端总数:";
            // 
            // labelMnoCount
            // 
            this.labelMnoCount.AutoSize = true;
            this.labelMnoCount.BackColor = System.Drawing.Color.Transparent;
            this.labelMnoCount.Location = new System.Drawing.Point(90, 46);
            this.labelMnoCount.Name = "labelMnoCount";
            this.labelMnoCount.Size = new System.Drawing.Size(0, 14);
            this.labelMnoCount.TabIndex = 61;
            // 
            // radioButtonCar
            // 
            this.radioButtonCar.AutoSize = true;
            this.radioButtonCar.Checked = true;
            this.radioButtonCar.Location = new System.Drawing.Point(355, 219);
            this.radioButtonCar.Name = "radioButtonCar";
            this.radioButtonCar.Size = new System.Drawing.Size(53, 18);
            this.radioButtonCar.TabIndex = 62;
            this.radioButtonCar.TabStop = true;
            this.radioButtonCar.Text = "车辆";
            this.radioButtonCar.UseVisualStyleBackColor = true;
            // 
            // radioButtonMan
            // 
            this.radioButtonMan.AutoSize = true;
            this.radioButtonMan.Location = new System.Drawing.Point(416, 219);
            this.radioButtonMan.Name = "radioButtonMan";
            this.radioButtonMan.Size = new System.Drawing.Size(53, 18);
            this.radioButtonMan.TabIndex = 63;
            this.radioButtonMan.TabStop = true;
            this.radioButtonMan.Text = "人员";
            this.radioButtonMan.UseVisualStyleBackColor = true;
            // 
            // FormBatAddCars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 434);
            this.Controls.Add(this.radioButtonMan);
            this.Controls.Add(this.radioButtonCar);
            this.Controls.Add(this.labelMnoCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBoxForFree);
            this.Controls.Add(this.textBoxTeamName);
            this.Controls.Add(this.buttonInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BatAddBtn);
            this.Controls.Add(this.listViewCars);
            this.Name = "FormBatAddCars";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.listViewCars, 0);
            this.Controls.SetChildIndex(this.BatAddBtn, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buttonInput, 0);
            this.Controls.SetChildIndex(this.textBoxTeamName, 0);
            this.Controls.SetChildIndex(this.checkBoxForFree, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labelMnoCount, 0);
            this.Controls.SetChildIndex(this.radioButtonCar, 0);
            this.Controls.SetChildIndex(this.radioButtonMan, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxTeamName;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewCars;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button buttonInput;
        private System.Windows.Forms.Button BatAddBtn;
        private System.Windows.Forms.CheckBox checkBoxForFree;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelMnoCount;
        private System.Windows.Forms.RadioButton radioButtonCar;
        private System.Windows.Forms.RadioButton radioButtonMan;
    }
}
