namespace RalroRa
{
    partial class FormTeamInfo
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
            this.labelNameValue = new System.Windows.Forms.Label();
            this.labelAll = new System.Windows.Forms.Label();
            this.labelAllValue = new System.Windows.Forms.Label();
            this.labelOwn = new System.Windows.Forms.Label();
            this.labelOwnValue = new System.Windows.Forms.Label();
            this.labelLinkman = new System.Windows.Forms.Label();
            this.labelLinkmanValue = new System.Windows.Forms.Label();
            this.labelTel = new System.Windows.Forms.Label();
            this.labelTelValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNameValue
            // 
            this.labelNameValue.BackColor = System.Drawing.Color.Transparent;
            this.labelNameValue.Location = new System.Drawing.Point(8, 6);
            this.labelNameValue.Name = "labelNameValue";
            this.labelNameValue.Size = new System.Drawing.Size(204, 16);
            this.labelNameValue.TabIndex = 0;
            this.labelNameValue.Text = "";
            this.labelNameValue.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            // 
            // labelAll
            // 
            this.labelAll.BackColor = System.Drawing.Color.Transparent;
            this.labelAll.Location = new System.Drawing.Point(8, 28);
            this.labelAll.Name = "labelAll";
            this.labelAll.Size = new System.Drawing.Size(80, 16);
            this.labelAll.TabIndex = 0;
            this.labelAll.Text = "在线/总数:";
            this.labelAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAllValue
            // 
            this.labelAllValue.BackColor = System.Drawing.Color.Transparent;
            this.labelAllValue.Location = new System.Drawing.Point(92, 28);
            this.labelAllValue.Name = "labelAllValue";
            this.labelAllValue.Size = new System.Drawing.Size(120, 16);
            this.labelAllValue.TabIndex = 0;
            this.labelAllValue.Text = "";
            // 
            // labelOwn
            // 
            this.labelOwn.BackColor = System.Drawing.Color.Transparent;
            this.labelOwn.Location = new System.Drawing.Point(8, 48);
            this.labelOwn.Name = "labelOwn";
            this.labelOwn.Size = new System.Drawing.Size(80, 16);
            this.labelOwn.TabIndex = 0;
            this.labelOwn.Text = "直属车辆:";
            this.labelOwn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelOwnValue
            // 
            this.labelOwnValue.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnValue.Location = new System.Drawing.Point(92, 48);
            this.labelOwnValue.Name = "labelOwnValue";
            this.labelOwnValue.Size = new System.Drawing.Size(120, 16);
            this.labelOwnValue.TabIndex = 0;
            this.labelOwnValue.Text = "";
            // 
            // labelLinkman
            // 
            this.labelLinkman.BackColor = System.Drawing.Color.Transparent;
            this.labelLinkman.Location = new System.Drawing.Point(8, 68);
            this.labelLinkman.Name = "labelLinkman";
            this.labelLinkman.Size = new System.Drawing.Size(80, 16);
            this.labelLinkman.TabIndex = 0;
            this.labelLinkman.Text = "联系人:";
            this.labelLinkman.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLinkmanValue
            // 
            this.labelLinkmanValue.BackColor = System.Drawing.Color.Transparent;
            this.labelLinkmanValue.Location = new System.Drawing.Point(92, 68);
            this.labelLinkmanValue.Name = "labelLinkmanValue";
            this.labelLinkmanValue.Size = new System.Drawing.Size(120, 16);
            this.labelLinkmanValue.TabIndex = 0;
            this.labelLinkmanValue.Text = "";
            // 
            // labelTel
            // 
            this.labelTel.BackColor = System.Drawing.Color.Transparent;
            this.labelTel.Location = new System.Drawing.Point(8, 88);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(80, 16);
            this.labelTel.TabIndex = 0;
            this.labelTel.Text = "电话:";
            this.labelTel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTelValue
            // 
            this.labelTelValue.BackColor = System.Drawing.Color.Transparent;
            this.labelTelValue.Location = new System.Drawing.Point(92, 88);
            this.labelTelValue.Name = "labelTelValue";
            this.labelTelValue.Size = new System.Drawing.Size(120, 16);
            this.labelTelValue.TabIndex = 0;
            this.labelTelValue.Text = "";
            // 
            // FormTeamInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(220, 110);
            this.Controls.Add(this.labelNameValue);
            this.Controls.Add(this.labelAll);
            this.Controls.Add(this.labelAllValue);
            this.Controls.Add(this.labelOwn);
            this.Controls.Add(this.labelOwnValue);
            this.Controls.Add(this.labelLinkman);
            this.Controls.Add(this.labelLinkmanValue);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.labelTelValue);
            this.Name = "FormTeamInfo";
            this.BackColor = System.Drawing.Color.LightYellow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNameValue;
        private System.Windows.Forms.Label labelAll;
        private System.Windows.Forms.Label labelAllValue;
        private System.Windows.Forms.Label labelOwn;
        private System.Windows.Forms.Label labelOwnValue;
        private System.Windows.Forms.Label labelLinkman;
        private System.Windows.Forms.Label labelLinkmanValue;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.Label labelTelValue;
    }
}
