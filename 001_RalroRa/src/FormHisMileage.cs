/*
 * Works out a car's mileage over a chosen time range by asking the web server for position history
 * one calendar day at a time. It sums Pub.CalculateMileage over each day's points, stores the
 * total on the car and reports it to the main form together with the number of points.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace RalroRa
{
    public partial class FormHisMileage : FormUntitle
    {
        #region 成员

        FormMain frmMain;
        Car m_Car;

        #endregion 成员

        #region 初始化

        public FormHisMileage(FormMain fMain, Car car)
        {
            InitializeComponent();
            SetFormStyle(false, false, false, true, false, "查询历史里程", true);
            this.frmMain = fMain;
            this.m_Car = car;
            this.textBoxTeam.Text = car.Team.TeamName;
            this.textBoxCar.Text = car.CarNO + "[" + car.Driver + "]";
            // The default range runs from midnight yesterday until now.
            DateTime ti = DateTime.Now.AddDays(-1);
            ti = new DateTime(ti.Year, ti.Month, ti.Day, 0, 0, 0);
            this.dateTimePickerHisTime1.Value = ti;
            this.dateTimePickerHisTime2.Value = DateTime.Now;
        }

        #endregion 初始化

        #region 事件

        private void FormTeam_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FormTeam_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void buttonX4_Click(object sender, EventArgs e)
        {
        }

        private void buttonHisPosList_Click(object sender, EventArgs e)
        {
            FormMain.frmHisPos.Show();
            FormMain.frmHisPos.Activate();
        }

        private void buttonHis_Click(object sender, EventArgs e)
        {
            try
            {
                Car car = this.m_Car;
                DateTime d1 = dateTimePickerHisTime1.Value;
                DateTime d2 = dateTimePickerHisTime2.Value;
                if (d1.CompareTo(d2) > 0)
                {
                    MyMessageBox.Show("时间范围错误");
                    return;
                }

                // t_bt and t_et span the whole calendar day of d1, from 00:00:00 to 23:59:59, and
                // move forward one day on each pass.
                DateTime t_bt = d1;
                t_bt = t_bt.AddHours(0 - t_bt.Hour);
                t_bt = t_bt.AddMinutes(0 - t_bt.Minute);
                t_bt = t_bt.AddSeconds(0 - t_bt.Second);
                DateTime t_et = d1;
                t_et = t_et.AddHours(0 - t_et.Hour + 23);
                t_et = t_et.AddMinutes(0 - t_et.Minute + 59);
                t_et = t_et.AddSeconds(0 - t_et.Second + 59);
                DateTime bt;
                DateTime et;
                double mil = 0;
                int rc = 0;
                do
                {
                    // Each window is that day cut to the requested range. For example, with d1 =
                    // day 1 08:30 and d2 = day 3 10:00, the windows are day 1 08:30–23:59:59, all
                    // of day 2, and day 3 00:00–10:00. The loop then stops because t_bt becomes
                    // day 4 00:00, which is later than d2.
                    if (d1.CompareTo(t_bt) > 0)
                        bt = d1;
                    else
                        bt = t_bt;

                    if (d2.CompareTo(t_et) < 0)
                        et = d2;
                    else
                        et = t_et;

                    List<Position> nodes = WebServerThread.WebServer_GetHis(car, bt, et, this.frmMain.mapControl.getMapType());
                    mil += Pub.CalculateMileage(nodes);
                    rc += nodes.Count;
                    t_bt = t_bt.AddDays(1);
                    t_et = t_et.AddDays(1);

                    // Pauses between per-day requests. This runs on the UI thread, so the form
                    // does not respond until every day has been queried.
                    Thread.Sleep(250);
                }
                while (t_bt.CompareTo(d2) <= 0);
                // The fractional part of the summed mileage is dropped. Any exception in this
                // handler is swallowed and leaves the form open without updating the car.
                car.TotalMileage = (int)mil;
                this.frmMain.UpdateMileage(car, rc);
                this.Close();
            }
            catch
            {
            }
        }

        #endregion 事件
    }
}
