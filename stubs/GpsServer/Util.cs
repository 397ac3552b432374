// Part of the plain stand-in for the platform server (stubs/GpsServer): time, number and geometry helpers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GpsServer
{
    public static class Util
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        /// <summary>
        /// Every time the server keeps or sends is Beijing wall time (UTC+8).
        /// </summary>
        public static DateTime BjNow()
        {
            return DateTime.SpecifyKind(DateTime.UtcNow.AddHours(8), DateTimeKind.Unspecified);
        }

        public static string Fmt(DateTime t)
        {
            return t.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        public static bool TryTime(string s, out DateTime t)
        {
            t = DateTime.MinValue;
            if (string.IsNullOrEmpty(s))
                return false;
            return DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out t)
                || DateTime.TryParse(s.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out t);
        }

        /// <summary>
        /// A parseable time in the server's text format, or "" when the text is empty or unparseable.
        /// </summary>
        public static string NormTime(string s)
        {
            DateTime t;
            return TryTime(s, out t) ? Fmt(t) : "";
        }

        /// <summary>
        /// Seed times: "+10d" / "-2d 21:30:00" are day offsets from today (Beijing), anything else is
        /// taken as it stands.
        /// </summary>
        public static string SeedTime(string s, DateTime bjNow)
        {
            if (string.IsNullOrEmpty(s) || (s[0] != '+' && s[0] != '-'))
                return NormTime(s);
            string[] parts = s.Split(' ');
            int days = int.Parse(parts[0].TrimEnd('d'), CultureInfo.InvariantCulture);
            DateTime t = bjNow.Date.AddDays(days);
            if (parts.Length > 1)
                t = t.Add(TimeSpan.Parse(parts[1], CultureInfo.InvariantCulture));
            return Fmt(t);
        }

        /// <summary>
        /// Seconds since 1970-01-01 00:00 of the same wall clock (the TCP car record's service time).
        /// </summary>
        public static int ToInt(DateTime t)
        {
            return (int)(t - Epoch).TotalSeconds;
        }

        public static DateTime FromInt(long secs)
        {
            return Epoch.AddSeconds(secs);
        }

        public static int Int(string s, int def)
        {
            int v;
            return int.TryParse((s ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        public static double Dbl(string s, double def)
        {
            double v;
            return double.TryParse((s ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        public static string Num(double d)
        {
            return d.ToString("0.######", CultureInfo.InvariantCulture);
        }

        public static List<int> Ids(string s)
        {
            List<int> ids = new List<int>();
            foreach (string p in (s ?? "").Split(new char[] { ',', '|', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int v;
                if (int.TryParse(p.Trim(), out v))
                    ids.Add(v);
            }
            return ids;
        }

        /// <summary>
        /// Great-circle distance in metres.
        /// </summary>
        public static double Distance(double lo1, double la1, double lo2, double la2)
        {
            double r = 6371000.0;
            double p1 = la1 * Math.PI / 180, p2 = la2 * Math.PI / 180;
            double dp = (la2 - la1) * Math.PI / 180, dl = (lo2 - lo1) * Math.PI / 180;
            double a = Math.Sin(dp / 2) * Math.Sin(dp / 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
            return 2 * r * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// "lng,lat;lng,lat;..." into points; bad or empty parts are skipped.
        /// </summary>
        public static List<double[]> Points(string s)
        {
            List<double[]> pts = new List<double[]>();
            foreach (string p in (s ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = p.Split(',');
                if (xy.Length < 2)
                    continue;
                double x, y;
                if (double.TryParse(xy[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && double.TryParse(xy[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    pts.Add(new double[] { x, y });
            }
            return pts;
        }

        /// <summary>
        /// Ray-casting point-in-polygon test.
        /// </summary>
        public static bool InPolygon(List<double[]> poly, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            {
                double xi = poly[i][0], yi = poly[i][1], xj = poly[j][0], yj = poly[j][1];
                if (((yi > y) != (yj > y)) && (x < (xj - xi) * (y - yi) / (yj - yi) + xi))
                    inside = !inside;
            }
            return inside;
        }

        public static bool Contains(string text, string key)
        {
            return (text ?? "").IndexOf(key ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
