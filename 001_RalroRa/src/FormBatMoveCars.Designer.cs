namespace RalroRa
{
    partial class FormBatMoveCars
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
            this.textBoxOriginName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxOrigin = new System.Windows.Forms.ListBox();
            this.buttonBatMove = new System.Windows.Forms.Button();
            this.buttonInput = new System.Windows.Forms.Button();
            this.textBoxDestName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxOriginName
            // 
            this.textBoxOriginName.Enabled = false;
            this.textBoxOriginName.Location = new System.Drawing.Point(93, 34);
            this.textBoxOriginName.Name = "textBoxOriginName";
            this.textBoxOriginName.Size = new System.Drawing.Size(112, 21);
            this.textBoxOriginName.TabIndex = 59;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(1, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "当前车队:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(212, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 12);
            this.label2.TabIndex = 60;
            this.label2.Text = "目标车队:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // listBoxOrigin
            // 
            this.listBoxOrigin.BackColor = System.Drawing.Color.AliceBlue;
            this.listBoxOrigin.FormattingEnabled = true;
            this.listBoxOrigin.ItemHeight = 12;
            this.listBoxOrigin.Location = new System.Drawing.Point(12, 61);
            this.listBoxOrigin.Name = "listBoxOrigin";
            this.listBoxOrigin.Size = new System.Drawing.Size(227, 280);
            this.listBoxOrigin.Sorted = true;
            this.listBoxOrigin.TabIndex = 63;
            // 
            // buttonBatMove
            // 
            this.buttonBatMove.Location = new System.Drawing.Point(245, 244);
            this.buttonBatMove.Name = "buttonBatMove";
            this.buttonBatMove.Size = new System.Drawing.Size(178, 60);
            this.buttonBatMove.TabIndex = 1;
            this.buttonBatMove.Text = "划拨";
            this.buttonBatMove.UseVisualStyleBackColor = true;
            this.buttonBatMove.Click += new System.EventHandler(this.buttonBatMove_Click);
            // 
            // buttonInput
            // 
            this.buttonInput.Location = new System.Drawing.Point(245, 108);
            this.buttonInput.Name = "buttonInput";
            this.buttonInput.Size = new System.Drawing.Size(178, 60);
            this.buttonInput.TabIndex = 64;
            this.buttonInput.Text = "<-从文件导入其它终端编号";
            this.buttonInput.UseVisualStyleBackColor = true;
            this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
            // 
            // textBoxDestName
            // 
            this.textBoxDestName.Enabled = false;
            this.textBoxDestName.Location = new System.Drawing.Point(305, 34);
            this.textBoxDestName.Name = "textBoxDestName";
            this.textBoxDestName.Size = new System.Drawing.Size(112, 21);
            this.textBoxDestName.TabIndex = 65;
            // 
            // FormBatMoveCars
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(430, 353);
            this.Controls.Add(this.textBoxDestName);
            this.Controls.Add(this.buttonInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxOrigin);
            this.Controls.Add(this.textBoxOriginName);
            this.Controls.Add(this.buttonBatMove);
            this.Controls.Add(this.label2);
            this.Name = "FormBatMoveCars";
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.buttonBatMove, 0);
            this.Controls.SetChildIndex(this.textBoxOriginName, 0);
            this.Controls.SetChildIndex(this.listBoxOrigin, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buttonInput, 0);
            this.Controls.SetChildIndex(this.textBoxDestName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxOriginName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBoxOrigin;
        private System.Windows.Forms.Button buttonBatMove;
        private System.Windows.Forms.Button buttonInput;
        private System.Windows.Forms.TextBox textBoxDestName;
    }
}
