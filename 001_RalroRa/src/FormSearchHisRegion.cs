/*
 * Searches one car's or a whole team's history for entries into and exits from the region drawn on
 * the main form's map. A constructor fills the car list and a default time range, and the fetch
 * button queries the server once per car and lists the plate, entry time and exit time.
 * Double-clicking a row opens that car's history app, and closing the form stops the playback
 * timer and clears the main map.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
	public class FormSearchHisRegion : FormUntitle
	{
		private FormMain frmMain;
		private List<Car> m_CarList;

		private IContainer components;
		private DateTimePicker dateTimePickerHisTime2;
		private DateTimePicker dateTimePickerHisTime1;
		private ButtonX buttonX4;
		private TextBox textBoxTeam;
		private ProgressBar progressBar;
		private ToolTip toolTip1;
		private Timer timerHisPlay;
		private Label label2;
		private Label label4;
		private Label label5;
		private ButtonX buttonX5;
		private DevComponents.DotNetBar.Controls.ListViewEx listViewSearchResult;
		private ColumnHeader carNO;
		private ColumnHeader checkintime;

		private ColumnHeader checkouttime;

		public FormSearchHisRegion(FormMain fMain,Car car)
		{
			this.InitializeComponent();
			this.SetFormStyle(false, true, false, true, false, "历史区域搜索", true);
			this.frmMain = fMain;
			m_CarList = new List<Car>();
			m_CarList.Add(car);
			textBoxTeam.Text = "车辆:" + car.CarNO;
			// The default range starts at midnight of the previous day and ends now; run at 10:30
			// on the 5th, it gives the 4th 00:00 to the 5th 10:30.
			System.DateTime nowTime = System.DateTime.Now.AddDays(-1);
			nowTime = new System.DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 0, 0, 0);
			dateTimePickerHisTime1.Value = nowTime;
			dateTimePickerHisTime2.Value = System.DateTime.Now;
		}
		public FormSearchHisRegion(FormMain fMain,Team team)
		{
			this.InitializeComponent();
			this.SetFormStyle(false, true, false, true, false, "历史区域搜索", true);
			this.frmMain = fMain;
			m_CarList = new List<Car>();
			// Fills m_CarList through the ref parameter; if it adds nothing, a search queries no
			// car and shows an empty list.
			Team.EmunGetSubCars(team, ref m_CarList);
			textBoxTeam.Text = "车队:" + team.TeamName;
			System.DateTime nowTime = System.DateTime.Now.AddDays(-1);
			nowTime = new System.DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 0, 0, 0);
			dateTimePickerHisTime1.Value = nowTime;
			dateTimePickerHisTime2.Value = System.DateTime.Now;
		}

		private void FormTeam_FormClosing(object sender, FormClosingEventArgs e)
		{
			closeClearHis();
		}

		private void FormTeam_KeyPress(object sender, KeyPressEventArgs e)
		{
			return;
		}

		private void buttonX4_Click(object sender, System.EventArgs e)
		{
			closeClearHis(); base.Close();
		}

		/// <summary>
		/// The exit button and FormClosing both call this, so every way of closing stops playback,
		/// clears the main map and then refreshes it.
		/// </summary>
		private void closeClearHis()
		{
			timerHisPlay.Enabled = false;
			frmMain.ClearMap();
			frmMain.RefreshWatchingInMap();
		}

		private void buttonHisPosList_Click(object sender, System.EventArgs e)
		{
			FormMain.frmHisPos.Show();
			FormMain.frmHisPos.Activate();
		}
		/// <summary>
		/// Counts the calendar days the range touches: the start moves to 00:00:00 and the end to
		/// 23:59:59, so the 1st 15:00 to the 3rd 08:00 spans 2 days 23:59:59 and returns 3, and the
		/// same day returns 1.
		/// </summary>
		private int diffDays(DateTime stime, DateTime etime)
		{
			DateTime s = stime;
			s = s.AddHours(0 - s.Hour);
			s = s.AddMinutes(0 - s.Minute);
			s = s.AddSeconds(0 - s.Second);

			DateTime e = etime;
			e = e.AddHours(0 - e.Hour+23);
			e = e.AddMinutes(0 - e.Minute+59);
			e = e.AddSeconds(0 - e.Second+59);

			TimeSpan ts1 = new TimeSpan(s.Ticks);
			TimeSpan ts2 = new TimeSpan(e.Ticks);
			TimeSpan ts = ts1.Subtract(ts2).Duration();
			return ts.Days+1;
		}

		private void timerHisPlay_Tick(object sender, EventArgs e)
		{
			// Stops the timer while one playback step runs and turns it back on until
			// UpdateHisPlayPos reports true, after which playback is cleared.
			timerHisPlay.Enabled = false;
			if (!frmMain.mapControl.UpdateHisPlayPos())
			{
				timerHisPlay.Enabled = true;
				return;
			}
			frmMain.mapControl.ClearHisPlay();
		}

		private void buttonX5_Click(object sender, System.EventArgs e)
		{
			string region = frmMain.mapControl.GetRegionString();
			if (region.Equals(""))
			{
				MyMessageBox.Show("您还没有绘制区域,请在'综合监控'应用中使用区域绘制工具绘制区域");
				return;
			}

			DateTime time1 = this.dateTimePickerHisTime1.Value;
			DateTime time2 = this.dateTimePickerHisTime2.Value;
			
			
			// Equal start and end pass; only a start after the end is rejected.
			if (time1.CompareTo(time2) > 0)
			{
				MyMessageBox.Show("时间范围错误");
				return;
			}

			List<CheckInCheckOut> resultList = new List<CheckInCheckOut>() ;
			progressBar.Maximum = m_CarList.Count;
			int p=0;
			// Queries run one car at a time on the UI thread, and the bar moves to p of Count
			// after each one.
			foreach (Car car in m_CarList)
			{
				List<CheckInCheckOut> checkList = frmMain.AppServer_CarHisRegionSearchAction(car.CarID, time1, time2,region);
				resultList.AddRange(checkList);
				progressBar.Value = ++p;
			}

			this.listViewSearchResult.Items.Clear();
			foreach (CheckInCheckOut checkInOut in resultList) {
				ListViewItem item = new ListViewItem(checkInOut.Car.CarNO);
				item.SubItems.Add(checkInOut.TimeCheckIn);
				item.SubItems.Add(checkInOut.TimeCheckOut);
				item.Tag = checkInOut;
				this.listViewSearchResult.Items.Add(item);
			}
		}

		private void listViewSearchResult_DoubleClick(object sender, EventArgs e)
		{
			if (this.listViewSearchResult.SelectedItems.Count > 0)
			{
				CheckInCheckOut checkInOut = this.listViewSearchResult.SelectedItems[0].Tag as CheckInCheckOut;
				DateTime startTime;
				// "--" marks a side with no recorded time, so that end of the range falls back to
				// the picker value.
				if(checkInOut.TimeCheckIn=="--"){
					startTime=this.dateTimePickerHisTime1.Value;
				}else{
					startTime=DateTime.Parse(checkInOut.TimeCheckIn);
				}
				
				DateTime endTime;
				if(checkInOut.TimeCheckOut=="--"){
					endTime=this.dateTimePickerHisTime2.Value;
				}else{
					endTime=DateTime.Parse(checkInOut.TimeCheckOut);
				}
				frmMain.OpenHistoryApp(checkInOut.Car, startTime, endTime);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchHisRegion));
			this.dateTimePickerHisTime2 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerHisTime1 = new System.Windows.Forms.DateTimePicker();
			this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
			this.textBoxTeam = new System.Windows.Forms.TextBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.timerHisPlay = new System.Windows.Forms.Timer(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
			this.listViewSearchResult = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.carNO = new System.Windows.Forms.ColumnHeader();
			this.checkintime = new System.Windows.Forms.ColumnHeader();
			this.checkouttime = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			this.dateTimePickerHisTime2.CustomFormat = "yyyy-MM-dd HH:mm";
			this.dateTimePickerHisTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerHisTime2.Location = new System.Drawing.Point(79, 95);
			this.dateTimePickerHisTime2.Name = "dateTimePickerHisTime2";
			this.dateTimePickerHisTime2.Size = new System.Drawing.Size(132, 21);
			this.dateTimePickerHisTime2.TabIndex = 57;
			this.dateTimePickerHisTime1.CustomFormat = "yyyy-MM-dd HH:mm";
			this.dateTimePickerHisTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerHisTime1.Location = new System.Drawing.Point(79, 68);
			this.dateTimePickerHisTime1.Name = "dateTimePickerHisTime1";
			this.dateTimePickerHisTime1.Size = new System.Drawing.Size(132, 21);
			this.dateTimePickerHisTime1.TabIndex = 55;
			this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonX4.Location = new System.Drawing.Point(478, 39);
			this.buttonX4.Name = "buttonX4";
			this.buttonX4.Size = new System.Drawing.Size(75, 23);
			this.buttonX4.TabIndex = 68;
			this.buttonX4.Text = "退出";
			this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
			this.textBoxTeam.Location = new System.Drawing.Point(80, 41);
			this.textBoxTeam.Name = "textBoxTeam";
			this.textBoxTeam.Size = new System.Drawing.Size(132, 21);
			this.textBoxTeam.TabIndex = 69;
			this.progressBar.Location = new System.Drawing.Point(12, 122);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(546, 23);
			this.progressBar.TabIndex = 72;
			this.timerHisPlay.Interval = 250;
			this.timerHisPlay.Tick += new System.EventHandler(this.timerHisPlay_Tick);
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(15, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 77;
			this.label2.Text = "搜索对象:";
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(14, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 79;
			this.label4.Text = "开始时间:";
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(14, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 12);
			this.label5.TabIndex = 80;
			this.label5.Text = "结束时间:";
			this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonX5.Location = new System.Drawing.Point(233, 96);
			this.buttonX5.Name = "buttonX5";
			this.buttonX5.Size = new System.Drawing.Size(48, 20);
			this.buttonX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.buttonX5.TabIndex = 83;
			this.buttonX5.Text = "获取";
			this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
			this.listViewSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewSearchResult.Border.Class = "ListViewBorder";
			this.listViewSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.carNO,
            this.checkintime,
            this.checkouttime});
			this.listViewSearchResult.FullRowSelect = true;
			this.listViewSearchResult.GridLines = true;
			this.listViewSearchResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewSearchResult.Location = new System.Drawing.Point(12, 151);
			this.listViewSearchResult.Name = "listViewSearchResult";
			this.listViewSearchResult.Size = new System.Drawing.Size(546, 185);
			this.listViewSearchResult.TabIndex = 85;
			this.listViewSearchResult.UseCompatibleStateImageBehavior = false;
			this.listViewSearchResult.View = System.Windows.Forms.View.Details;
			this.listViewSearchResult.VirtualListSize = 10;
			this.listViewSearchResult.DoubleClick += new System.EventHandler(this.listViewSearchResult_DoubleClick);
			this.carNO.Text = "车牌号码";
			this.carNO.Width = 160;
			this.checkintime.Text = "进入时间";
			this.checkintime.Width = 187;
			this.checkouttime.Text = "越出时间";
			this.checkouttime.Width = 195;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			base.ClientSize = new System.Drawing.Size(570, 348);
			base.Controls.Add(this.listViewSearchResult);
			base.Controls.Add(this.buttonX5);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.buttonX4);
			base.Controls.Add(this.dateTimePickerHisTime2);
			base.Controls.Add(this.textBoxTeam);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.dateTimePickerHisTime1);
			base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			base.KeyPreview = true;
			this.Name = "FormSearchHisRegion";
			base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTeam_KeyPress);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTeam_FormClosing);
			base.Controls.SetChildIndex(this.dateTimePickerHisTime1, 0);
			base.Controls.SetChildIndex(this.progressBar, 0);
			base.Controls.SetChildIndex(this.textBoxTeam, 0);
			base.Controls.SetChildIndex(this.dateTimePickerHisTime2, 0);
			base.Controls.SetChildIndex(this.buttonX4, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.label4, 0);
			base.Controls.SetChildIndex(this.label5, 0);
			base.Controls.SetChildIndex(this.buttonX5, 0);
			base.Controls.SetChildIndex(this.listViewSearchResult, 0);
			this.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
