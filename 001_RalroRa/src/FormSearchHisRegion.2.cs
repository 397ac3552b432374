/*
 * Searches the history of cars entering and leaving a region drawn on the map within a chosen time
 * range, for one car or for every car gathered from a fleet. btnRegion switches map drawing on and
 * off, and the drawn region comes back through fnEndGeo into txtRegion. buttonX5 sends that region
 * with each car's ID to a web query that returns results directly. The combined check-in/check-out
 * records fill the list, and double-clicking a row opens history replay for that car over the
 * visit's times. While drawing is active, both close buttons refuse to close, and any close clears
 * the map and refreshes the watched items.
 */
using DevComponents.DotNetBar.Controls;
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

        /// <summary>
        /// Cars searched by buttonX5: just the given car, or the cars Team.EmunGetSubCars collects
        /// for a fleet.
        /// </summary>
        private List<Car> m_CarList;

        private IContainer components=null;

        private DateTimePicker dateTimePickerHisTime2;

        private DateTimePicker dateTimePickerHisTime1;

        private DevComponents.DotNetBar.ButtonX buttonX4;

        private TextBox textBoxTeam;

        private ProgressBar progressBar;

        private ToolTip toolTip1;

        private Timer timerHisPlay;

        private Label label2;

        private Label label4;

        private Label label5;

        private DevComponents.DotNetBar.ButtonX buttonX5;

        private DevComponents.DotNetBar.Controls.ListViewEx listViewSearchResult;

        private ColumnHeader carNO;

        private ColumnHeader checkintime;

        private ColumnHeader checkouttime;

        private Label label1;

        private DevComponents.DotNetBar.ButtonX btnRegion;

        private TextBox txtRegion;


		public FormSearchHisRegion(FormMain fMain, Car car)
        {
            this.InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
            base.SetFormStyle(false, true, false, true, false, FormStartup.lc.GetStringRes("str_title_his_are_sea"), true);
            this.frmMain = fMain;
            this.m_CarList = new List<Car>();
            this.m_CarList.Add(car);
            this.textBoxTeam.Text = string.Concat(FormStartup.lc.GetStringRes("str_car"), ":", car.CarNO);
            // The default range runs from midnight of the previous day to now; opened at 15:30 on
            // the 10th, it covers 00:00 on the 9th to 15:30 on the 10th.
            DateTime dateTime = DateTime.Now.AddDays(-1);
            dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
            this.dateTimePickerHisTime1.Value = dateTime;
            this.dateTimePickerHisTime2.Value = DateTime.Now;
        }


        public FormSearchHisRegion(FormMain fMain, Team team)
        {
            this.InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
            base.SetFormStyle(false, true, false, true, false, FormStartup.lc.GetStringRes("str_title_his_are_sea"), true);
            this.frmMain = fMain;
            this.m_CarList = new List<Car>();
            // Fills m_CarList through the ref parameter; the text box then shows the fleet name
            // instead of a car number.
            Team.EmunGetSubCars(team, ref this.m_CarList);
            this.textBoxTeam.Text = string.Concat(FormStartup.lc.GetStringRes("str_fleet"), ":", team.TeamName);
            DateTime dateTime = DateTime.Now.AddDays(-1);
            dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
            this.dateTimePickerHisTime1.Value = dateTime;
            this.dateTimePickerHisTime2.Value = DateTime.Now;
        }


        /// <summary>
        /// Runs on every close, including the Close from buttonX4_Click after that handler has
        /// already called closeClearHis, so the cleanup can run twice.
        /// </summary>
        private void FormTeam_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.closeClearHis();
        }


        private void FormTeam_KeyPress(object sender, KeyPressEventArgs e)
        {
        }


		/// <summary>
		/// A button text equal to str_tip_geo_5 means region drawing is in progress; closing is
		/// refused until the user ends drawing with btnRegion.
		/// </summary>
		private void buttonX4_Click(object sender, EventArgs e)
        {
            if (this.btnRegion.Text == FormStartup.lc.GetStringRes("str_tip_geo_5"))
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_geo_13"));
                return;
            }
            this.closeClearHis();
            base.Close();
        }


        /// <summary>
        /// Stops the timer, wipes the main form's map, then redraws the watched items there.
        /// </summary>
        private void closeClearHis()
        {
            this.timerHisPlay.Enabled = false;
            this.frmMain.ClearMap();
            this.frmMain.RefreshWatchingInMap();
        }

        private void buttonHisPosList_Click(object sender, EventArgs e)
        {
            FormMain.frmHisPos.Show();
            FormMain.frmHisPos.Activate();
        }

        private int diffDays(DateTime stime, DateTime etime)
        {
            DateTime dateTime = stime;
            dateTime = dateTime.AddHours((double)(0 - dateTime.Hour));
            dateTime = dateTime.AddMinutes((double)(0 - dateTime.Minute));
            dateTime = dateTime.AddSeconds((double)(0 - dateTime.Second));
            DateTime dateTime1 = etime;
            dateTime1 = dateTime1.AddHours((double)(0 - dateTime1.Hour + 23));
            dateTime1 = dateTime1.AddMinutes((double)(0 - dateTime1.Minute + 59));
            dateTime1 = dateTime1.AddSeconds((double)(0 - dateTime1.Second + 59));
            TimeSpan timeSpan = new TimeSpan(dateTime.Ticks);
            TimeSpan timeSpan1 = new TimeSpan(dateTime1.Ticks);
            TimeSpan timeSpan2 = timeSpan.Subtract(timeSpan1).Duration();
            return timeSpan2.Days + 1;
        }

        private void timerHisPlay_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs a non-empty region and a start no later than the end. Each car is queried in turn
        /// inside this click handler; its records are added to one list and the progress bar steps
        /// once per car. With 3 cars, Maximum is 3 and Value goes 1, 2, 3. A null reply for any car
        /// stops with a message, drops the records already fetched and leaves the old rows in the
        /// list. An empty car list runs no query and just clears the list.
        /// </summary>
        private void buttonX5_Click(object sender, EventArgs e)
        {
            if (this.txtRegion.Text.Length == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_are_sea_2"));
                return;
            }
            DateTime value = this.dateTimePickerHisTime1.Value;
            DateTime dateTime = this.dateTimePickerHisTime2.Value;
            if (value.CompareTo(dateTime) > 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_are_sea_1"));
                return;
            }
            List<CheckInCheckOut> checkInCheckOuts = new List<CheckInCheckOut>();
            this.progressBar.Maximum = this.m_CarList.Count;
            int num = 0;
            foreach (Car car in this.m_CarList)
            {
                List<CheckInCheckOut> checkInCheckOuts1 = WebServerThread.WebServer_CarHisRegionSearchAction(car.CarID, value, dateTime,  this.txtRegion.Text);
                if (checkInCheckOuts1 == null)
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
                    return;
                }
                checkInCheckOuts.AddRange(checkInCheckOuts1);
                ProgressBar progressBar = this.progressBar;
                int num1 = num + 1;
                num = num1;
                progressBar.Value = num1;
            }
            // Each row keeps its record in Tag, so a double-click can read back the car and times.
            this.listViewSearchResult.Items.Clear();
            foreach (CheckInCheckOut checkInCheckOut in checkInCheckOuts)
            {
                ListViewItem listViewItem = new ListViewItem(checkInCheckOut.Car.CarNO);
                listViewItem.SubItems.Add(checkInCheckOut.TimeCheckIn);
                listViewItem.SubItems.Add(checkInCheckOut.TimeCheckOut);
                listViewItem.Tag = checkInCheckOut;
                this.listViewSearchResult.Items.Add(listViewItem);
            }
        }

        private void listViewSearchResult_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewSearchResult.SelectedItems.Count > 0)
            {
                // Only the first selected row is used; real times go through DateTime.Parse, so
                // they must be in a form the current culture reads.
                CheckInCheckOut tag = this.listViewSearchResult.SelectedItems[0].Tag as CheckInCheckOut;
                DateTime value = new DateTime();
                // "--" or an empty time marks a visit with no recorded entry inside the range.
                // Replay then starts at the picker's start time; any other value must parse as a date.
                if (tag.TimeCheckIn == "--" || string.IsNullOrEmpty(tag.TimeCheckIn))
                {
                    value = this.dateTimePickerHisTime1.Value;
                }
                else
                {
                    value = DateTime.Parse(tag.TimeCheckIn);
                }
                DateTime dateTime = new DateTime();
                // Likewise, "--" or an empty time means no recorded exit, so replay runs to the picker's end time.
                if (tag.TimeCheckOut == "--" || string.IsNullOrEmpty(tag.TimeCheckOut))
                {
                    dateTime = this.dateTimePickerHisTime2.Value;
                }
                else
                {
                    dateTime = DateTime.Parse(tag.TimeCheckOut);
                }
                this.frmMain.OpenHistoryApp(tag.Car, value, dateTime, false);
            }
        }


        /// <summary>
        /// Callback handed to drawGeo; it receives the region string when drawing ends and stores
        /// it for the next search.
        /// </summary>
        public void fnEndGeo(string strRegion)
        {
            this.txtRegion.Text = strRegion;
        }

        /// <summary>
        /// Two-state switch keyed on the button text. In the str_tip_geo_4 state it selects all
        /// monitored items, starts drawing seeded with the current region text, and changes the
        /// text to str_tip_geo_5. In that state it ends drawing and changes the text back. Text
        /// matching neither string does nothing.
        /// </summary>
        private void btnRegion_Click(object sender, EventArgs e)
        {
            if (this.btnRegion.Text == FormStartup.lc.GetStringRes("str_tip_geo_4"))
            {
                FormMain.m_mainform.SelectMonitorAll();
                FormMain.m_mainform.mapControl.drawGeo(2, this.txtRegion.Text, "", true, new MapBrowser.OnEndGeo(this.fnEndGeo));
                this.btnRegion.Text = FormStartup.lc.GetStringRes("str_tip_geo_5");
            }
            else if (this.btnRegion.Text == FormStartup.lc.GetStringRes("str_tip_geo_5"))
            {
                FormMain.m_mainform.mapControl.endGeo();
                this.btnRegion.Text = FormStartup.lc.GetStringRes("str_tip_geo_4");
            }
        }
		/// <summary>
		/// Guards the base close-button handler the same way as buttonX4_Click, so the form cannot
		/// close mid-drawing.
		/// </summary>
		public override void buttonX3_Click(object sender, EventArgs e)
		{
			if (this.btnRegion.Text == FormStartup.lc.GetStringRes("str_tip_geo_5"))
			{
				MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_geo_13"));
				return;
			}
			base.buttonX3_Click(sender, e);
		}
        protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Most positions, sizes and texts come from the form's resources through ApplyResources.
        /// TopMost keeps the dialog above other windows while the user draws on the main form's
        /// map.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormSearchHisRegion));
            this.dateTimePickerHisTime2 = new DateTimePicker();
            this.dateTimePickerHisTime1 = new DateTimePicker();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.textBoxTeam = new TextBox();
            this.progressBar = new ProgressBar();
            this.toolTip1 = new ToolTip(this.components);
            this.label2 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.listViewSearchResult = new ListViewEx();
            this.carNO = new ColumnHeader();
            this.checkintime = new ColumnHeader();
            this.checkouttime = new ColumnHeader();
            this.label1 = new Label();
            this.btnRegion = new DevComponents.DotNetBar.ButtonX();
            this.txtRegion = new TextBox();
            this.timerHisPlay = new Timer(this.components);
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.dateTimePickerHisTime2, "dateTimePickerHisTime2");
            this.dateTimePickerHisTime2.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime2.Name = "dateTimePickerHisTime2";
            componentResourceManager.ApplyResources(this.dateTimePickerHisTime1, "dateTimePickerHisTime1");
            this.dateTimePickerHisTime1.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerHisTime1.Name = "dateTimePickerHisTime1";
            this.buttonX4.AccessibleRole = AccessibleRole.PushButton;
            componentResourceManager.ApplyResources(this.buttonX4, "buttonX4");
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Click += new EventHandler(this.buttonX4_Click);
            componentResourceManager.ApplyResources(this.textBoxTeam, "textBoxTeam");
            this.textBoxTeam.Name = "textBoxTeam";
            componentResourceManager.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.Name = "label5";
            this.buttonX5.AccessibleRole = AccessibleRole.PushButton;
            componentResourceManager.ApplyResources(this.buttonX5, "buttonX5");
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Click += new EventHandler(this.buttonX5_Click);
            componentResourceManager.ApplyResources(this.listViewSearchResult, "listViewSearchResult");
            this.listViewSearchResult.Border.Class = "ListViewBorder";
            this.listViewSearchResult.Columns.AddRange(new ColumnHeader[] { this.carNO, this.checkintime, this.checkouttime });
            this.listViewSearchResult.FullRowSelect = true;
            this.listViewSearchResult.GridLines = true;
            this.listViewSearchResult.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewSearchResult.Name = "listViewSearchResult";
            this.listViewSearchResult.UseCompatibleStateImageBehavior = false;
            this.listViewSearchResult.View = View.Details;
            this.listViewSearchResult.DoubleClick += new EventHandler(this.listViewSearchResult_DoubleClick);
            componentResourceManager.ApplyResources(this.carNO, "carNO");
            componentResourceManager.ApplyResources(this.checkintime, "checkintime");
            componentResourceManager.ApplyResources(this.checkouttime, "checkouttime");
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = Color.Transparent;
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.btnRegion.AccessibleRole = AccessibleRole.PushButton;
            componentResourceManager.ApplyResources(this.btnRegion, "btnRegion");
            this.btnRegion.Name = "btnRegion";
            this.btnRegion.Click += new EventHandler(this.btnRegion_Click);
            componentResourceManager.ApplyResources(this.txtRegion, "txtRegion");
            this.txtRegion.Name = "txtRegion";
            this.timerHisPlay.Interval = 250;
            this.timerHisPlay.Tick += new EventHandler(this.timerHisPlay_Tick);
            base.AutoScaleMode = AutoScaleMode.None;
            componentResourceManager.ApplyResources(this, "$this");
            base.Controls.Add(this.txtRegion);
            base.Controls.Add(this.btnRegion);
            base.Controls.Add(this.listViewSearchResult);
            base.Controls.Add(this.buttonX5);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.buttonX4);
            base.Controls.Add(this.dateTimePickerHisTime2);
            base.Controls.Add(this.textBoxTeam);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.dateTimePickerHisTime1);
            this.KeyPreview = true;
            base.Name = "FormSearchHisRegion";
            this.TopMost = true;
            base.KeyPress += new KeyPressEventHandler(this.FormTeam_KeyPress);
            base.FormClosing += new FormClosingEventHandler(this.FormTeam_FormClosing);
            base.Controls.SetChildIndex(this.dateTimePickerHisTime1, 0);
            base.Controls.SetChildIndex(this.progressBar, 0);
            base.Controls.SetChildIndex(this.textBoxTeam, 0);
            base.Controls.SetChildIndex(this.dateTimePickerHisTime2, 0);
            base.Controls.SetChildIndex(this.buttonX4, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.label5, 0);
            base.Controls.SetChildIndex(this.buttonX5, 0);
            base.Controls.SetChildIndex(this.listViewSearchResult, 0);
            base.Controls.SetChildIndex(this.btnRegion, 0);
            base.Controls.SetChildIndex(this.txtRegion, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }


    }
}
