namespace RalroRa
{
    partial class StatSpeed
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
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkWeekend = new System.Windows.Forms.CheckBox();
            this.lblSplit = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.dtDayEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDayStart = new System.Windows.Forms.DateTimePicker();
            this.dtDay = new System.Windows.Forms.DateTimePicker();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.cobTime = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cobCar = new System.Windows.Forms.ComboBox();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.webControl = new MapBrowser();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 14);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.chkWeekend);
            this.panel1.Controls.Add(this.lblSplit);
            this.panel1.Controls.Add(this.dtMonth);
            this.panel1.Controls.Add(this.dtDayEnd);
            this.panel1.Controls.Add(this.dtDayStart);
            this.panel1.Controls.Add(this.dtDay);
            this.panel1.Controls.Add(this.numSpeed);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lblSpeed);
            this.panel1.Controls.Add(this.cobTime);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cobCar);
            this.panel1.Controls.Add(this.cobTeam);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(806, 64);
            this.panel1.TabIndex = 1;
            // 
            // chkWeekend
            // 
            this.chkWeekend.AutoSize = true;
            this.chkWeekend.Location = new System.Drawing.Point(471, 38);
            this.chkWeekend.Name = "chkWeekend";
            this.chkWeekend.Size = new System.Drawing.Size(60, 16);
            this.chkWeekend.TabIndex = 24;
            this.chkWeekend.Text = "仅周末";
            this.chkWeekend.UseVisualStyleBackColor = true;
            // 
            // lblSplit
            // 
            this.lblSplit.AutoSize = true;
            this.lblSplit.ForeColor = System.Drawing.Color.Black;
            this.lblSplit.Location = new System.Drawing.Point(310, 40);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(17, 12);
            this.lblSplit.TabIndex = 23;
            this.lblSplit.Text = "--";
            this.lblSplit.Visible = false;
            // 
            // dtMonth
            // 
            this.dtMonth.CustomFormat = "yyyy年MM月";
            this.dtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonth.Location = new System.Drawing.Point(177, 36);
            this.dtMonth.Name = "dtMonth";
            this.dtMonth.ShowUpDown = true;
            this.dtMonth.Size = new System.Drawing.Size(104, 21);
            this.dtMonth.TabIndex = 22;
            this.dtMonth.TabStop = false;
            this.dtMonth.Visible = false;
            // 
            // dtDayEnd
            // 
            this.dtDayEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtDayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDayEnd.Location = new System.Drawing.Point(331, 36);
            this.dtDayEnd.Name = "dtDayEnd";
            this.dtDayEnd.Size = new System.Drawing.Size(129, 21);
            this.dtDayEnd.TabIndex = 20;
            this.dtDayEnd.TabStop = false;
            this.dtDayEnd.Visible = false;
            // 
            // dtDayStart
            // 
            this.dtDayStart.CustomFormat = "yyyy年MM月dd日";
            this.dtDayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDayStart.Location = new System.Drawing.Point(178, 36);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new System.Drawing.Size(129, 21);
            this.dtDayStart.TabIndex = 21;
            this.dtDayStart.TabStop = false;
            this.dtDayStart.Value = new System.DateTime(2012, 11, 16, 0, 0, 0, 0);
            this.dtDayStart.Visible = false;
            // 
            // dtDay
            // 
            this.dtDay.CustomFormat = "yyyy年MM月dd日";
            this.dtDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDay.Location = new System.Drawing.Point(178, 36);
            this.dtDay.Name = "dtDay";
            this.dtDay.Size = new System.Drawing.Size(129, 21);
            this.dtDay.TabIndex = 19;
            this.dtDay.TabStop = false;
            // 
            // numSpeed
            // 
            this.numSpeed.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numSpeed.Location = new System.Drawing.Point(624, 36);
            this.numSpeed.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(54, 21);
            this.numSpeed.TabIndex = 18;
            this.numSpeed.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(687, 40);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 16;
            this.lblUnit.Text = "Km/h";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoEllipsis = true;
            this.lblSpeed.Location = new System.Drawing.Point(566, 40);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(52, 12);
            this.lblSpeed.TabIndex = 17;
            this.lblSpeed.Text = "限速:";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cobTime
            // 
            this.cobTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTime.FormattingEnabled = true;
            this.cobTime.Items.AddRange(new object[] {
            "单日统计",
            "单月统计",
            "日区间统计"});
            this.cobTime.Location = new System.Drawing.Point(61, 35);
            this.cobTime.Name = "cobTime";
            this.cobTime.Size = new System.Drawing.Size(97, 20);
            this.cobTime.TabIndex = 15;
            this.cobTime.TabStop = false;
            this.cobTime.SelectedIndexChanged += new System.EventHandler(this.cobTime_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "时间:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cobCar
            // 
            this.cobCar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobCar.FormattingEnabled = true;
            this.cobCar.Location = new System.Drawing.Point(269, 9);
            this.cobCar.Name = "cobCar";
            this.cobCar.Size = new System.Drawing.Size(138, 20);
            this.cobCar.TabIndex = 13;
            this.cobCar.TabStop = false;
            // 
            // cobTeam
            // 
            this.cobTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTeam.FormattingEnabled = true;
            this.cobTeam.Location = new System.Drawing.Point(61, 8);
            this.cobTeam.Name = "cobTeam";
            this.cobTeam.Size = new System.Drawing.Size(145, 20);
            this.cobTeam.TabIndex = 9;
            this.cobTeam.TabStop = false;
            this.cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            this.cobTeam.DropDown += new System.EventHandler(this.cobTeam_DropDown);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Location = new System.Drawing.Point(643, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(562, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 10;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(481, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 12;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(211, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "车辆:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "车队:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.webControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(806, 472);
            this.panel2.TabIndex = 2;
            // 
            // webControl
            // 
            this.webControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webControl.AutoSize = true;
            this.webControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.webControl.Location = new System.Drawing.Point(0, 1);
            this.webControl.Name = "webControl";
            this.webControl.Size = new System.Drawing.Size(806, 471);
            this.webControl.TabIndex = 0;
            // 
            // StatSpeed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "StatSpeed";
            this.Size = new System.Drawing.Size(806, 536);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private MapBrowser webControl;
        private System.Windows.Forms.ComboBox cobCar;
        private System.Windows.Forms.ComboBox cobTeam;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkWeekend;
        private System.Windows.Forms.Label lblSplit;
        private System.Windows.Forms.DateTimePicker dtMonth;
        private System.Windows.Forms.DateTimePicker dtDayEnd;
        private System.Windows.Forms.DateTimePicker dtDayStart;
        private System.Windows.Forms.DateTimePicker dtDay;
        private System.Windows.Forms.NumericUpDown numSpeed;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ComboBox cobTime;
        private System.Windows.Forms.Label label6;
    }
}
