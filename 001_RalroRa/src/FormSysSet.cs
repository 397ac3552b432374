/*
 * Lets the user choose type A, B or C and stores it in Config.UserType, whose values run in the
 * reverse order of the list. The constructor shows the current value, OK writes and saves it, and
 * the form-level key handler gives Enter and Esc their usual roles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
    public class FormSysSet : FormUntitle
    {
        private FormMain frmMain;

        public FormSysSet(FormMain fmain)
        {
            InitializeComponent();
            base.SetFormStyle(false, false, false, true, false, "系统设置", true);
            // Index is 2 - UserType, so UserType 2 selects A and 0 selects C; a value outside 0 to
            // 2 makes this assignment throw.
            this.comboBoxType.SelectedIndex = 2 - Config.UserType;
            this.frmMain = fmain;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing selected no branch runs, and the unchanged UserType is saved anyway.
            if (this.comboBoxType.SelectedIndex == 0)
            {
                Config.UserType = 2;
            }
            else if (this.comboBoxType.SelectedIndex == 1)
            {
                Config.UserType = 1;
            }
            else if (this.comboBoxType.SelectedIndex == 2)
            {
                Config.UserType = 0;
            }

            Config.saveToFile();
            this.Close();
        }

        private void FormLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so this form-level handler sees Enter (13) and Esc (27) before the
            // focused control.
            if (e.KeyChar == 13)
            {
                this.buttonOK.PerformClick();
                return;
            }
            else if (e.KeyChar == 27)
            {
                this.Close();
                return;
            }
        }

        private void textBoxport_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
            // Besides digits only backspace (8) passes; any other character is replaced by '\0'.
            if (e.KeyChar != 8)
            {
                e.KeyChar = '\0';
            }
        }

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxType;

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
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Location = new System.Drawing.Point(188, 59);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 24);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "确  定\u3000";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 47;
            this.label2.Text = "类型:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "A",
            "B",
            "C"});
            this.comboBoxType.Location = new System.Drawing.Point(53, 33);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(63, 20);
            this.comboBoxType.TabIndex = 48;
            // 
            // FormSysSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 94);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonOK);
            this.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.KeyPreview = true;
            this.Name = "FormSysSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormLogin_KeyPress);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.comboBoxType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
