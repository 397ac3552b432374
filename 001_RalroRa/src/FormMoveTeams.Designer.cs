namespace RalroRa
{
    partial class FormMoveTeams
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
            this.buttonBatMove = new System.Windows.Forms.Button();
            this.buttonInput = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewOriginTeams = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewDestTeams = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonBatMove
            // 
            this.buttonBatMove.Location = new System.Drawing.Point(376, 347);
            this.buttonBatMove.Name = "buttonBatMove";
            this.buttonBatMove.Size = new System.Drawing.Size(89, 23);
            this.buttonBatMove.TabIndex = 1;
            this.buttonBatMove.Text = "划拨";
            this.buttonBatMove.UseVisualStyleBackColor = true;
            this.buttonBatMove.Click += new System.EventHandler(this.buttonBatMove_Click);
            // 
            // buttonInput
            // 
            this.buttonInput.Location = new System.Drawing.Point(157, 347);
            this.buttonInput.Name = "buttonInput";
            this.buttonInput.Size = new System.Drawing.Size(82, 23);
            this.buttonInput.TabIndex = 64;
            this.buttonInput.Text = "添加车队";
            this.buttonInput.UseVisualStyleBackColor = true;
            this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewOriginTeams);
            this.groupBox1.Location = new System.Drawing.Point(12, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 312);
            this.groupBox1.TabIndex = 68;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "划拨车队";
            // 
            // listViewOriginTeams
            // 
            this.listViewOriginTeams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewOriginTeams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOriginTeams.FullRowSelect = true;
            this.listViewOriginTeams.Location = new System.Drawing.Point(3, 17);
            this.listViewOriginTeams.MultiSelect = false;
            this.listViewOriginTeams.Name = "listViewOriginTeams";
            this.listViewOriginTeams.Size = new System.Drawing.Size(221, 292);
            this.listViewOriginTeams.TabIndex = 71;
            this.listViewOriginTeams.UseCompatibleStateImageBehavior = false;
            this.listViewOriginTeams.View = System.Windows.Forms.View.Details;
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
            this.groupBox2.Controls.Add(this.listViewDestTeams);
            this.groupBox2.Controls.Add(this.buttonFilter);
            this.groupBox2.Controls.Add(this.textBoxFilter);
            this.groupBox2.Location = new System.Drawing.Point(254, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 312);
            this.groupBox2.TabIndex = 69;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "目标车队";
            // 
            // listViewDestTeams
            // 
            this.listViewDestTeams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewDestTeams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewDestTeams.FullRowSelect = true;
            this.listViewDestTeams.Location = new System.Drawing.Point(3, 48);
            this.listViewDestTeams.MultiSelect = false;
            this.listViewDestTeams.Name = "listViewDestTeams";
            this.listViewDestTeams.Size = new System.Drawing.Size(205, 261);
            this.listViewDestTeams.TabIndex = 70;
            this.listViewDestTeams.UseCompatibleStateImageBehavior = false;
            this.listViewDestTeams.View = System.Windows.Forms.View.Details;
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
            // FormMoveTeams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 376);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonInput);
            this.Controls.Add(this.buttonBatMove);
            this.Name = "FormMoveTeams";
            this.Controls.SetChildIndex(this.buttonBatMove, 0);
            this.Controls.SetChildIndex(this.buttonInput, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonBatMove;
        private System.Windows.Forms.Button buttonInput;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonFilter;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.ListView listViewDestTeams;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView listViewOriginTeams;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
    }
}
