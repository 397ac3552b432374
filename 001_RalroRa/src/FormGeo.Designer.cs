namespace RalroRa
{
    partial class FormGeo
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
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelOwner = new System.Windows.Forms.Label();
            this.textBoxOwner = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDeviant = new System.Windows.Forms.Label();
            this.numericDeviant = new System.Windows.Forms.NumericUpDown();
            this.checkBoxInWarn = new System.Windows.Forms.CheckBox();
            this.checkBoxOutWarn = new System.Windows.Forms.CheckBox();
            this.labelPoints = new System.Windows.Forms.Label();
            this.textBoxPoints = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.BackColor = System.Drawing.Color.Transparent;
            this.labelType.Location = new System.Drawing.Point(5, 17);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(85, 16);
            this.labelType.TabIndex = 50;
            this.labelType.Text = "类型:";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Enabled = false;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "点",
            "线",
            "区域"});
            this.comboBoxType.Location = new System.Drawing.Point(95, 15);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(120, 20);
            this.comboBoxType.TabIndex = 1;
            // 
            // labelOwner
            // 
            this.labelOwner.BackColor = System.Drawing.Color.Transparent;
            this.labelOwner.Location = new System.Drawing.Point(5, 44);
            this.labelOwner.Name = "labelOwner";
            this.labelOwner.Size = new System.Drawing.Size(85, 16);
            this.labelOwner.TabIndex = 51;
            this.labelOwner.Text = "所属:";
            this.labelOwner.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxOwner
            // 
            this.textBoxOwner.Location = new System.Drawing.Point(95, 42);
            this.textBoxOwner.Name = "textBoxOwner";
            this.textBoxOwner.Size = new System.Drawing.Size(220, 21);
            this.textBoxOwner.TabIndex = 2;
            this.textBoxOwner.ReadOnly = true;
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(5, 71);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(85, 16);
            this.labelName.TabIndex = 52;
            this.labelName.Text = "名称:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(95, 69);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(220, 21);
            this.textBoxName.TabIndex = 3;
            this.textBoxName.MaxLength = 50;
            // 
            // labelDeviant
            // 
            this.labelDeviant.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviant.Location = new System.Drawing.Point(5, 98);
            this.labelDeviant.Name = "labelDeviant";
            this.labelDeviant.Size = new System.Drawing.Size(85, 16);
            this.labelDeviant.TabIndex = 53;
            this.labelDeviant.Text = "偏差(米):";
            this.labelDeviant.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericDeviant
            // 
            this.numericDeviant.Location = new System.Drawing.Point(95, 96);
            this.numericDeviant.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericDeviant.Name = "numericDeviant";
            this.numericDeviant.Size = new System.Drawing.Size(120, 21);
            this.numericDeviant.TabIndex = 4;
            this.numericDeviant.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // checkBoxInWarn
            // 
            this.checkBoxInWarn.AutoSize = true;
            this.checkBoxInWarn.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxInWarn.Location = new System.Drawing.Point(95, 126);
            this.checkBoxInWarn.Name = "checkBoxInWarn";
            this.checkBoxInWarn.Size = new System.Drawing.Size(130, 16);
            this.checkBoxInWarn.TabIndex = 5;
            this.checkBoxInWarn.Text = "进入报警";
            this.checkBoxInWarn.UseVisualStyleBackColor = false;
            // 
            // checkBoxOutWarn
            // 
            this.checkBoxOutWarn.AutoSize = true;
            this.checkBoxOutWarn.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxOutWarn.Location = new System.Drawing.Point(200, 126);
            this.checkBoxOutWarn.Name = "checkBoxOutWarn";
            this.checkBoxOutWarn.Size = new System.Drawing.Size(130, 16);
            this.checkBoxOutWarn.TabIndex = 6;
            this.checkBoxOutWarn.Text = "离开报警";
            this.checkBoxOutWarn.UseVisualStyleBackColor = false;
            // 
            // labelPoints
            // 
            this.labelPoints.BackColor = System.Drawing.Color.Transparent;
            this.labelPoints.Location = new System.Drawing.Point(12, 150);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.Size = new System.Drawing.Size(300, 16);
            this.labelPoints.TabIndex = 54;
            this.labelPoints.Text = "坐标(经度,纬度;经度,纬度...):";
            // 
            // textBoxPoints
            // 
            this.textBoxPoints.Location = new System.Drawing.Point(12, 168);
            this.textBoxPoints.Name = "textBoxPoints";
            this.textBoxPoints.Size = new System.Drawing.Size(303, 120);
            this.textBoxPoints.TabIndex = 7;
            this.textBoxPoints.Multiline = true;
            this.textBoxPoints.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 300);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(126, 300);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(75, 23);
            this.buttonDel.TabIndex = 9;
            this.buttonDel.Text = "删除";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(240, 300);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // FormGeo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(327, 336);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelOwner);
            this.Controls.Add(this.textBoxOwner);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelDeviant);
            this.Controls.Add(this.numericDeviant);
            this.Controls.Add(this.checkBoxInWarn);
            this.Controls.Add(this.checkBoxOutWarn);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.textBoxPoints);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonClose);
            this.Name = "FormGeo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelOwner;
        private System.Windows.Forms.TextBox textBoxOwner;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDeviant;
        private System.Windows.Forms.NumericUpDown numericDeviant;
        private System.Windows.Forms.CheckBox checkBoxInWarn;
        private System.Windows.Forms.CheckBox checkBoxOutWarn;
        private System.Windows.Forms.Label labelPoints;
        private System.Windows.Forms.TextBox textBoxPoints;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonClose;
    }
}
