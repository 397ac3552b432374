/*
 * Converts latitude/longitude pairs in place between three frames: raw GPS, an offset frame
 * produced by wgs2gcj, and a second frame layered on top by gcj2bd. Every public method takes lat
 * and lon by ref and overwrites both. gcj2wgs has no closed form, so it inverts wgs2gcj by
 * bisection, calling it once per step. bd2gcj undoes gcj2bd by applying the shift and the
 * perturbation terms in the opposite order. The only shared data are the constants.
 */
using System;

namespace RalroRa
{
   class GeoConvertor
    {
        /// <summary>
        /// a and ee are used as an ellipsoid radius and squared eccentricity to build the two
        /// curvature radii in wgs2gcj.
        /// </summary>
        const double a = 6378245.0;
        const double ee = 0.00669342162296594323;
        const double M_PI = 3.14159265358979323846;

        /// <summary>
        /// Returns the latitude offset as a distance. wgs2gcj turns it into degrees by dividing by
        /// a curvature radius. x and y are already centred on the point (105, 35).
        /// </summary>
        private double offset_lat(double x, double y)
        {
            return -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x)) + (20.0 * Math.Sin(6.0 * x * M_PI) + 20.0 * Math.Sin(2.0 * x * M_PI)) * 2.0 / 3.0 + (20.0 * Math.Sin(y * M_PI) + 40.0 * Math.Sin(y / 3.0 * M_PI)) * 2.0 / 3.0 + (160.0 * Math.Sin(y / 12.0 * M_PI) + 320 * Math.Sin(y * M_PI / 30.0)) * 2.0 / 3.0;
        }

        private double offset_lon(double x, double y)
        {
            return 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x)) + (20.0 * Math.Sin(6.0 * x * M_PI) + 20.0 * Math.Sin(2.0 * x * M_PI)) * 2.0 / 3.0 + (20.0 * Math.Sin(x * M_PI) + 40.0 * Math.Sin(x / 3.0 * M_PI)) * 2.0 / 3.0 + (150.0 * Math.Sin(x / 12.0 * M_PI) + 300.0 * Math.Sin(x / 30.0 * M_PI)) * 2.0 / 3.0;
        }

        public void wgs2gcj(ref double lat, ref double lon)
        {
            // Both offsets take the same centred pair, with x as longitude and y as latitude, so
            // the polynomials are evaluated around lon 105, lat 35.
            double dLat = offset_lat(lon - 105.0, lat - 35.0);
            double dLon = offset_lon(lon - 105.0, lat - 35.0);
            double radLat = lat / 180.0 * M_PI;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // Divides by a(1-ee)/(1-ee·sin²lat)^1.5·π/180, the meridian radius per degree, to turn
            // the distance into degrees of latitude.
            dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * M_PI);
            // Uses the parallel radius a/sqrt(1-ee·sin²lat)·cos(lat) instead, so the same distance
            // gives more longitude degrees the nearer the point is to a pole.
            dLon = (dLon * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * M_PI);
            lat = lat + dLat;
            lon = lon + dLon;
        }

        /// <summary>
        /// Bisects each axis inside a ±0.01 degree box around the input. The box never widens, so
        /// the answer must lie inside it.
        /// </summary>
        public void gcj2wgs(ref double lat, ref double lon)
        {
            double old_lat = lat;
            double old_lon = lon;
            double delta_lat = 0.01;
            double delta_lon = 0.01;
            double dLat = delta_lat;
            double dLon = delta_lon;

            double mLat = old_lat - dLat;
            double mLon = old_lon - dLon;
            double pLat = old_lat + dLat;
            double pLon = old_lon + dLon;

            int i = 0;
            do
            {
                   double wgsLat,wgsLon;
                   // lat and lon also receive the midpoint, so on exit they hold the last
                   // candidate tried.
                   lat = wgsLat=(mLat + pLat) / 2;
                  lon = wgsLon= (mLon + pLon) / 2;
                wgs2gcj(ref wgsLat,ref wgsLon);
                dLat = wgsLat - old_lat;
                dLon = wgsLon - old_lon;
                // The stop test is 1e-7 degrees on both axes. Otherwise the loop runs 10001
                // passes, with i going from 0 to 10000.
                if (Math.Abs(dLat) < 0.0000001 && Math.Abs(dLon) < 0.0000001)
                    break;
                // A forward result above the target means the candidate overshot, so the upper
                // bound moves down. Each axis is narrowed independently.
                if (dLat > 0.0)
                    pLat = lat;
                else
                    mLat = lat;
                if (dLon > 0)
                    pLon = lon;
                else
                    mLon = lon;
            }
            while (++i <= 10000);
        }

        /// <summary>
        /// Works in polar form. The radius is nudged by sin(lat·x_pi), the angle by cos(lon·x_pi),
        /// and the result is shifted by 0.0065 lon and 0.006 lat.
        /// </summary>
        public void gcj2bd(ref double lat, ref double lon)
        {

            double x_pi = (52.35987755982988);// 3.14159265358979324 * 3000.0 / 180.0;
            double x = lon, y = lat;
            double z = Math.Sqrt(x * x + y * y) + 0.00002 * Math.Sin(y * x_pi);
            double theta = Math.Atan2(y, x) + 0.000003 * Math.Cos(x * x_pi);
            lon = z * Math.Cos(theta) +0.0065;
            lat = z * Math.Sin(theta) +0.006;
        }

        public void bd2gcj(ref double lat,ref double lon)
        {
            double x_pi = (52.35987755982988);// 3.14159265358979324 * 3000.0 / 180.0;
            // Removes the shift first. The perturbation terms here are then evaluated on the
            // shifted point rather than on the input of gcj2bd.
            double x = lon - 0.0065, y = lat - 0.006;
            double z = Math.Sqrt(x * x + y * y) - 0.00002 * Math.Sin(y * x_pi);
            double theta = Math.Atan2(y, x) - 0.000003 * Math.Cos(x * x_pi);
            lon = z * Math.Cos(theta);
            lat = z * Math.Sin(theta);
        }
    }




}
