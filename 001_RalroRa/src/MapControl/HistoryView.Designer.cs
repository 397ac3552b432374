namespace RalroRa.MapControl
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
            this.buttonHisPosList = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxHisPlay = new System.Windows.Forms.GroupBox();
            this.buttonHisPosPlayEnd = new DevComponents.DotNetBar.ButtonX();
            this.buttonHisPosPlayStart = new DevComponents.DotNetBar.ButtonX();
            this.sliderHisPosPlay = new DevComponents.DotNetBar.Controls.Slider();
            this.buttonHis = new DevComponents.DotNetBar.ButtonX();
            this.dateTimePickerHisTime2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerHisTime1 = new System.Windows.Forms.DateTimePicker();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelCount = new System.Windows.Forms.Label();
            this.sliderPosCur = new DevComponents.DotNetBar.Controls.Slider();
            this.labelCurPosTime = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerHisPlay = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCurIndex = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageHis = new System.Windows.Forms.TabPage();
            this.checkBoxCellid = new System.Windows.Forms.CheckBox();
            this.labelCarNO = new System.Windows.Forms.Label();
            this.labelTeamName = new System.Windows.Forms.Label();
            this.tabPageStop = new System.Windows.Forms.TabPage();
            this.listBoxStopPos = new System.Windows.Forms.ListBox();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.buttonHisAlarmList = new DevComponents.DotNetBar.ButtonX();
            this.listBoxAlarmPos = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mapControl = new MapBrowserHY();
            this.groupBoxHisPlay.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageHis.SuspendLayout();
            this.tabPageStop.SuspendLayout();
            this.tabPageAlarm.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHisPosList
            // 
            this.buttonHisPosList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonHisPosList.Location = new System.Drawing.Point(466, 53);
            this.buttonHisPosList.Name = "buttonHisPosList";
            this.buttonHisPosList.Size = new System.Drawing.Size(75, 20);
            this.buttonHisPosList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonHisPosList.TabIndex = 62;
            this.buttonHisPosList.Text = "详细列表";
            this.buttonHisPosList.Click += new System.EventHandler(this.buttonHisPosList_Click);
            // 
            // groupBoxHisPlay
            // 
            this.groupBoxHisPlay.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxHisPlay.Controls.Add(this.buttonHisPosPlayEnd);
            this.groupBoxHisPlay.Controls.Add(this.buttonHisPosPlayStart);
            this.groupBoxHisPlay.Controls.Add(this.sliderHisPosPlay);
            this.groupBoxHisPlay.Enabled = false;
            this.groupBoxHisPlay.Location = new System.Drawing.Point(687, 9);
            this.groupBoxHisPlay.Name = "groupBoxHisPlay";
            this.groupBoxHisPlay.Size = new System.Drawing.Size(248, 68);
            this.groupBoxHisPlay.TabIndex = 67;
            this.groupBoxHisPlay.TabStop = false;
            this.groupBoxHisPlay.Text = "动态回放";
            // 
            // buttonHisPosPlayEnd
            // 
            this.buttonHisPosPlayEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonHisPosPlayEnd.Enabled = false;
            this.buttonHisPosPlayEnd.Location = new System.Drawing.Point(140, 40);
            this.buttonHisPosPlayEnd.Name = "buttonHisPosPlayEnd";
            this.buttonHisPosPlayEnd.Size = new System.Drawing.Size(75, 23);
            this.buttonHisPosPlayEnd.TabIndex = 2;
            this.buttonHisPosPlayEnd.Text = "停止回放";
            this.buttonHisPosPlayEnd.Click += new System.EventHandler(this.buttonHisPosPlayEnd_Click);
            // 
            // buttonHisPosPlayStart
            // 
            this.buttonHisPosPlayStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonHisPosPlayStart.Location = new System.Drawing.Point(40, 40);
            this.buttonHisPosPlayStart.Name = "buttonHisPosPlayStart";
            this.buttonHisPosPlayStart.Size = new System.Drawing.Size(75, 23);
            this.buttonHisPosPlayStart.TabIndex = 1;
            this.buttonHisPosPlayStart.Text = "开始回放";
            this.buttonHisPosPlayStart.Click += new System.EventHandler(this.buttonHisPosPlayStart_Click);
            // 
            // sliderHisPosPlay
            // 
            this.sliderHisPosPlay.BackColor = System.Drawing.Color.Transparent;
            this.sliderHisPosPlay.LabelWidth = 60;
            this.sliderHisPosPlay.Location = new System.Drawing.Point(8, 16);
            this.sliderHisPosPlay.Maximum = 5;
            this.sliderHisPosPlay.Minimum = 1;
            this.sliderHisPosPlay.Name = "sliderHisPosPlay";
            this.sliderHisPosPlay.Size = new System.Drawing.Size(236, 23);
            this.sliderHisPosPlay.TabIndex = 0;
            this.sliderHisPosPlay.Text = "回放速度";
            this.sliderHisPosPlay.Value = 2;
            this.sliderHisPosPlay.ValueChanged += new System.EventHandler(this.sliderHisPosPlay_ValueChanged);
            // 
            // buttonHis
            // 
            this.buttonHis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonHis.Location = new System.Drawing.Point(416, 4);
            this.buttonHis.Name = "buttonHis";
            this.buttonHis.Size = new System.Drawing.Size(44, 20);
            this.buttonHis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonHis.TabIndex = 61;
            this.buttonHis.Text = "下载";
            this.buttonHis.Click += new System.EventHandler(this.buttonHis_Click);
            // 
            // dateTimePickerHisTime2
            // 
            this.dateTimePickerHisTime2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerHisTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime2.Location = new System.Drawing.Point(253, 31);
            this.dateTimePickerHisTime2.Name = "dateTimePickerHisTime2";
            this.dateTimePickerHisTime2.Size = new System.Drawing.Size(132, 21);
            this.dateTimePickerHisTime2.TabIndex = 57;
            // 
            // dateTimePickerHisTime1
            // 
            this.dateTimePickerHisTime1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerHisTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime1.Location = new System.Drawing.Point(74, 31);
            this.dateTimePickerHisTime1.Name = "dateTimePickerHisTime1";
            this.dateTimePickerHisTime1.Size = new System.Drawing.Size(132, 21);
            this.dateTimePickerHisTime1.TabIndex = 55;
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.Location = new System.Drawing.Point(416, 53);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(44, 23);
            this.buttonX4.TabIndex = 68;
            this.buttonX4.Text = "清除";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(13, 54);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(372, 23);
            this.progressBar.TabIndex = 72;
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(71, 80);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(0, 12);
            this.labelCount.TabIndex = 73;
            // 
            // sliderPosCur
            // 
            this.sliderPosCur.BackColor = System.Drawing.Color.Transparent;
            this.sliderPosCur.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sliderPosCur.LabelVisible = false;
            this.sliderPosCur.LabelWidth = 60;
            this.sliderPosCur.Location = new System.Drawing.Point(5, 102);
            this.sliderPosCur.Maximum = 0;
            this.sliderPosCur.Name = "sliderPosCur";
            this.sliderPosCur.Size = new System.Drawing.Size(930, 23);
            this.sliderPosCur.TabIndex = 74;
            this.sliderPosCur.Value = 0;
            this.sliderPosCur.ValueChanged += new System.EventHandler(this.sliderPosCur_ValueChanged);
            this.sliderPosCur.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderPosCur_MouseUp);
            // 
            // labelCurPosTime
            // 
            this.labelCurPosTime.AutoSize = true;
            this.labelCurPosTime.Location = new System.Drawing.Point(270, 80);
            this.labelCurPosTime.Name = "labelCurPosTime";
            this.labelCurPosTime.Size = new System.Drawing.Size(0, 12);
            this.labelCurPosTime.TabIndex = 75;
            // 
            // timerHisPlay
            // 
            this.timerHisPlay.Interval = 250;
            this.timerHisPlay.Tick += new System.EventHandler(this.timerHisPlay_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 76;
            this.label1.Text = "轨迹总数:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(33, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 77;
            this.label2.Text = "车队:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(212, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 78;
            this.label3.Text = "车辆:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 79;
            this.label4.Text = "时间 开始:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(216, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 80;
            this.label5.Text = "结束:";
            // 
            // labelCurIndex
            // 
            this.labelCurIndex.AutoSize = true;
            this.labelCurIndex.Location = new System.Drawing.Point(185, 80);
            this.labelCurIndex.Name = "labelCurIndex";
            this.labelCurIndex.Size = new System.Drawing.Size(0, 12);
            this.labelCurIndex.TabIndex = 81;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageHis);
            this.tabControl1.Controls.Add(this.tabPageStop);
            this.tabControl1.Controls.Add(this.tabPageAlarm);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(953, 149);
            this.tabControl1.TabIndex = 85;
            // 
            // tabPageHis
            // 
            this.tabPageHis.Controls.Add(this.label1);
            this.tabPageHis.Controls.Add(this.checkBoxCellid);
            this.tabPageHis.Controls.Add(this.labelCount);
            this.tabPageHis.Controls.Add(this.labelCurIndex);
            this.tabPageHis.Controls.Add(this.labelCarNO);
            this.tabPageHis.Controls.Add(this.labelCurPosTime);
            this.tabPageHis.Controls.Add(this.labelTeamName);
            this.tabPageHis.Controls.Add(this.groupBoxHisPlay);
            this.tabPageHis.Controls.Add(this.label2);
            this.tabPageHis.Controls.Add(this.sliderPosCur);
            this.tabPageHis.Controls.Add(this.dateTimePickerHisTime1);
            this.tabPageHis.Controls.Add(this.buttonHisPosList);
            this.tabPageHis.Controls.Add(this.progressBar);
            this.tabPageHis.Controls.Add(this.label5);
            this.tabPageHis.Controls.Add(this.buttonHis);
            this.tabPageHis.Controls.Add(this.label4);
            this.tabPageHis.Controls.Add(this.label3);
            this.tabPageHis.Controls.Add(this.dateTimePickerHisTime2);
            this.tabPageHis.Controls.Add(this.buttonX4);
            this.tabPageHis.Location = new System.Drawing.Point(4, 22);
            this.tabPageHis.Name = "tabPageHis";
            this.tabPageHis.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHis.Size = new System.Drawing.Size(945, 123);
            this.tabPageHis.TabIndex = 0;
            this.tabPageHis.Text = "轨迹";
            this.tabPageHis.UseVisualStyleBackColor = true;
            // 
            // checkBoxCellid
            // 
            this.checkBoxCellid.AutoSize = true;
            this.checkBoxCellid.Checked = true;
            this.checkBoxCellid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCellid.Location = new System.Drawing.Point(416, 32);
            this.checkBoxCellid.Name = "checkBoxCellid";
            this.checkBoxCellid.Size = new System.Drawing.Size(96, 16);
            this.checkBoxCellid.TabIndex = 87;
            this.checkBoxCellid.Text = "显示小区定位";
            this.checkBoxCellid.UseVisualStyleBackColor = true;
            this.checkBoxCellid.CheckedChanged += new System.EventHandler(this.checkBoxCellid_CheckedChanged);
            // 
            // labelCarNO
            // 
            this.labelCarNO.AutoSize = true;
            this.labelCarNO.BackColor = System.Drawing.Color.Transparent;
            this.labelCarNO.Location = new System.Drawing.Point(264, 5);
            this.labelCarNO.Name = "labelCarNO";
            this.labelCarNO.Size = new System.Drawing.Size(0, 12);
            this.labelCarNO.TabIndex = 83;
            // 
            // labelTeamName
            // 
            this.labelTeamName.AutoSize = true;
            this.labelTeamName.BackColor = System.Drawing.Color.Transparent;
            this.labelTeamName.Location = new System.Drawing.Point(80, 5);
            this.labelTeamName.Name = "labelTeamName";
            this.labelTeamName.Size = new System.Drawing.Size(0, 12);
            this.labelTeamName.TabIndex = 82;
            // 
            // tabPageStop
            // 
            this.tabPageStop.Controls.Add(this.listBoxStopPos);
            this.tabPageStop.Location = new System.Drawing.Point(4, 22);
            this.tabPageStop.Name = "tabPageStop";
            this.tabPageStop.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStop.Size = new System.Drawing.Size(945, 123);
            this.tabPageStop.TabIndex = 3;
            this.tabPageStop.Text = "停车";
            this.tabPageStop.UseVisualStyleBackColor = true;
            // 
            // listBoxStopPos
            // 
            this.listBoxStopPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxStopPos.FormattingEnabled = true;
            this.listBoxStopPos.HorizontalScrollbar = true;
            this.listBoxStopPos.ItemHeight = 12;
            this.listBoxStopPos.Location = new System.Drawing.Point(3, 3);
            this.listBoxStopPos.Name = "listBoxStopPos";
            this.listBoxStopPos.Size = new System.Drawing.Size(939, 117);
            this.listBoxStopPos.TabIndex = 78;
            // 
            // tabPageAlarm
            // 
            this.tabPageAlarm.Controls.Add(this.buttonHisAlarmList);
            this.tabPageAlarm.Controls.Add(this.listBoxAlarmPos);
            this.tabPageAlarm.Controls.Add(this.label6);
            this.tabPageAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlarm.Name = "tabPageAlarm";
            this.tabPageAlarm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlarm.Size = new System.Drawing.Size(945, 123);
            this.tabPageAlarm.TabIndex = 1;
            this.tabPageAlarm.Text = "报警";
            this.tabPageAlarm.UseVisualStyleBackColor = true;
            // 
            // buttonHisAlarmList
            // 
            this.buttonHisAlarmList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonHisAlarmList.Location = new System.Drawing.Point(860, 3);
            this.buttonHisAlarmList.Name = "buttonHisAlarmList";
            this.buttonHisAlarmList.Size = new System.Drawing.Size(75, 17);
            this.buttonHisAlarmList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonHisAlarmList.TabIndex = 78;
            this.buttonHisAlarmList.Text = "详细列表";
            this.buttonHisAlarmList.Click += new System.EventHandler(this.buttonHisAlarmList_Click);
            // 
            // listBoxAlarmPos
            // 
            this.listBoxAlarmPos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBoxAlarmPos.FormattingEnabled = true;
            this.listBoxAlarmPos.HorizontalScrollbar = true;
            this.listBoxAlarmPos.ItemHeight = 12;
            this.listBoxAlarmPos.Location = new System.Drawing.Point(3, 20);
            this.listBoxAlarmPos.Name = "listBoxAlarmPos";
            this.listBoxAlarmPos.Size = new System.Drawing.Size(939, 100);
            this.listBoxAlarmPos.TabIndex = 77;
            this.listBoxAlarmPos.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxHisPos_MouseDoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(6, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 79;
            this.label6.Text = "历史报警列表:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(140, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "被选经纬度:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.mapControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 149);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(953, 430);
            this.panel2.TabIndex = 83;
            // 
            // mapControl
            // 
            this.mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapControl.Location = new System.Drawing.Point(0, 0);
            this.mapControl.Name = "mapBrowserHY";
            this.mapControl.Size = new System.Drawing.Size(953, 430);
            this.mapControl.TabIndex = 0;
            // 
            // HistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl1);
            this.Name = "HistoryView";
            this.Size = new System.Drawing.Size(953, 579);
            this.groupBoxHisPlay.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageHis.ResumeLayout(false);
            this.tabPageHis.PerformLayout();
            this.tabPageStop.ResumeLayout(false);
            this.tabPageAlarm.ResumeLayout(false);
            this.tabPageAlarm.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX buttonHisPosList;
        private System.Windows.Forms.GroupBox groupBoxHisPlay;
        private DevComponents.DotNetBar.ButtonX buttonHisPosPlayEnd;
        private DevComponents.DotNetBar.ButtonX buttonHisPosPlayStart;
        private DevComponents.DotNetBar.Controls.Slider sliderHisPosPlay;
        private DevComponents.DotNetBar.ButtonX buttonHis;
        private System.Windows.Forms.DateTimePicker dateTimePickerHisTime2;
        private System.Windows.Forms.DateTimePicker dateTimePickerHisTime1;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelCount;
        private DevComponents.DotNetBar.Controls.Slider sliderPosCur;
        private System.Windows.Forms.Label labelCurPosTime;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerHisPlay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCurIndex;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelCarNO;
        private System.Windows.Forms.Label labelTeamName;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageHis;
        private System.Windows.Forms.TabPage tabPageAlarm;
        private DevComponents.DotNetBar.ButtonX buttonHisAlarmList;
        private System.Windows.Forms.ListBox listBoxAlarmPos;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxCellid;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPageStop;
        private System.Windows.Forms.ListBox listBoxStopPos;
        private MapBrowserHY mapControl;
    }
}
