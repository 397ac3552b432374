/*
 * A WinForms control that queries a server for one car's offline-time statistics and shows the
 * result as a table inside an embedded web page, by single day, by month or over a range of days.
 * The constructor builds a five-column table and loads the page, and OnInitResult draws it once
 * the page is ready. The team and car combos come from the logged-in user's teams, and a team
 * whose cars are not loaded yet is filled later through a callback. btnQuery_Click checks the
 * inputs, stores them in statParam and sends an async GET. onQueryResult rebuilds the columns for
 * that time type, turns the JSON into rows plus a total row, and redraws the table. Clicking a
 * cell in the table can drill down from statParam into day statistics or history.
 */
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace RalroRa
{
	public class StatOffline : UserControl
	{
		/// <summary>
		/// Creates the table with the day-mode layout that onQueryResult also uses for type 0.
		/// Setting cobTime to index 0 fires cobTime_SelectedIndexChanged, which sets which pickers
		/// are visible. The range start defaults to one day before now, so the default range passes
		/// the start-before-end check.
		/// </summary>
		public StatOffline()
		{
			this.InitializeComponent();
			FormStartup.lc.ChangeDialogStr(this, null);
			this.dtTable = new DataTable();
			this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
			// In every layout the plate column is named through Pub.ColumnName with a "#" prefix,
			// so column index 1 always holds the plate that onItemClick reads.
			this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
			this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_25"));
			this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_26"));
			this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_27"));
			this.InitTeamAndCar();
			this.cobTime.SelectedIndex = 0;
			this.dtDay.Value = DateTime.Now;
			this.dtMonth.Value = DateTime.Now;
			this.dtDayStart.Value = DateTime.Now.AddDays(-1.0);
			this.dtDayEnd.Value = DateTime.Now;
			// OnInitResult is passed as the loaded callback, so the empty table is drawn only
			// after the page has loaded.
			this.webControl.InitMap(Config.APP_PATH + "maps\\NewMap\\page\\DataTable.html?lang=" + FormStartup.lc.GetStringRes("language"), new MapBrowser.OnMapLoaded(this.OnInitResult));
		}

		/// <summary>
		/// Draws the current dtTable with the day-mode title and today's date; bRet is not read.
		/// RefreshControl also calls this to clear a table already on screen.
		/// </summary>
		private void OnInitResult(bool bRet)
		{
			this.webControl.showTable(FormStartup.lc.GetStringRes("str_tip_tongji_28"), DateTime.Now.ToString(FormStartup.lc.GetStringRes("time_format")), this.dtTable, new MapBrowser.OnItemClick(this.onItemClick));
		}

		/// <summary>
		/// iRow and iCol index dtTable directly. Column 1 is the plate in every layout. In month or
		/// range mode column 2 holds a date string: column 3 reopens this control as a single-day
		/// query for that date, and column 4 opens history for that whole day. In day mode, clicks
		/// on columns 3 and 4 do nothing.
		/// </summary>
		private void onItemClick(int iRow, int iCol)
		{
			try
			{
				string carno = this.dtTable.Rows[iRow][1].ToString();
				Car car = FormMain.user.GetCarByNO(carno);
				if (car != null)
				{
					if (iCol == 1)
					{
						FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID, null);
					}
					else if (this.statParam.iTimeType != 0 && iCol == 3)
					{
						// Parses the date text written with the time_format resource; a text that
						// fails to parse throws and is logged by the catch below.
						DateTime time = DateTime.Parse(this.dtTable.Rows[iRow][2].ToString());
						STAT_PARAM param = new STAT_PARAM();
						param.team = car.Team;
						param.car = car;
						// dtEnd stays unset because RefreshControl reads only dtStart for type 0,
						// and btnQuery_Click recomputes both ends from dtDay.
						param.iTimeType = 0;
						param.dtStart = time;
						this.RefreshControl(param, true);
					}
					else if (this.statParam.iTimeType != 0 && iCol == 4)
					{
						DateTime time2 = DateTime.Parse(this.dtTable.Rows[iRow][2].ToString());
						DateTime startTime = new DateTime(time2.Year, time2.Month, time2.Day, 0, 0, 0);
						DateTime endTime = new DateTime(time2.Year, time2.Month, time2.Day, 23, 59, 59);
						FormMain.m_mainform.OpenHistoryApp(car, startTime, endTime, true);
					}
				}
			}
			catch (Exception ee)
			{
				FormMain.logger.AddErr(ee, null);
			}
		}

		/// <summary>
		/// Selects the first team in the user's unsorted list. RefreshTeamCombo then sorts the list
		/// and finds that team by ID. Nothing happens when not logged in or when the user has no
		/// teams.
		/// </summary>
		public void InitTeamAndCar()
		{
			try
			{
				if (FormMain.hasLogin)
				{
					if (FormMain.user.TeamList.Count > 0)
					{
						Team team = FormMain.user.TeamList[0];
						this.RefreshTeamCombo(team);
						this.RefreshCarCombo(team, null);
					}
				}
			}
			catch (Exception ee)
			{
				FormMain.logger.AddErr(ee, null);
			}
		}

		/// <summary>
		/// Entry point that sets every input from statParam and, when bAuto is set, runs the query.
		/// The parameter shadows the field, and the field changes only when the query actually
		/// runs.
		/// </summary>
		public void RefreshControl(STAT_PARAM statParam, bool bAuto)
		{
			if (this.dtTable != null && this.dtTable.Rows.Count > 0)
			{
				// Clears and redraws the table first so results for the old parameters do not stay
				// on screen.
				this.dtTable.Rows.Clear();
				this.OnInitResult(true);
			}
			this.RefreshTeamCombo(statParam.team);
			// This must follow RefreshTeamCombo: selecting the team fires
			// cobTeam_SelectedIndexChanged, which refills the cars with nothing requested, and
			// this call then selects the requested car.
			this.RefreshCarCombo(statParam.team, statParam.car);
			if (statParam.iTimeType == 0)
			{
				this.cobTime.SelectedIndex = 0;
				this.dtDay.Value = statParam.dtStart;
			}
			else if (statParam.iTimeType == 1)
			{
				this.cobTime.SelectedIndex = 1;
				this.dtMonth.Value = statParam.dtStart;
			}
			else if (statParam.iTimeType == 2)
			{
				this.cobTime.SelectedIndex = 2;
				this.dtDayStart.Value = statParam.dtStart;
				this.dtDayEnd.Value = statParam.dtEnd;
			}
			this.chkWeekend.Checked = (statParam.iWeekend == 1);
			if (bAuto)
			{
				this.btnQuery.PerformClick();
			}
		}

		/// <summary>
		/// Copies and sorts the user's teams and rebuilds the combo so each index matches teamList.
		/// It selects the team with the same TeamID; with no match the index stays -1 after Clear.
		/// A null team throws and is logged.
		/// </summary>
		private void RefreshTeamCombo(Team team)
		{
			try
			{
				this.teamList.Clear();
				this.teamList.AddRange(FormMain.user.TeamList);
				this.teamList.Sort(new Team.TeamCompare());
				this.cobTeam.Items.Clear();
				for (int i = 0; i < this.teamList.Count; i++)
				{
					Team t = this.teamList[i];
					this.cobTeam.Items.Add(t.TeamName);
					if (t.TeamID == team.TeamID)
					{
						this.cobTeam.SelectedIndex = i;
					}
				}
			}
			catch (Exception ee)
			{
				FormMain.logger.AddErr(ee, null);
			}
		}

		/// <summary>
		/// Keeps cars whose Stoped is 0, or all cars when user.Type is 0, so that carList indexes
		/// match cobCar items. A null car selects the first entry. A car that is not in the list
		/// leaves nothing selected, and btnQuery_Click then refuses to query.
		/// </summary>
		private void RefreshCarCombo(Team team, Car car)
		{
			try
			{
				this.carList.Clear();
				foreach (Car c in team.cars)
				{
					if (c.Stoped == 0 || FormMain.user.Type == 0)
					{
						this.carList.Add(c);
					}
				}
				this.cobCar.Items.Clear();
				for (int i = 0; i < this.carList.Count; i++)
				{
					Car t = this.carList[i];
					this.cobCar.Items.Add(t.CarNO);
					if (car != null && t.CarID == car.CarID)
					{
						this.cobCar.SelectedIndex = i;
					}
				}
				if (car == null && this.carList.Count > 0)
				{
					this.cobCar.SelectedIndex = 0;
				}
			}
			catch (Exception ee)
			{
				FormMain.logger.AddErr(ee, null);
			}
		}

		/// <summary>
		/// A team that reports a non-zero carNum but has no cars loaded registers refreshCarList as
		/// FormMain's onFillCar callback and requests its cars. Otherwise the car combo is filled
		/// at once. An index of -1 throws out of range and is logged.
		/// </summary>
		private void cobTeam_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int iTeam = this.cobTeam.SelectedIndex;
				Team team = this.teamList[iTeam];
				if (team != null)
				{
					if (team.carNum != 0 && team.cars.Count == 0)
					{
						FormMain.m_mainform.onFillCar = new FormMain.onFillCarDelegate(this.refreshCarList);
						FormMain.C_Info_Team_Get_Cars_Info(team, 0);
					}
					else
					{
						this.RefreshCarCombo(team, null);
					}
				}
			}
			catch (Exception ee)
			{
				FormMain.logger.AddErr(ee, null);
			}
		}

		/// <summary>
		/// Refreshes only if the loaded team is still the one selected, so a late reply for a team
		/// the user has left does not replace the car list.
		/// </summary>
		public void refreshCarList(object obj)
		{
			Team updateTeam = obj as Team;
			if (this.teamList[this.cobTeam.SelectedIndex].TeamID == updateTeam.TeamID)
			{
				this.RefreshCarCombo(updateTeam, null);
			}
		}

		/// <summary>
		/// Needs a selected team and car. Range mode also needs start before end and end earlier
		/// than start plus one month, with times of day included. A start on the 10th of one month
		/// and an end on the 10th of the next is rejected.
		/// </summary>
		private void btnQuery_Click(object sender, EventArgs e)
		{
			if (this.carList.Count == 0 || this.cobTeam.SelectedIndex < 0 || this.cobCar.SelectedIndex < 0)
			{
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_5"), FormStartup.lc.GetStringRes("str_tip"));
				this.cobTeam.Focus();
			}
			else
			{
				if (this.cobTime.SelectedIndex == 2)
				{
					if (this.dtDayStart.Value >= this.dtDayEnd.Value)
					{
                        MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_6"), FormStartup.lc.GetStringRes("str_tip"));
						this.dtDayEnd.Focus();
						return;
					}
					if (this.dtDayStart.Value.AddMonths(1) <= this.dtDayEnd.Value)
                    {
                        MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_7"), FormStartup.lc.GetStringRes("str_tip"));
						this.dtDayEnd.Focus();
						return;
					}
				}
				try
				{
					// Stays disabled until onQueryResult runs, or until the catch below re-enables
					// it.
					this.btnQuery.Enabled = false;
					this.statParam.car = this.carList[this.cobCar.SelectedIndex];
					this.statParam.team = this.statParam.car.Team;
					this.statParam.iTimeType = this.cobTime.SelectedIndex;
					if (this.statParam.iTimeType == 0)
					{
						// Day mode covers 00:00:00 to 23:59:59 of the chosen day, and the weekend
						// filter is forced off.
						this.statParam.dtStart = new DateTime(this.dtDay.Value.Year, this.dtDay.Value.Month, this.dtDay.Value.Day, 0, 0, 0);
						this.statParam.dtEnd = new DateTime(this.dtDay.Value.Year, this.dtDay.Value.Month, this.dtDay.Value.Day, 23, 59, 59);
						this.statParam.iWeekend = 0;
					}
					else if (this.statParam.iTimeType == 1)
					{
						this.statParam.dtStart = new DateTime(this.dtMonth.Value.Year, this.dtMonth.Value.Month, 1);
						// First of the month, plus one month, minus one day, plus 23:59:59. For a
						// 30-day month this gives the 30th at 23:59:59.
						this.statParam.dtEnd = this.statParam.dtStart.AddMonths(1).AddDays(-1.0).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0);
						this.statParam.iWeekend = (this.chkWeekend.Checked ? 1 : 0);
					}
					else if (this.statParam.iTimeType == 2)
					{
						this.statParam.dtStart = new DateTime(this.dtDayStart.Value.Year, this.dtDayStart.Value.Month, this.dtDayStart.Value.Day, 0, 0, 0);
						this.statParam.dtEnd = new DateTime(this.dtDayEnd.Value.Year, this.dtDayEnd.Value.Month, this.dtDayEnd.Value.Day, 23, 59, 59);
						this.statParam.iWeekend = (this.chkWeekend.Checked ? 1 : 0);
					}
					StringBuilder strParam = new StringBuilder();
					// Both ends go through Pub.localToBj before formatting. onQueryResult reverses
					// this for day items with Pub.bjToLocal.
					strParam.Append("startDate=").Append(Pub.localToBj(this.statParam.dtStart).ToString(Pub.strDateTimeFormat));
					strParam.Append("&endDate=").Append(Pub.localToBj(this.statParam.dtEnd).ToString(Pub.strDateTimeFormat));
					strParam.Append("&carId=").Append(this.statParam.car.CarID);
					// The wait overlay covers webControl until onQueryResult or the catch below
					// hides it.
					FormMain.m_mainform.m_statisticView.formWait.showInfo(this.webControl, FormStartup.lc.GetStringRes("str_tip_tongji_1") + "...");
					HttpRequest.AsyncHttpParam requestParam = new HttpRequest.AsyncHttpParam();
					requestParam.method = "GET";
					requestParam.url = Config.WebRoot + "/history!offLineStat.action?" + strParam.ToString();
					requestParam.control = this;
					requestParam.onGetResult = new HttpRequest.OnGetResult(this.onQueryResult);
					HttpRequest.AsyncHttpWebRequest(requestParam);
				}
				catch (Exception ex)
				{
					FormMain.logger.AddErr(ex, null);
					FormMain.m_mainform.m_statisticView.formWait.hideInfo();
					MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
					this.btnQuery.Enabled = true;
				}
			}
		}

		/// <summary>
		/// A null result shows the request-failed message. An empty result calls
		/// handleNoLoginException and shows str_tip_tongji_3. Otherwise the columns are rebuilt for
		/// statParam.iTimeType, the type of the query that was sent.
		/// </summary>
		private void onQueryResult(object obj, string result)
		{
			FormMain.m_mainform.m_statisticView.formWait.hideInfo();
			this.btnQuery.Enabled = true;
			if (result == null)
			{
				MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
			}
			else if (result.Length == 0)
			{
				WebServerThread.handleNoLoginException();
				MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_3"));
			}
			else
			{
				try
				{
					this.dtTable.Rows.Clear();
					string strTitle = "";
					string strsubtitle = "";
					if (this.statParam.iTimeType == 0)
					{
						strTitle = FormStartup.lc.GetStringRes("str_tip_tongji_28");
						strsubtitle = this.statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format"));
						this.dtTable.Columns.Clear();
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_25"));
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_26"));
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_tip_tongji_27"));
					}
					else if (this.statParam.iTimeType == 1)
					{
						strTitle = FormStartup.lc.GetStringRes("str_tip_tongji_29");
						strsubtitle = this.statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format_mon"));
						this.dtTable.Columns.Clear();
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_date"));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_27")));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_9")));
					}
					else
					{
						strTitle = FormStartup.lc.GetStringRes("str_tip_tongji_30");
						strsubtitle = this.statParam.dtStart.ToString(FormStartup.lc.GetStringRes("time_format")) + "--" + this.statParam.dtEnd.ToString(FormStartup.lc.GetStringRes("time_format"));
						this.dtTable.Columns.Clear();
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_num"));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_device_num_plate")));
						this.dtTable.Columns.Add(FormStartup.lc.GetStringRes("str_date"));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_27")));
						this.dtTable.Columns.Add(Pub.ColumnName(this.dtTable, "#" + FormStartup.lc.GetStringRes("str_tip_tongji_9")));
					}
					// Expects an object with a boolean "ret", a "data" array and, on failure, a
					// "msg" string. In day mode data holds objects with startTime, endTime and
					// time. In the other modes it holds one integer per day, counted from dtStart.
					JObject ret = JObject.Parse(result);
					bool bSucc = (bool)ret["ret"];
					if (bSucc)
					{
						JArray array = (JArray)ret["data"];
						int summary = 0;
						if (this.statParam.iTimeType == 0)
						{
							for (int i = 0; i < array.Count; i++)
							{
								STAT_OFFLINE_DAY_ITEM item = array[i].ToObject<STAT_OFFLINE_DAY_ITEM>();
								DataRow row = this.dtTable.NewRow();
								// Row numbers are 1-based and taken from the rows already added.
								row[0] = (this.dtTable.Rows.Count + 1);
								row[1] = this.statParam.car.CarNO;
								// Empty or null times are copied unchanged; any other value is
								// parsed and shifted with Pub.bjToLocal.
								if (item.startTime == "" || item.startTime == null)
								{
									row[2] = item.startTime;
								}
								else
								{
									row[2] = Pub.bjToLocal(DateTime.Parse(item.startTime)).ToString(Pub.strDateTimeFormat);
								}
								if (item.endTime == "" || item.endTime == null)
								{
									row[3] = item.endTime;
								}
								else
								{
									row[3] = Pub.bjToLocal(DateTime.Parse(item.endTime)).ToString(Pub.strDateTimeFormat);
								}
								row[4] = Pub.getDiffString(item.time);
								this.dtTable.Rows.Add(row);
								// summary adds up every item's time and feeds the total row, whose
								// label goes in column 3 and whose sum goes in column 4.
								summary += item.time;
							}
							DataRow row2 = this.dtTable.NewRow();
							row2[0] = "";
							row2[1] = "";
							row2[2] = "";
							row2[3] = FormStartup.lc.GetStringRes("str_total");
							row2[4] = Pub.getDiffString(summary);
							this.dtTable.Rows.Add(row2);
						}
						else
						{
							for (int i2 = 0; i2 < array.Count; i2++)
							{
								// Element i2 belongs to dtStart plus i2 days. With iWeekend set to
								// 1, only Saturdays and Sundays are kept, the date shows the
								// weekday name, and only kept days add to summary. If dtStart is a
								// Friday, i2 values 1 and 2 are kept.
								DateTime day = this.statParam.dtStart.AddDays((double)i2);
								if (this.statParam.iWeekend != 1 || day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
								{
									DataRow row3 = this.dtTable.NewRow();
									row3[0] = (this.dtTable.Rows.Count + 1);
									row3[1] = this.statParam.car.CarNO;
									if (this.statParam.iWeekend == 1)
									{
										row3[2] = day.ToString(FormStartup.lc.GetStringRes("time_format") + ",dddd");
									}
									else
									{
										row3[2] = day.ToString(FormStartup.lc.GetStringRes("time_format"));
									}
									row3[3] = Pub.getDiffString((int)array[i2]);
									// Column 4 carries fixed text; clicking it makes onItemClick
									// open history for that day.
									row3[4] = FormStartup.lc.GetStringRes("str_tip_tongji_10");
									this.dtTable.Rows.Add(row3);
									summary += (int)array[i2];
								}
							}
							DataRow row4 = this.dtTable.NewRow();
							row4[0] = "";
							row4[1] = "";
							row4[2] = FormStartup.lc.GetStringRes("str_total");
							row4[3] = Pub.getDiffString(summary);
							row4[4] = "";
							this.dtTable.Rows.Add(row4);
						}
					}
					else
					{
						// A false ret leaves the table with no rows, so the no-data message below
						// also appears. On success the total row means the count is never zero.
						string msg = (string)ret["msg"];
						MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_11") + ":" + msg);
					}
					this.webControl.showTable(strTitle, strsubtitle, this.dtTable, new MapBrowser.OnItemClick(this.onItemClick));
					if (this.dtTable.Rows.Count == 0)
					{
						MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
					}
				}
				catch (Exception ee)
				{
					// A parse or cast error is logged and the page is not redrawn on this path.
					FormMain.logger.AddErr(ee, null);
					MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_car_list_13"));
				}
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Prints what webControl shows, not dtTable.
			this.webControl.Print();
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			// Exports dtTable as it is now, total row included.
			ExcelTool.ExportExcel(this.dtTable, FormStartup.lc.GetStringRes("str_xls_off_sta_report"));
		}

		/// <summary>
		/// Shows the picker for the chosen mode and moves chkWeekend beside it. Month mode snaps
		/// dtMonth to the first of its month. Day mode hides the checkbox, and btnQuery_Click
		/// ignores it in that mode.
		/// </summary>
		private void cobTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			int type = this.cobTime.SelectedIndex;
			if (type == 0)
			{
				this.dtDay.Visible = true;
				this.dtMonth.Visible = false;
				this.dtDayStart.Visible = false;
				this.lblSplit.Visible = false;
				this.dtDayEnd.Visible = false;
				this.chkWeekend.Visible = false;
				this.chkWeekend.Left = this.dtDay.Right - this.chkWeekend.Width;
				return;
			}
			if (type == 1)
			{
				this.dtDay.Visible = false;
				this.dtMonth.Visible = true;
				this.dtMonth.Value = new DateTime(this.dtMonth.Value.Year, this.dtMonth.Value.Month, 1);
				this.dtDayStart.Visible = false;
				this.lblSplit.Visible = false;
				this.dtDayEnd.Visible = false;
				this.chkWeekend.Visible = true;
				this.chkWeekend.Left = this.dtMonth.Right + 20;
				return;
			}
			if (type == 2)
			{
				this.dtDay.Visible = false;
				this.dtMonth.Visible = false;
				this.dtDayStart.Visible = true;
				this.lblSplit.Visible = true;
				this.dtDayEnd.Visible = true;
				this.chkWeekend.Visible = true;
				this.chkWeekend.Left = this.dtDayEnd.Right + 20;
				return;
			}
		}

		/// <summary>
		/// Detaches the change handler while the list is rebuilt, so that reselecting the same team
		/// neither refetches cars nor resets the car combo. This also picks up teams added since
		/// the last fill.
		/// </summary>
		private void cobTeam_DropDown(object sender, EventArgs e)
		{
			this.cobTeam.SelectedIndexChanged -= this.cobTeam_SelectedIndexChanged;
			if (this.cobTeam.SelectedIndex != -1)
			{
				this.RefreshTeamCombo(this.teamList[this.cobTeam.SelectedIndex]);
			}
			this.cobTeam.SelectedIndexChanged += this.cobTeam_SelectedIndexChanged;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// cobTime's item order is the iTimeType order used everywhere: 0 uses dtDay, 1 uses
		/// dtMonth, and 2 uses dtDayStart and dtDayEnd.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.webControl = new MapBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkWeekend = new System.Windows.Forms.CheckBox();
            this.lblSplit = new System.Windows.Forms.Label();
            this.dtMonth = new System.Windows.Forms.DateTimePicker();
            this.dtDayEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDayStart = new System.Windows.Forms.DateTimePicker();
            this.dtDay = new System.Windows.Forms.DateTimePicker();
            this.cobTime = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cobCar = new System.Windows.Forms.ComboBox();
            this.cobTeam = new System.Windows.Forms.ComboBox();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.btnDayExport = new DevComponents.DotNetBar.ButtonX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 14);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.chkWeekend);
            this.panel1.Controls.Add(this.lblSplit);
            this.panel1.Controls.Add(this.dtMonth);
            this.panel1.Controls.Add(this.dtDayEnd);
            this.panel1.Controls.Add(this.dtDayStart);
            this.panel1.Controls.Add(this.dtDay);
            this.panel1.Controls.Add(this.cobTime);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cobCar);
            this.panel1.Controls.Add(this.cobTeam);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnDayExport);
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
            this.dtDayStart.Location = new System.Drawing.Point(177, 36);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new System.Drawing.Size(129, 21);
            this.dtDayStart.TabIndex = 21;
            this.dtDayStart.TabStop = false;
            this.dtDayStart.Visible = false;
            // 
            // dtDay
            // 
            this.dtDay.CustomFormat = "yyyy年MM月dd日";
            this.dtDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDay.Location = new System.Drawing.Point(177, 36);
            this.dtDay.Name = "dtDay";
            this.dtDay.Size = new System.Drawing.Size(129, 21);
            this.dtDay.TabIndex = 19;
            this.dtDay.TabStop = false;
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
            // btnDayExport
            // 
            this.btnDayExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDayExport.ForeColor = System.Drawing.Color.Black;
            this.btnDayExport.Location = new System.Drawing.Point(562, 8);
            this.btnDayExport.Name = "btnDayExport";
            this.btnDayExport.Size = new System.Drawing.Size(75, 23);
            this.btnDayExport.TabIndex = 10;
            this.btnDayExport.TabStop = false;
            this.btnDayExport.Text = "导出";
            this.btnDayExport.Click += new System.EventHandler(this.btnExport_Click);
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
            // StatOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "StatOffline";
            this.Size = new System.Drawing.Size(806, 536);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Shared by the web table, the click handler and the export. Its columns follow the time
		/// type of the last result.
		/// </summary>
		private DataTable dtTable;

		private IContainer components;

		private ImageList imageList1;

		private Panel panel1;

		private Panel panel2;

		private MapBrowser webControl;

		private ComboBox cobCar;

		private ComboBox cobTeam;

		private DevComponents.DotNetBar.ButtonX btnPrint;

		private DevComponents.DotNetBar.ButtonX btnDayExport;

		private DevComponents.DotNetBar.ButtonX btnQuery;

		private Label label2;

		private Label label1;

		/// <summary>
		/// Kept index-for-index with cobTeam's items.
		/// </summary>
		private List<Team> teamList = new List<Team>();

		/// <summary>
		/// Kept index-for-index with cobCar's items.
		/// </summary>
		private List<Car> carList = new List<Car>();

		/// <summary>
		/// Holds the parameters of the last query sent; onQueryResult and onItemClick both read it.
		/// </summary>
		private STAT_PARAM statParam = new STAT_PARAM();

		private CheckBox chkWeekend;

		private Label lblSplit;

		private DateTimePicker dtMonth;

		private DateTimePicker dtDayEnd;

		private DateTimePicker dtDayStart;

		private DateTimePicker dtDay;

		private ComboBox cobTime;

		private Label label6;
	}
}
