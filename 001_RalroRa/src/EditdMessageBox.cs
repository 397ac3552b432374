/*
 * Shows the text passed to the constructor in a multiline text box, on a FormUntitle dialog whose
 * style and title are set through SetFormStyle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    internal class EditdMessageBox : FormUntitle
    {
        public EditdMessageBox(string strMsg)
        {
            InitializeComponent();
            SetFormStyle(false, false, false, true, false, "消息日志", true);
            // The text is set after InitializeComponent, since the text box does not exist before
            // it runs.
            textBoxMsg.Text = strMsg;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMsg;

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
            this.textBoxMsg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "消息内容:";
            // 
            // textBoxMsg
            // 
            this.textBoxMsg.Location = new System.Drawing.Point(77, 39);
            this.textBoxMsg.Multiline = true;
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.Size = new System.Drawing.Size(385, 197);
            this.textBoxMsg.TabIndex = 45;
            // 
            // EditdMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(474, 248);
            this.Controls.Add(this.textBoxMsg);
            this.Controls.Add(this.label1);
            this.Name = "EditdMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.textBoxMsg, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
