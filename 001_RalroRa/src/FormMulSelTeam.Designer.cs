namespace RalroRa
{
    partial class FormMulSelTeam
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
            this.buttonToRight = new System.Windows.Forms.Button();
            this.listViewDestTeams = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewOriginTeams = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.buttonToLeft = new System.Windows.Forms.Button();
            this.buttonAllToLeft = new System.Windows.Forms.Button();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonToRight
            // 
            this.buttonToRight.Location = new System.Drawing.Point(225, 135);
            this.buttonToRight.Name = "buttonToRight";
            this.buttonToRight.Size = new System.Drawing.Size(43, 23);
            this.buttonToRight.TabIndex = 64;
            this.buttonToRight.Text = ">";
            this.buttonToRight.UseVisualStyleBackColor = true;
            this.buttonToRight.Click += new System.EventHandler(this.buttonToRight_Click);
            // 
            // listViewDestTeams
            // 
            this.listViewDestTeams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewDestTeams.FullRowSelect = true;
            this.listViewDestTeams.Location = new System.Drawing.Point(274, 29);
            this.listViewDestTeams.MultiSelect = false;
            this.listViewDestTeams.Name = "listViewDestTeams";
            this.listViewDestTeams.Size = new System.Drawing.Size(221, 341);
            this.listViewDestTeams.TabIndex = 71;
            this.listViewDestTeams.UseCompatibleStateImageBehavior = false;
            this.listViewDestTeams.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "车队ID";
            this.columnHeader5.Width = 68;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "车队名称";
            this.columnHeader6.Width = 128;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewOriginTeams);
            this.groupBox2.Controls.Add(this.buttonFilter);
            this.groupBox2.Controls.Add(this.textBoxFilter);
            this.groupBox2.Location = new System.Drawing.Point(12, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 341);
            this.groupBox2.TabIndex = 69;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "候选车队";
            // 
            // listViewOriginTeams
            // 
            this.listViewOriginTeams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewOriginTeams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewOriginTeams.FullRowSelect = true;
            this.listViewOriginTeams.Location = new System.Drawing.Point(3, 47);
            this.listViewOriginTeams.MultiSelect = false;
            this.listViewOriginTeams.Name = "listViewOriginTeams";
            this.listViewOriginTeams.Size = new System.Drawing.Size(205, 291);
            this.listViewOriginTeams.TabIndex = 70;
            this.listViewOriginTeams.UseCompatibleStateImageBehavior = false;
            this.listViewOriginTeams.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "车队ID";
            this.columnHeader2.Width = 68;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "车队名称";
            this.columnHeader3.Width = 128;
            // 
            // buttonFilter
            // 
            this.buttonFilter.Location = new System.Drawing.Point(158, 19);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(47, 23);
            this.buttonFilter.TabIndex = 69;
            this.buttonFilter.Text = "过滤";
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Location = new System.Drawing.Point(6, 20);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(146, 21);
            this.textBoxFilter.TabIndex = 68;
            // 
            // buttonToLeft
            // 
            this.buttonToLeft.Location = new System.Drawing.Point(225, 194);
            this.buttonToLeft.Name = "buttonToLeft";
            this.buttonToLeft.Size = new System.Drawing.Size(43, 23);
            this.buttonToLeft.TabIndex = 72;
            this.buttonToLeft.Text = "<";
            this.buttonToLeft.UseVisualStyleBackColor = true;
            this.buttonToLeft.Click += new System.EventHandler(this.buttonToLeft_Click);
            // 
            // buttonAllToLeft
            // 
            this.buttonAllToLeft.Location = new System.Drawing.Point(225, 223);
            this.buttonAllToLeft.Name = "buttonAllToLeft";
            this.buttonAllToLeft.Size = new System.Drawing.Size(43, 23);
            this.buttonAllToLeft.TabIndex = 73;
            this.buttonAllToLeft.Text = "<<";
            this.buttonAllToLeft.UseVisualStyleBackColor = true;
            this.buttonAllToLeft.Click += new System.EventHandler(this.buttonAllToLeft_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(334, 379);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(72, 20);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonCancel.TabIndex = 74;
            this.buttonCancel.Text = "确定";
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonX4.BackColor = System.Drawing.Color.White;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX4.ForeColor = System.Drawing.Color.Black;
            this.buttonX4.Location = new System.Drawing.Point(422, 379);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(73, 20);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonX4.TabIndex = 75;
            this.buttonX4.Text = "取消";
            // 
            // FormMulSelTeam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 411);
            this.Controls.Add(this.buttonX4);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAllToLeft);
            this.Controls.Add(this.buttonToLeft);
            this.Controls.Add(this.listViewDestTeams);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonToRight);
            this.Name = "FormMulSelTeam";
            this.Controls.SetChildIndex(this.buttonToRight, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.listViewDestTeams, 0);
            this.Controls.SetChildIndex(this.buttonToLeft, 0);
            this.Controls.SetChildIndex(this.buttonAllToLeft, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonX4, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonToRight;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonFilter;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.ListView listViewOriginTeams;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView listViewDestTeams;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button buttonToLeft;
        private System.Windows.Forms.Button buttonAllToLeft;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonX4;
    }
}
