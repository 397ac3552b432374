namespace RalroRa
{
    partial class FormComplexSearch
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxLabel1 = new System.Windows.Forms.ComboBox();
            this.comboBoxType1 = new System.Windows.Forms.ComboBox();
            this.textBoxKey1 = new System.Windows.Forms.TextBox();
            this.comboBoxLabel2 = new System.Windows.Forms.ComboBox();
            this.comboBoxType2 = new System.Windows.Forms.ComboBox();
            this.textBoxKey2 = new System.Windows.Forms.TextBox();
            this.comboBoxLabel3 = new System.Windows.Forms.ComboBox();
            this.comboBoxType3 = new System.Windows.Forms.ComboBox();
            this.textBoxKey3 = new System.Windows.Forms.TextBox();
            this.pictureBoxRefresh = new System.Windows.Forms.PictureBox();
            this.buttonQuery = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 18);
            this.label1.TabIndex = 20;
            this.label1.Text = "查询字段:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(158, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 18);
            this.label2.TabIndex = 21;
            this.label2.Text = "匹配方式:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(254, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 18);
            this.label3.TabIndex = 22;
            this.label3.Text = "关键字:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxLabel1
            // 
            this.comboBoxLabel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabel1.FormattingEnabled = true;
            this.comboBoxLabel1.Location = new System.Drawing.Point(12, 30);
            this.comboBoxLabel1.MaxDropDownItems = 15;
            this.comboBoxLabel1.Name = "comboBoxLabel1";
            this.comboBoxLabel1.Size = new System.Drawing.Size(140, 20);
            this.comboBoxLabel1.TabIndex = 0;
            // 
            // comboBoxType1
            // 
            this.comboBoxType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType1.FormattingEnabled = true;
            this.comboBoxType1.Location = new System.Drawing.Point(158, 30);
            this.comboBoxType1.MaxDropDownItems = 15;
            this.comboBoxType1.Name = "comboBoxType1";
            this.comboBoxType1.Size = new System.Drawing.Size(90, 20);
            this.comboBoxType1.TabIndex = 1;
            // 
            // textBoxKey1
            // 
            this.textBoxKey1.Location = new System.Drawing.Point(254, 30);
            this.textBoxKey1.Name = "textBoxKey1";
            this.textBoxKey1.Size = new System.Drawing.Size(190, 21);
            this.textBoxKey1.TabIndex = 2;
            // 
            // comboBoxLabel2
            // 
            this.comboBoxLabel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabel2.FormattingEnabled = true;
            this.comboBoxLabel2.Location = new System.Drawing.Point(12, 60);
            this.comboBoxLabel2.MaxDropDownItems = 15;
            this.comboBoxLabel2.Name = "comboBoxLabel2";
            this.comboBoxLabel2.Size = new System.Drawing.Size(140, 20);
            this.comboBoxLabel2.TabIndex = 3;
            // 
            // comboBoxType2
            // 
            this.comboBoxType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType2.FormattingEnabled = true;
            this.comboBoxType2.Location = new System.Drawing.Point(158, 60);
            this.comboBoxType2.MaxDropDownItems = 15;
            this.comboBoxType2.Name = "comboBoxType2";
            this.comboBoxType2.Size = new System.Drawing.Size(90, 20);
            this.comboBoxType2.TabIndex = 4;
            // 
            // textBoxKey2
            // 
            this.textBoxKey2.Location = new System.Drawing.Point(254, 60);
            this.textBoxKey2.Name = "textBoxKey2";
            this.textBoxKey2.Size = new System.Drawing.Size(190, 21);
            this.textBoxKey2.TabIndex = 5;
            // 
            // comboBoxLabel3
            // 
            this.comboBoxLabel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabel3.FormattingEnabled = true;
            this.comboBoxLabel3.Location = new System.Drawing.Point(12, 90);
            this.comboBoxLabel3.MaxDropDownItems = 15;
            this.comboBoxLabel3.Name = "comboBoxLabel3";
            this.comboBoxLabel3.Size = new System.Drawing.Size(140, 20);
            this.comboBoxLabel3.TabIndex = 6;
            // 
            // comboBoxType3
            // 
            this.comboBoxType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType3.FormattingEnabled = true;
            this.comboBoxType3.Location = new System.Drawing.Point(158, 90);
            this.comboBoxType3.MaxDropDownItems = 15;
            this.comboBoxType3.Name = "comboBoxType3";
            this.comboBoxType3.Size = new System.Drawing.Size(90, 20);
            this.comboBoxType3.TabIndex = 7;
            // 
            // textBoxKey3
            // 
            this.textBoxKey3.Location = new System.Drawing.Point(254, 90);
            this.textBoxKey3.Name = "textBoxKey3";
            this.textBoxKey3.Size = new System.Drawing.Size(190, 21);
            this.textBoxKey3.TabIndex = 8;
            // 
            // pictureBoxRefresh
            // 
            this.pictureBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRefresh.Image = global::RalroRa.Properties.Resources.gif_1;
            this.pictureBoxRefresh.Location = new System.Drawing.Point(12, 122);
            this.pictureBoxRefresh.Name = "pictureBoxRefresh";
            this.pictureBoxRefresh.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRefresh.TabIndex = 30;
            this.pictureBoxRefresh.TabStop = false;
            this.pictureBoxRefresh.Visible = false;
            // 
            // buttonQuery
            // 
            this.buttonQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonQuery.Location = new System.Drawing.Point(288, 128);
            this.buttonQuery.Name = "buttonQuery";
            this.buttonQuery.Size = new System.Drawing.Size(75, 23);
            this.buttonQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonQuery.TabIndex = 9;
            this.buttonQuery.Text = "查询";
            this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(369, 128);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消";
            // 
            // FormComplexSearch
            // 
            this.AcceptButton = this.buttonQuery;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(456, 164);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxLabel1);
            this.Controls.Add(this.comboBoxType1);
            this.Controls.Add(this.textBoxKey1);
            this.Controls.Add(this.comboBoxLabel2);
            this.Controls.Add(this.comboBoxType2);
            this.Controls.Add(this.textBoxKey2);
            this.Controls.Add(this.comboBoxLabel3);
            this.Controls.Add(this.comboBoxType3);
            this.Controls.Add(this.textBoxKey3);
            this.Controls.Add(this.pictureBoxRefresh);
            this.Controls.Add(this.buttonQuery);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormComplexSearch";
            this.Text = "高级查询";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxLabel1;
        private System.Windows.Forms.ComboBox comboBoxType1;
        private System.Windows.Forms.TextBox textBoxKey1;
        private System.Windows.Forms.ComboBox comboBoxLabel2;
        private System.Windows.Forms.ComboBox comboBoxType2;
        private System.Windows.Forms.TextBox textBoxKey2;
        private System.Windows.Forms.ComboBox comboBoxLabel3;
        private System.Windows.Forms.ComboBox comboBoxType3;
        private System.Windows.Forms.TextBox textBoxKey3;
        public System.Windows.Forms.PictureBox pictureBoxRefresh;
        private DevComponents.DotNetBar.ButtonX buttonQuery;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
    }
}
