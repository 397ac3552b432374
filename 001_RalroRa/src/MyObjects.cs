/*
 * Defines alarm rules that each judge one value or position: a speed limit, a stop-time limit,
 * arrival at a point, leaving a route, and leaving a region. Every rule gets a name and an alarm
 * title from the shared base. Each rule has a CheckPoint that returns true when its alarm
 * condition holds. The point-based rules also format their coordinates as "lng,lat" pairs joined
 * by semicolons.
 */
using System;
using System.Collections.Generic;

namespace RalroRa
{
	/// <summary>
	/// 预警关键点判别基类对象
	/// </summary>
	public abstract class CKeyObject
	{
		/// <summary>
		/// Display name used in alarm titles; CKeyLine.Update can change it.
		/// </summary>
		public string m_name = "";
		abstract public string AlarmTitle();
		public CKeyObject(string n)
		{
			m_name = n;
		}
	}
    /// <summary>
    /// 超速判别
    /// </summary>
    public class CKeySpeed : CKeyObject
    {
        /// <summary>
        /// A negative limit disables the check. With speed 80, CheckPoint is true for 81 and false
        /// for 80; with speed -1 it is false for any value.
        /// </summary>
        public int speed = -1;
        public CKeySpeed(int s)
            : base("限制速度")
        {
            speed = s;
        }
        public override string AlarmTitle()
        {
            return "超速";
        }
        public bool CheckPoint(int s)
        {
            if ((speed >= 0) && (s > speed))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 停车延时
    /// </summary>
    public class CKeyStopDelay : CKeyObject
    {
        public int nStopDelay = -1;
        public CKeyStopDelay(int nsd)
            : base("停车超长")
        {
            nStopDelay = nsd;
        }
        public override string AlarmTitle()
        {
            return "停车超长";
        }
        /// <summary>
        /// The test is strictly greater, as in CKeySpeed: with a delay of 10, nsd 10 is not an
        /// alarm.
        /// </summary>
        public bool CheckPoint(int nsd)
        {
            if ((nStopDelay >= 0) && (nsd > nStopDelay))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 目的地判别对象
    /// </summary>
    public class CKeyPoint : CKeyObject
	{
		public DPoint point;
		public List<Team> m_Teams;
		public CKeyPoint(string n, DPoint p, List<Team> tl)
			: base(n)
		{
			point = p;
			m_Teams = tl;
		}
		/// <summary>
		/// Copies the coordinates into a new DPoint but shares the team list with the source.
		/// </summary>
		public CKeyPoint(CKeyPoint kp)
			: base(kp.m_name)
		{
			point = new DPoint(kp.point.lng, kp.point.lat);
			m_Teams = kp.m_Teams;
		}
		public override string AlarmTitle()
		{
			return "到达:" + m_name;
		}
		/// <summary>
		/// Counts as arrived when the distance from Pub.Distance is strictly below 0.1 km.
		/// </summary>
		public bool CheckPoint(DPoint p)
		{
			double dis = Pub.Distance(point.lng, point.lat, p.lng, p.lat);
			if (dis < 0.1)
			{
				return true;
			}
			return false;
		}
		public string toJsString()
		{
			string ss = "";
			// Uses six decimals, e.g. "116.397128,39.916527", with the current culture's decimal
			// separator. There is only one pair, so the trim just drops its trailing ';'.
			ss += point.lng.ToString("f6") + "," + point.lat.ToString("f6") + ";";
			return ss.TrimEnd(';');
		}
	}
	/// <summary>
	/// 偏离路线判别
	/// </summary>
	public class CKeyLine : CKeyObject
	{
		public List<DPoint> points;
		public List<Car> m_Cars;
		public string m_nStart = "";
		public string m_nEnd = "";
		/// <summary>
		/// Allowed deviation. CheckPoint divides it by 1000, so the default 300 passes 0.3 to
		/// isPointOnPolyline.
		/// </summary>
		public int m_range = 300;
		public CKeyLine(string n, string ns, string ne, int range, List<DPoint> ps, List<Car> cl)
			: base(n)
		{
			m_nStart = ns;
			m_nEnd = ne;
			m_range = range;
			points = ps;
			m_Cars = cl;
		}
		/// <summary>
		/// Points are deep-copied. The car list is a new list holding the same Car objects, and a
		/// null source list becomes an empty one.
		/// </summary>
		public CKeyLine(CKeyLine kl)
			: base(kl.m_name)
		{
			m_nStart = kl.m_nStart;
			m_nEnd = kl.m_nEnd;
			m_range = kl.m_range;
			points = new List<DPoint>();
			foreach (DPoint p in kl.points)
			{
				points.Add(new DPoint(p.lng, p.lat));
			}
			m_Cars = new List<Car>();
			if (kl.m_Cars != null)
			{
				foreach (Car c in kl.m_Cars)
				{
					m_Cars.Add(c);
				}
			}
		}
		/// <summary>
		/// Leaves m_Cars unchanged and stores a reference to ps, not a copy of it.
		/// </summary>
		public void Update(string n, string ns, string ne, int range, List<DPoint> ps)
		{
			m_name = n;
			m_nStart = ns;
			m_nEnd = ne;
			m_range = range;
			points = ps;
		}
		public double getMillage()
		{
			double ret = 0;
			// A route needs at least two points to have a length, so a null or shorter list
			// returns 0.
			if (points == null || points.Count < 2)
			{
				return ret;
			}
			ret = GeoUtils.CalculateDistance(points);

			return ret;
		}
		public override string AlarmTitle()
		{
			return "偏移路径:" + m_name;
		}
		public bool CheckPoint(DPoint p)
		{
			bool online = GeoUtils.isPointOnPolyline(new DPoint(p.lng, p.lat), points, m_range / 1000.0);
			// Returns true when the point is off the route by more than the tolerance, which is
			// the alarm case.
			return !online;
		}
		public static string toJsString(List<DPoint> points)
		{
			string str = "";
			foreach (DPoint p in points)
			{
				str += p.lng.ToString("f6") + "," + p.lat.ToString("f6") + ";";
			}
			// An empty list yields "".
			return str.TrimEnd(';');
		}
		public static List<DPoint> parseJsString(string s)
		{
			List<DPoint> points = new List<DPoint>();
			return points;
		}

	}
	/// <summary>
	/// 超出关键区域判别
	/// </summary>
	public class CKeyRegion : CKeyObject
	{
		public List<DPoint> points;
		public CKeyRegion(string n, List<DPoint> ps)
			: base(n)
		{
			points = ps;
		}
		public override string AlarmTitle()
		{
			return "关键区域越界";
		}
		public bool CheckPoint(DPoint p)
		{
			// Returns true when the point lies outside the polygon.
			return !GeoUtils.isPointInPolygon(new DPoint(p.lng, p.lat), points);
		}
		public string toJsString()
		{
			string ss = "";
			foreach (DPoint p in points)
			{
				ss += p.lng.ToString("f6") + "," + p.lat.ToString("f6") + ";";
			}
			return ss.TrimEnd(';');
		}

	}
}
