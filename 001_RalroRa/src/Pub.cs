/*
 * Static helpers used across the client that hold no state except the two format strings. Times
 * from the server are Beijing wall-clock values, which bjToLocal and localToBj shift by the
 * difference to the local UTC offset. The mileage and stop-time routines scan track lists in
 * order, and the list and DataTable helpers fill, check and export the query pages' ListViews.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 公共函数：时间格式与北京时间转换、十六进制、里程与停车计算、列表导出。
    /// </summary>
    public class Pub
    {
        public static string strDateTimeFormat = VER_CTRL.DATETIME_FORMAT;
        public static string TimeStr = "HH:mm:ss";

        /// <summary>
        /// 当前本地时间的文本。
        /// </summary>
        public static string DateTimeStr
        {
            get { return DateTime.Now.ToString(strDateTimeFormat); }
        }

        // 服务器时间为北京时间(UTC+8)
        private static readonly TimeSpan BJ_OFFSET = new TimeSpan(8, 0, 0);

        public static DateTime bjToLocal(DateTime dt)
        {
            // Subtracting 8 hours gives UTC, and adding the local offset at dt gives local time,
            // so on a UTC+9 machine 12:00 Beijing becomes 13:00.
            return dt - BJ_OFFSET + TimeZone.CurrentTimeZone.GetUtcOffset(dt);
        }

        public static DateTime localToBj(DateTime dt)
        {
            return dt - TimeZone.CurrentTimeZone.GetUtcOffset(dt) + BJ_OFFSET;
        }

        /// <summary>
        /// 秒数（自1970-01-01 00:00起）与时间互转，时间不做时区转换。
        /// </summary>
        public static DateTime Int2DateTime(int sec)
        {
            return new DateTime(1970, 1, 1).AddSeconds(sec);
        }

        public static int DateTime2Int(DateTime dt)
        {
            return (int)(dt - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static string Bytes2HexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static byte[] HexString2Bytes(string hex)
        {
            // Length/2 bytes are read, so an odd trailing character is ignored, and a non-hex pair
            // makes Convert.ToByte throw FormatException.
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return data;
        }

        /// <summary>
        /// 本地缓存中的密码以十六进制保存，decode 还原。
        /// </summary>
        public static string encode(string s)
        {
            // Null is treated as empty and gives an empty string; decode reverses this through
            // UTF-8.
            return Bytes2HexString(Encoding.UTF8.GetBytes(s ?? ""));
        }

        public static string decode(string s)
        {
            return Encoding.UTF8.GetString(HexString2Bytes(s ?? ""));
        }

        /// <summary>
        /// 终端编号：6到20位字母或数字。
        /// </summary>
        public static bool checkMachineNo(string no)
        {
            if (no == null || no.Length < 6 || no.Length > 20)
            {
                return false;
            }
            foreach (char c in no)
            {
                if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')))
                {
                    return false;
                }
            }
            return true;
        }

        public static void KeyPress_NumInput(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
            // Digits and backspace (8) pass through; every other character is marked handled and
            // dropped.
            if (e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 两点间距离（公里）
        /// </summary>
        public static double Distance(double lo1, double la1, double lo2, double la2)
        {
            double r1 = la1 * Math.PI / 180, r2 = la2 * Math.PI / 180;
            // This is the haversine formula, where (lo2 - lo1) * PI / 360 is half the longitude
            // difference in radians.
            double a = Math.Pow(Math.Sin((r2 - r1) / 2), 2)
                + Math.Cos(r1) * Math.Cos(r2) * Math.Pow(Math.Sin((lo2 - lo1) * Math.PI / 360), 2);
            // Min(1, ...) keeps rounding from pushing the Asin argument above 1 and giving NaN.
            // One degree of latitude along a meridian comes out at about 111.2 km.
            return 6371.004 * 2 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        /// <summary>
        /// 轨迹总里程（公里），只计有效定位点。
        /// </summary>
        public static double CalculateMileage(List<Position> list)
        {
            double mileage = 0;
            Position last = null;
            foreach (Position p in list)
            {
                // A point with Pointed == 0 is skipped entirely, so the distance runs from the
                // previous valid point straight to the next one.
                if (p.Pointed == 0)
                {
                    continue;
                }
                if (last != null)
                {
                    mileage += Distance(last.Lo, last.La, p.Lo, p.La);
                }
                last = p;
            }
            return mileage;
        }

        /// <summary>
        /// 停车时间：连续速度为0的点中，第一个点记下停留的秒数（到其后第一个行驶点；轨迹在停车中结束时到最后一点），其余为0。
        /// </summary>
        public static void CalculateStopTime(List<Position> list)
        {
            int i = 0;
            while (i < list.Count)
            {
                list[i].StopTime = 0;
                if (list[i].Speed != 0)
                {
                    i++;
                    continue;
                }
                int j = i;
                while (j + 1 < list.Count && list[j + 1].Speed == 0)
                {
                    j++;
                    list[j].StopTime = 0;
                }
                // The run ends at the next moving point if there is one, else at its own last
                // point. Speeds 0, 0, 5 at 10:00:00, 10:00:30 and 10:01:00 give the first point 60
                // s, and a lone stopped final point gets 0.
                int end = j + 1 < list.Count ? j + 1 : j;
                // GpsTime is parsed with DateTime.Parse in the current culture, so text it cannot
                // parse throws FormatException.
                list[i].StopTime = (int)(DateTime.Parse(list[end].GpsTime) - DateTime.Parse(list[i].GpsTime)).TotalSeconds;
                // Jumping past the run means no stopped point inside it starts a new run.
                i = j + 1;
            }
        }

        /// <summary>
        /// GPS等级,GSM等级,电源等级,电源电压
        /// </summary>
        public static void parseGGP(string strGGP, ref int gps, ref int gsm, ref int power, ref double voltage)
        {
            string[] items = strGGP.Split(',');
            // A field that is present but unparsable sets its output to 0, since TryParse writes 0
            // on failure. A missing field keeps the caller's value, so "3,25" sets gps to 3 and
            // gsm to 25 and leaves power and voltage as passed.
            if (items.Length > 0) int.TryParse(items[0], out gps);
            if (items.Length > 1) int.TryParse(items[1], out gsm);
            if (items.Length > 2) int.TryParse(items[2], out power);
            if (items.Length > 3) double.TryParse(items[3], out voltage);
        }

        /// <summary>
        /// 时长文本，如 1.02:03:04（天.时:分:秒）
        /// </summary>
        public static string getDiffString(int sec)
        {
            // TimeSpan's default format drops the day part when it is zero: 3600 gives "01:00:00",
            // 93784 gives "1.02:03:04", and negative values get a leading minus.
            return TimeSpan.FromSeconds(sec).ToString();
        }

        public static string getDiffString(DateTime from, DateTime to)
        {
            return getDiffString((int)(to - from).TotalSeconds);
        }

        /// <summary>
        /// 每 n 个字符插入换行
        /// </summary>
        public static string InsertNR(string s, int n)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                // n must be positive, or i % n divides by zero. "abcdef" with n = 4 gives
                // "abcd\r\nef", with no trailing break.
                if (i > 0 && i % n == 0)
                {
                    sb.Append("\r\n");
                }
                sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 服务剩余天数；无服务到期时间时为 int.MaxValue。
        /// </summary>
        public static int getServiceDays(Car car)
        {
            if (string.IsNullOrEmpty(car.OverServiceTime))
            {
                return int.MaxValue;
            }
            // Ceiling counts any part of a day as a whole day: 1.2 days left gives 2, and an end
            // date 0.5 days past gives 0.
            return (int)Math.Ceiling((DateTime.Parse(car.OverServiceTime) - DateTime.Now).TotalDays);
        }

        /// <summary>
        /// 车辆节点上的服务提示：过期或30天内到期时显示。
        /// </summary>
        public static string getServiceText(Car car)
        {
            int days = getServiceDays(car);
            // A value of 0 or less shows the expired tag and 1 to 30 shows the remaining-days tag.
            // With no end date (int.MaxValue) or more than 30 days left, nothing is shown.
            if (days <= 0)
            {
                return "[" + FormStartup.lc.GetStringRes("str_service_over") + "]";
            }
            if (days <= 30)
            {
                return "[" + FormStartup.lc.GetStringRes("str_service_remain") + days + FormStartup.lc.GetStringRes("str_day") + "]";
            }
            return "";
        }

        /// <summary>
        /// 用一个空白小图标把列表行高设为20
        /// </summary>
        public static void InitListViewHeight(ListView lv)
        {
            ImageList il = new ImageList();
            il.ImageSize = new Size(1, 20);
            // A ListView's row height follows its small image height, so the 1-pixel-wide blank
            // images raise rows to 20 pixels without visible icons.
            lv.SmallImageList = il;
        }

        /// <summary>
        /// 查询页的时间段检查：开始晚于结束时提示，焦点移到结束时间，返回 false
        /// </summary>
        public static bool CheckDateRange(DateTimePicker dtpStart, DateTimePicker dtpEnd)
        {
            if (dtpStart.Value.CompareTo(dtpEnd.Value) > 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_his_are_sea_1"));
                dtpEnd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询页的结果列表：清空后每项一行，第一列是宽度为 0 的空列，第二列是序号，其后是 columns 给出的各列，Tag 为该项；
        /// 填写出错时记日志，已填的行保留。然后提示：list 为 null（查询失败）时提示失败，
        /// tipEmpty 为 true 且没有记录时提示无结果。
        /// </summary>
        public static void FillQueryResult<T>(ListView lv, IList<T> list, Func<T, string[]> columns, bool tipEmpty)
        {
            lv.BeginUpdate();
            lv.Items.Clear();
            try
            {
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The item's own text is column one, left empty to match the zero-width
                        // first column.
                        ListViewItem lvi = new ListViewItem();
                        lvi.SubItems.Add((i + 1).ToString());
                        foreach (string text in columns(list[i]))
                        {
                            lvi.SubItems.Add(text);
                        }
                        lvi.Tag = list[i];
                        lv.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before the exception stay, and EndUpdate below still runs because the
                // exception is caught here.
                FormMain.logger.AddErr(ex);
            }
            lv.EndUpdate();

            // A null list has still cleared the view above before the failure message appears.
            if (list == null)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_2"));
            }
            else if (tipEmpty && list.Count == 0)
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_tongji_4"));
            }
        }

        /// <summary>
        /// 选择终端编号文件（*.txt，可多选）并读出各行；选了多个时用最后一个能读的，
        /// 取消或都读不了时返回 null
        /// </summary>
        public static string[] ReadMachineListFile(IWin32Window owner)
        {
            string[] lines1 = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.DefaultExt = "txt";
            openFileDialog1.Filter = "machine list (*.txt)|*.txt";
            if (openFileDialog1.ShowDialog(owner) == DialogResult.OK)
            {
                foreach (string file in openFileDialog1.FileNames)
                {
                    try
                    {
                        // Each readable file replaces the previous result and unreadable ones are
                        // skipped, so only the last readable file's lines come back, untrimmed and
                        // unchecked.
                        lines1 = File.ReadAllLines(file);
                    }
                    catch
                    {
                    }
                }
            }
            return lines1;
        }

        /// <summary>
        /// 统计表的列名：DataTable 的列名须唯一，改名时也不能为空；语言文字缺失时几列会同为 "#" 或为空，
        /// 这时名字后加上列的序号（文字本身不变）。index 为该列的序号，省略时为新加的列。
        /// </summary>
        public static string ColumnName(DataTable dt, string name, int index = -1)
        {
            if (index < 0)
            {
                index = dt.Columns.Count;
            }
            int at = dt.Columns.IndexOf(name);
            // With one column already named "#", adding "#" (index 1) gives "#1". Renaming column
            // 0 to "#" keeps "#", because the match is the column itself. An empty name at index 2
            // gives "2".
            return name.Length == 0 || (at >= 0 && at != index) ? name + index : name;
        }

        /// <summary>
        /// 把列表（含虚拟列表）的列与行导出到Excel
        /// </summary>
        public static void ExportListViewEx(ListView lv, string name)
        {
            DataTable dt = new DataTable();
            foreach (ColumnHeader ch in lv.Columns)
            {
                // A header whose text is already taken gets the current column count appended, so
                // a second "Time" added as column 3 becomes "Time3".
                dt.Columns.Add(dt.Columns.Contains(ch.Text) ? ch.Text + dt.Columns.Count : ch.Text);
            }
            // In virtual mode lv.Items[i] gets each row through the list's virtual item retrieval,
            // so all VirtualListSize rows are exported.
            int count = lv.VirtualMode ? lv.VirtualListSize : lv.Items.Count;
            for (int i = 0; i < count; i++)
            {
                ListViewItem item = lv.Items[i];
                DataRow row = dt.NewRow();
                // Cells are filled only where both a column and a subitem exist; the rest stay
                // empty.
                for (int j = 0; j < dt.Columns.Count && j < item.SubItems.Count; j++)
                {
                    row[j] = item.SubItems[j].Text;
                }
                dt.Rows.Add(row);
            }
            ExcelTool.ExportExcel(dt, name);
        }
    }
}
