/*
 * Converts between GPS points and map points according to a map-type code, chaining the
 * GeoConvertor steps. Types 0 and 1 always take the two-step chain (wgs2gcj then gcj2bd, or its
 * inverse). Every other type applies the single offset step only when inChina finds the point
 * inside a hard-coded polygon. That polygon and one GeoConvertor instance are static state shared
 * by all calls. DPoint and these methods take longitude first, while GeoConvertor takes latitude
 * first, so every call swaps the order.
 */
using System;
using System.Collections.Generic;

namespace RalroRa
{
    /*
    * 坐标转换
    */
    class GeoDBConvertor
    {
        /// <summary>
        /// Null means the polygon has not been built yet. inChina builds it on first use, and every
        /// later call reuses it.
        /// </summary>
        private static List<DPoint> deltaRegion = null;
        private static GeoConvertor geoConvertor = new GeoConvertor();
        /// <summary>
        /// Any maptype other than 0 or 1, including negatives and values above 3, reaches
        /// Gps2Google. The second test therefore gives the same result as the fallback.
        /// </summary>
        public static DPoint Gps2Map(int maptype, double lo, double la)
        {
            if (maptype == 0 || maptype == 1)  //百度：不分国外国内
                return Gps2Baidu(lo, la);
            if (maptype == 2 || maptype == 3)  //谷歌国内
                return Gps2Google(lo, la);
            return Gps2Google(lo, la);
        }
        public static DPoint Map2Gps(int maptype, double lo, double la)
        {
            if (maptype == 0 || maptype == 1)  //百度：不分国外国内
                return Baidu2Gps(lo, la);
            if (maptype == 2 || maptype == 3)  //谷歌国内
                return Google2Gps(lo, la);
            return Google2Gps(lo, la);
        }

        /**
         * @discussion 生成中国区大致区域
         */
        private static void loadDeltaRegion()
        {
            deltaRegion = new List<DPoint>();
            // Holds alternating longitude and latitude values. The last pair repeats the first,
            // which closes the ring. An odd count would make data[i + 1] run past the end.
            string[] data = "74.413894;40.416411;80.039029;42.295688;80.170943;44.966848;83.027978;47.400535;87.202092;49.583992;97.216458;43.422536;108.118074;42.749202;111.763362;45.245222;118.663591;47.130942;115.102990;47.725460;116.641358;50.262636;118.311350;50.514797;119.981201;53.384515;124.156060;53.853709;126.792678;52.910160;128.435082;50.002955;135.756927;48.575412;131.976788;43.087788;124.439876;39.550317;123.499138;37.128158;123.261018;30.531125;120.423339;25.370826;116.467940;22.600463;114.645428;22.412766;114.496900;22.438372;114.355600;22.562546;113.985455;22.498816;113.881129;22.435228;113.656192;22.218027;113.553538;22.217391;113.527830;22.208949;113.532643;22.199714;113.524299;22.179521;113.532882;22.168553;113.536591;22.156158;113.548264;22.144233;113.547577;22.106704;112.710943;21.396528;110.503776;17.626896;108.250462;18.148069;107.948093;21.549373;107.344083;21.557446;106.578055;21.940499;106.406533;22.783506;105.264147;23.114890;103.895488;22.400336;102.530510;22.456613;101.805540;22.212341;101.860341;21.048318;99.966459;21.432711;97.346275;23.879531;98.027362;27.616553;92.363936;26.707887;88.743837;27.250256;80.652846;30.067725;78.568388;31.076206;78.081756;32.816245;78.282779;34.384084;74.326862;37.091541;73.228229;39.606925;74.413894;40.416411".Split(new char[] { ';' });
            for (int i = 0; i < data.Length; i += 2)
            {
                deltaRegion.Add(new DPoint(double.Parse(data[i]), double.Parse(data[i + 1])));
            }
        }

        /**
         * 是否属于TG大致范围
         */
        public static bool inChina(double lo, double la)
        {
            if (deltaRegion == null)
                loadDeltaRegion();
            // The test point is built as (lo, la), matching the order in which the polygon
            // vertices were stored.
            return GeoUtils.isPointInPolygon(new DPoint(lo, la), deltaRegion);
        }

        public static DPoint Gps2Google(double lo, double la)
        {
            // Arguments are passed as (la, lo) because wgs2gcj takes latitude first. Outside the
            // polygon the GPS point is returned unchanged.
            if (inChina(lo, la))
                geoConvertor.wgs2gcj(ref la, ref lo);
            return new DPoint(lo, la);
        }

        public static DPoint Gps2Baidu(double lo, double la)
        {
            // No polygon test is applied: types 0 and 1 get both steps everywhere.
            geoConvertor.wgs2gcj(ref la, ref lo);
            geoConvertor.gcj2bd(ref la, ref lo);
            return new DPoint(lo, la);
        }

        /// <summary>
        /// Outside the polygon the map point is returned unchanged, as Gps2Google left it.
        /// </summary>
        public static DPoint Google2Gps(double lo, double la)
        {
            // The polygon test runs on the map point here, not on the original GPS point.
            if (inChina(lo, la))
                geoConvertor.gcj2wgs(ref la, ref lo);
            return new DPoint(lo, la);
        }

        public static DPoint Baidu2Gps(double lo, double la)
        {
            // Reverses Gps2Baidu in the opposite order. The analytic step comes first, then the
            // bisection in gcj2wgs.
            geoConvertor.bd2gcj(ref la, ref lo);
            geoConvertor.gcj2wgs(ref la, ref lo);
            return new DPoint(lo, la);
        }
    }
}
