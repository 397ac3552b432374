namespace RalroRa
{
    partial class FormAroundSearch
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
            this.labelCarNO = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numRadius = new System.Windows.Forms.NumericUpDown();
            this.buttonSearch = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.listView1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colIndex = new System.Windows.Forms.ColumnHeader();
            this.colCarNO = new System.Windows.Forms.ColumnHeader();
            this.colTeam = new System.Windows.Forms.ColumnHeader();
            this.colDistance = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 10;
            this.label1.Text = "中心车辆:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCarNO
            // 
            this.labelCarNO.AutoEllipsis = true;
            this.labelCarNO.BackColor = System.Drawing.Color.Transparent;
            this.labelCarNO.Location = new System.Drawing.Point(92, 12);
            this.labelCarNO.Name = "labelCarNO";
            this.labelCarNO.Size = new System.Drawing.Size(300, 18);
            this.labelCarNO.TabIndex = 11;
            this.labelCarNO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 12;
            this.label2.Text = "半径(米):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numRadius
            // 
            this.numRadius.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numRadius.Location = new System.Drawing.Point(92, 39);
            this.numRadius.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numRadius.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRadius.Name = "numRadius";
            this.numRadius.Size = new System.Drawing.Size(90, 21);
            this.numRadius.TabIndex = 0;
            this.numRadius.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // buttonSearch
            // 
            this.buttonSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSearch.Location = new System.Drawing.Point(192, 38);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "搜索";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(273, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 18);
            this.label3.TabIndex = 13;
            this.label3.Text = "车辆数:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCount
            // 
            this.labelCount.AutoEllipsis = true;
            this.labelCount.BackColor = System.Drawing.Color.Transparent;
            this.labelCount.Location = new System.Drawing.Point(339, 40);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(60, 18);
            this.labelCount.TabIndex = 14;
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Border.Class = "ListViewBorder";
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIndex,
            this.colCarNO,
            this.colTeam,
            this.colDistance});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 70);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(404, 282);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // colIndex
            // 
            this.colIndex.Text = "序号";
            this.colIndex.Width = 45;
            // 
            // colCarNO
            // 
            this.colCarNO.Text = "车牌号";
            this.colCarNO.Width = 120;
            // 
            // colTeam
            // 
            this.colTeam.Text = "车队";
            this.colTeam.Width = 130;
            // 
            // colDistance
            // 
            this.colDistance.Text = "距离(米)";
            this.colDistance.Width = 80;
            // 
            // FormAroundSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelCarNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numRadius);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.listView1);
            this.MinimumSize = new System.Drawing.Size(436, 300);
            this.Name = "FormAroundSearch";
            this.Text = "搜索周边车辆";
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCarNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numRadius;
        private DevComponents.DotNetBar.ButtonX buttonSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelCount;
        private DevComponents.DotNetBar.Controls.ListViewEx listView1;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.ColumnHeader colCarNO;
        private System.Windows.Forms.ColumnHeader colTeam;
        private System.Windows.Forms.ColumnHeader colDistance;
    }
}
