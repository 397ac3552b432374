/*
 * Geometry tests on longitude/latitude points, with distances in kilometres from Pub.Distance. It
 * covers polyline length, point-in-polygon by ray casting, and point-near-polyline by projecting
 * the point onto each segment in a locally flattened plane.
 */
using System;
using System.Collections.Generic;

namespace RalroRa
{
    /// <summary>
    /// 经纬度几何判断（MyObjects 的预警对象、GeoDBConvertor 的国内范围）。距离为公里，用 Pub.Distance。
    /// </summary>
    public class GeoUtils
    {
        /// <summary>
        /// 折线总长（公里）：相邻两点距离之和
        /// </summary>
        public static double CalculateDistance(List<DPoint> points)
        {
            double dis = 0;
            // Fewer than two points give 0.
            for (int i = 1; i < points.Count; i++)
            {
                dis += Pub.Distance(points[i - 1].lng, points[i - 1].lat, points[i].lng, points[i].lat);
            }
            return dis;
        }

        /// <summary>
        /// 点是否在多边形内（射线法，多边形首尾可不重复）
        /// </summary>
        public static bool isPointInPolygon(DPoint p, List<DPoint> polygon)
        {
            bool inside = false;
            // j trails i by one and starts at the last vertex, so the closing edge from the last
            // point to the first is tested too.
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                DPoint a = polygon[i];
                DPoint b = polygon[j];
                // Only edges that straddle the point's latitude count, which also keeps b.lat -
                // a.lat non-zero in the division. Each crossing east of the point flips the
                // result, so an odd count means inside.
                if ((a.lat > p.lat) != (b.lat > p.lat)
                    && p.lng < (b.lng - a.lng) * (p.lat - a.lat) / (b.lat - a.lat) + a.lng)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// 点到折线任一线段的距离不超过 range（公里）即在线上
        /// </summary>
        public static bool isPointOnPolyline(DPoint p, List<DPoint> line, double range)
        {
            // A line with fewer than two points returns false.
            for (int i = 1; i < line.Count; i++)
            {
                DPoint a = line[i - 1];
                DPoint b = line[i];
                // 在点附近按平面计算垂足（经度按纬度缩放），垂足落在线段外时取端点
                double k = Math.Cos(p.lat * Math.PI / 180);
                double dx = (b.lng - a.lng) * k;
                double dy = b.lat - a.lat;
                double t = 0;
                // A segment with identical ends keeps t = 0 and is measured to that endpoint.
                if (dx != 0 || dy != 0)
                {
                    t = ((p.lng - a.lng) * k * dx + (p.lat - a.lat) * dy) / (dx * dx + dy * dy);
                    t = Math.Max(0, Math.Min(1, t));
                }
                if (Pub.Distance(p.lng, p.lat, a.lng + t * (b.lng - a.lng), a.lat + t * (b.lat - a.lat)) <= range)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
