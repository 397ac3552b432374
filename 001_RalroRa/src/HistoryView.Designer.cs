namespace RalroRa
{
    partial class HistoryView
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelPlay = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPark = new System.Windows.Forms.CheckBox();
            this.chkCellid = new System.Windows.Forms.CheckBox();
            this.btnList = new DevComponents.DotNetBar.ButtonX();
            this.lblMileage = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblCur = new System.Windows.Forms.Label();
            this.lblCurTime = new System.Windows.Forms.Label();
            this.sldPos = new DevComponents.DotNetBar.Controls.Slider();
            this.btnPause = new DevComponents.DotNetBar.ButtonX();
            this.btnPlay = new DevComponents.DotNetBar.ButtonX();
            this.sldSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.mapBrowser = new MapBrowser();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.cobCar = new System.Windows.Forms.ComboBox();
            this.btnPlayPanel = new DevComponents.DotNetBar.ButtonX();
            this.label6 = new System.Windows.Forms.Label();
            this.timerHisPlay = new System.Windows.Forms.Timer(this.components);
            this.panel4.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelPlay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.splitContainer1);
            this.panel4.Controls.Add(this.mapBrowser);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 28);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel4.Size = new System.Drawing.Size(901, 551);
            this.panel4.TabIndex = 83;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.panelPlay);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Size = new System.Drawing.Size(901, 550);
            this.splitContainer1.SplitterDistance = 94;
            this.splitContainer1.TabIndex = 94;
            // 
            // panelPlay
            // 
            this.panelPlay.BackColor = System.Drawing.Color.White;
            this.panelPlay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlay.Controls.Add(this.label10);
            this.panelPlay.Controls.Add(this.label11);
            this.panelPlay.Controls.Add(this.label7);
            this.panelPlay.Controls.Add(this.label9);
            this.panelPlay.Controls.Add(this.label8);
            this.panelPlay.Controls.Add(this.label1);
            this.panelPlay.Controls.Add(this.chkPark);
            this.panelPlay.Controls.Add(this.chkCellid);
            this.panelPlay.Controls.Add(this.btnList);
            this.panelPlay.Controls.Add(this.lblMileage);
            this.panelPlay.Controls.Add(this.lblTotal);
            this.panelPlay.Controls.Add(this.lblCur);
            this.panelPlay.Controls.Add(this.lblCurTime);
            this.panelPlay.Controls.Add(this.sldPos);
            this.panelPlay.Controls.Add(this.btnPause);
            this.panelPlay.Controls.Add(this.btnPlay);
            this.panelPlay.Controls.Add(this.sldSpeed);
            this.panelPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlay.Location = new System.Drawing.Point(0, 0);
            this.panelPlay.Name = "panelPlay";
            this.panelPlay.Size = new System.Drawing.Size(901, 94);
            this.panelPlay.TabIndex = 93;
            this.panelPlay.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(546, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 12);
            this.label10.TabIndex = 112;
            this.label10.Text = "时间:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.Location = new System.Drawing.Point(190, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 12);
            this.label11.TabIndex = 112;
            this.label11.Text = "总里程:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(378, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 12);
            this.label7.TabIndex = 112;
            this.label7.Text = "位置:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(1, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 110;
            this.label9.Text = "回放速度:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(1, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 110;
            this.label8.Text = "回放进度:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(1, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 110;
            this.label1.Text = "轨迹总数:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkPark
            // 
            this.chkPark.AutoEllipsis = true;
            this.chkPark.Location = new System.Drawing.Point(746, 62);
            this.chkPark.Name = "chkPark";
            this.chkPark.Size = new System.Drawing.Size(140, 16);
            this.chkPark.TabIndex = 106;
            this.chkPark.Text = "显示停车点";
            this.chkPark.UseVisualStyleBackColor = true;
            this.chkPark.CheckedChanged += new System.EventHandler(this.chkPark_CheckedChanged);
            // 
            // chkCellid
            // 
            this.chkCellid.AutoEllipsis = true;
            this.chkCellid.Location = new System.Drawing.Point(622, 64);
            this.chkCellid.Name = "chkCellid";
            this.chkCellid.Size = new System.Drawing.Size(148, 16);
            this.chkCellid.TabIndex = 106;
            this.chkCellid.Text = "显示小区定位";
            this.chkCellid.UseVisualStyleBackColor = true;
            this.chkCellid.CheckedChanged += new System.EventHandler(this.chkCellid_CheckedChanged);
            // 
            // btnList
            // 
            this.btnList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnList.Location = new System.Drawing.Point(770, 4);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(116, 23);
            this.btnList.TabIndex = 96;
            this.btnList.Text = "详细列表";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // lblMileage
            // 
            this.lblMileage.AutoSize = true;
            this.lblMileage.Font = new System.Drawing.Font("宋体", 9F);
            this.lblMileage.Location = new System.Drawing.Point(256, 12);
            this.lblMileage.Name = "lblMileage";
            this.lblMileage.Size = new System.Drawing.Size(11, 12);
            this.lblMileage.TabIndex = 111;
            this.lblMileage.Text = "0";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 9F);
            this.lblTotal.Location = new System.Drawing.Point(102, 12);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(11, 12);
            this.lblTotal.TabIndex = 107;
            this.lblTotal.Text = "0";
            // 
            // lblCur
            // 
            this.lblCur.AutoSize = true;
            this.lblCur.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCur.Location = new System.Drawing.Point(456, 12);
            this.lblCur.Name = "lblCur";
            this.lblCur.Size = new System.Drawing.Size(11, 12);
            this.lblCur.TabIndex = 111;
            this.lblCur.Text = "0";
            // 
            // lblCurTime
            // 
            this.lblCurTime.AutoSize = true;
            this.lblCurTime.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCurTime.Location = new System.Drawing.Point(606, 12);
            this.lblCurTime.Name = "lblCurTime";
            this.lblCurTime.Size = new System.Drawing.Size(11, 12);
            this.lblCurTime.TabIndex = 109;
            this.lblCurTime.Text = "0";
            // 
            // sldPos
            // 
            this.sldPos.BackColor = System.Drawing.Color.Transparent;
            this.sldPos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sldPos.LabelVisible = false;
            this.sldPos.LabelWidth = 60;
            this.sldPos.Location = new System.Drawing.Point(108, 33);
            this.sldPos.Maximum = 0;
            this.sldPos.Name = "sldPos";
            this.sldPos.Size = new System.Drawing.Size(778, 23);
            this.sldPos.TabIndex = 108;
            this.sldPos.TrackMarker = false;
            this.sldPos.Value = 0;
            this.sldPos.ValueChanged += new System.EventHandler(this.sliderPosCur_ValueChanged);
            // 
            // btnPause
            // 
            this.btnPause.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(451, 59);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(75, 23);
            this.btnPause.TabIndex = 103;
            this.btnPause.Text = "暂停回放";
            this.btnPause.Click += new System.EventHandler(this.buttonHisPosPlayEnd_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPlay.Location = new System.Drawing.Point(361, 59);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 23);
            this.btnPlay.TabIndex = 102;
            this.btnPlay.Text = "开始回放";
            this.btnPlay.Click += new System.EventHandler(this.buttonHisPosPlayStart_Click);
            // 
            // sldSpeed
            // 
            this.sldSpeed.BackColor = System.Drawing.Color.Transparent;
            this.sldSpeed.LabelVisible = false;
            this.sldSpeed.LabelWidth = 60;
            this.sldSpeed.Location = new System.Drawing.Point(108, 59);
            this.sldSpeed.Minimum = 1;
            this.sldSpeed.Name = "sldSpeed";
            this.sldSpeed.Size = new System.Drawing.Size(226, 23);
            this.sldSpeed.TabIndex = 101;
            this.sldSpeed.Value = 10;
            this.sldSpeed.ValueChanged += new System.EventHandler(this.sliderHisPosPlay_ValueChanged);
            // 
            // mapBrowser
            // 
            this.mapBrowser.AutoSize = true;
            this.mapBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapBrowser.Location = new System.Drawing.Point(0, 1);
            this.mapBrowser.Name = "mapBrowser";
            this.mapBrowser.Size = new System.Drawing.Size(901, 550);
            this.mapBrowser.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Location = new System.Drawing.Point(690, 2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(55, 23);
            this.btnQuery.TabIndex = 61;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.buttonHis_Click);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(190, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 78;
            this.label3.Text = "车辆:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(535, 2);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(133, 21);
            this.dtpEnd.TabIndex = 57;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(330, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 79;
            this.label4.Text = "时间:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(518, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 80;
            this.label5.Text = "-";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(379, 2);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(133, 21);
            this.dtpStart.TabIndex = 55;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cobTeam);
            this.panel1.Controls.Add(this.cobCar);
            this.panel1.Controls.Add(this.btnPlayPanel);
            this.panel1.Controls.Add(this.dtpStart);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpEnd);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(901, 28);
            this.panel1.TabIndex = 82;
            // 
            // cobTeam
            // 
            this.cobTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTeam.FormattingEnabled = true;
            this.cobTeam.Location = new System.Drawing.Point(50, 2);
            this.cobTeam.Name = "cobTeam";
            this.cobTeam.Size = new System.Drawing.Size(134, 20);
            this.cobTeam.TabIndex = 97;
            this.cobTeam.SelectedIndexChanged += new System.EventHandler(this.cobTeam_SelectedIndexChanged);
            // 
            // cobCar
            // 
            this.cobCar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobCar.FormattingEnabled = true;
            this.cobCar.Location = new System.Drawing.Point(238, 2);
            this.cobCar.Name = "cobCar";
            this.cobCar.Size = new System.Drawing.Size(85, 20);
            this.cobCar.TabIndex = 97;
            // 
            // btnPlayPanel
            // 
            this.btnPlayPanel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPlayPanel.Location = new System.Drawing.Point(761, 2);
            this.btnPlayPanel.Name = "btnPlayPanel";
            this.btnPlayPanel.Size = new System.Drawing.Size(55, 23);
            this.btnPlayPanel.TabIndex = 96;
            this.btnPlayPanel.Text = "显示";
            this.btnPlayPanel.Click += new System.EventHandler(this.btnPlayPanel_Click);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(2, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 78;
            this.label6.Text = "车队:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timerHisPlay
            // 
            this.timerHisPlay.Interval = 1000;
            this.timerHisPlay.Tick += new System.EventHandler(this.timerHisPlay_Tick);
            // 
            // HistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "HistoryView";
            this.Size = new System.Drawing.Size(901, 579);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelPlay.ResumeLayout(false);
            this.panelPlay.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerHisPlay;
        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnPlayPanel;
        private MapBrowser mapBrowser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cobTeam;
        private System.Windows.Forms.ComboBox cobCar;
        private System.Windows.Forms.Panel panelPlay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCellid;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblCur;
        private System.Windows.Forms.Label lblCurTime;
        private DevComponents.DotNetBar.Controls.Slider sldPos;
        private DevComponents.DotNetBar.ButtonX btnPause;
        private DevComponents.DotNetBar.ButtonX btnPlay;
        private DevComponents.DotNetBar.Controls.Slider sldSpeed;
        private DevComponents.DotNetBar.ButtonX btnList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblMileage;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox chkPark;
    }
}
