/*
 * Converts longitude/latitude points between raw GPS positions and the offset systems of two map
 * types, using per-grid-cell correction deltas. Each point is keyed to a 0.01-degree cell by
 * AdjustMap.GetHashCode, and deltas for unseen cells are fetched in one batch from
 * WebServerThread.WebServer_Cood. The deltas are cached in one CoodCache per map type, each backed
 * by its own binary file. AddDelta stamps the cache with the tick count, and a background thread
 * started by Start writes a cache to disk once it has gone more than ten seconds without a new
 * delta. DPoint also parses and formats the "lng,lat;lng,lat" text form of point lists.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace RalroRa
{
    [Serializable]
    public class DPoint
    {
        /// <summary>
        /// Longitude, stored first in every text and binary form used here.
        /// </summary>
        public double lng;
        public double lat;

        public DPoint(double lng, double lat)
        {
            this.lng = lng;
            this.lat = lat;
        }


        /// <summary>
        /// Expects segments like "116.4,39.9" separated by ';'. Segments with fewer than two comma
        /// fields, such as the empty one after a trailing ';', are skipped, and fields after the
        /// second are ignored. double.Parse follows the current culture.
        /// </summary>
        public static List<DPoint> parsePoints(string points)
        {

            try
            {
                List<DPoint> dpList = new List<DPoint>();
                string[] ss = points.Split(';');
                foreach (string p in ss)
                {
                    string[] props = p.Split(',');
                    if (props.Length > 1)
                    {
                        DPoint dp = new DPoint(double.Parse(props[0]), double.Parse(props[1]));
                        dpList.Add(dp);
                    }
                }
                return dpList;
            }
            catch (Exception ex)
            {
                // A single bad number discards the whole list: the input is logged and null is
                // returned instead of a partial result.
                FormMain.logger.AddErr(ex, points);
                return null;
            }




        }

        /// <summary>
        /// Writes each point with six decimals, so [(116.4, 39.9)] becomes "116.400000,39.900000",
        /// which parsePoints reads back. An empty list gives an empty string.
        /// </summary>
        public static string toString(List<DPoint> dpList)
        {

            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (DPoint dp in dpList)
                {
                    sb.Append(";").Append(dp.lng.ToString("f6")).Append(",").Append(dp.lat.ToString("f6"));
                }
                if (sb.Length > 0)
                {
                    // Each point is written with a leading ';', and this drops the first one.
                    sb.Remove(0, 1);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                return null;
            }


        }

    }


    /// <summary>
    /// In-memory map from cell key to DPoint delta, loaded from and saved to one binary file.
    /// </summary>
    public class CoodCache
    {

        /// <summary>
        /// int.MaxValue marks that no delta has been added since the last save. AddDelta replaces
        /// it with Environment.TickCount, which the save thread compares against.
        /// </summary>
        public int iLastUpdate = int.MaxValue;
        /// <summary>
        /// Stays null when the file does not exist yet, so getDelta and AddDelta both check for
        /// null.
        /// </summary>
        private Hashtable hashCache;
        private String fileName;

        public CoodCache(String fileName)
        {
            this.fileName = fileName;
            this.hashCache = null;
            if (!Directory.Exists(Config.APP_PATH + "Data"))
            {
                Directory.CreateDirectory(Config.APP_PATH + "Data");

            }
            Load();
        }

        /// <summary>
        /// File layout: an Int32 count, then for each entry an Int32 key followed by longitude and
        /// latitude as Doubles. Save writes the same layout.
        /// </summary>
        public void Load()
        {
            FileStream fs = null;
            try
            {
                if (File.Exists(fileName))
                {
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader reader = new BinaryReader(fs);
                    Hashtable table = new Hashtable();
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        int key = reader.ReadInt32();
                        double lng = reader.ReadDouble();
                        double lat = reader.ReadDouble();
                        table[key] = new DPoint(lng, lat);
                    }
                    // The table is assigned only after every entry has been read, so a file that
                    // fails partway is not partly loaded.
                    hashCache = table;
                }
            }
            catch (Exception ex)
            {
                // A read failure leaves an empty cache, and the missing deltas are fetched again
                // when they are next needed.
                hashCache = new Hashtable();
                FormMain.logger.AddErr(ex, null);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

        }

        public void Save()
        {
            FileStream fs = null;
            try
            {
                // Entries whose key is not an int or whose value is not a DPoint are left out, so
                // count matches the records written.
                List<KeyValuePair<int, DPoint>> entries = new List<KeyValuePair<int, DPoint>>();
                if (hashCache != null)
                {
                    foreach (DictionaryEntry entry in hashCache)
                    {
                        DPoint dp = entry.Value as DPoint;
                        if (entry.Key is int && dp != null)
                        {
                            entries.Add(new KeyValuePair<int, DPoint>((int)entry.Key, dp));
                        }
                    }
                }
                // FileMode.Create truncates any existing file, so the whole cache is rewritten
                // each time.
                fs = new FileStream(fileName, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(entries.Count);
                foreach (KeyValuePair<int, DPoint> entry in entries)
                {
                    writer.Write(entry.Key);
                    writer.Write(entry.Value.lng);
                    writer.Write(entry.Value.lat);
                }
                writer.Flush();
                Console.WriteLine(FormStartup.lc.GetStringRes("str_tip_adjust_1") + ":" + this.fileName);
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null); ;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        public DPoint getDelta(int key)
        {
            if (hashCache == null)
            {
                return null;
            }
            return hashCache[key] as DPoint;
        }

        public void AddDelta(int key, DPoint delta)
        {
            if (hashCache == null)
            {
                hashCache = new Hashtable();
            }
            // Re-adding a key overwrites its delta rather than throwing as Hashtable.Add would.
            if (hashCache.Contains(key))
            {
                hashCache[key] = delta;
            }
            else
            {
                hashCache.Add(key, delta);
            }
            this.iLastUpdate = Environment.TickCount;
        }
    }


    /// <summary>
    /// Both caches are static and load their files the first time AdjustMap is used. Any map type
    /// other than Baidu uses the Google cache.
    /// </summary>
    public class AdjustMap
    {
        private static CoodCache coodBaidu = new CoodCache(Config.APP_PATH + @"Data\baidu.dat");
        private static CoodCache coodGoogle = new CoodCache(Config.APP_PATH + @"Data\google.dat");

        /// <summary>
        /// Truncates each coordinate to hundredths, so all points in one 0.01-degree cell share a
        /// key and a delta. For (116.397, 39.908): 11639 * 65536 + 3990 = 762777494. With longitude
        /// within ±180 the result stays in int range, and latitude's ±9000 is far below 65536, so
        /// cells do not collide.
        /// </summary>
        public static int GetHashCode(double x, double y)
        {
            return ((int)(x * 100.0)) * 65536 + ((int)(y * 100.0));
        }

        /// <summary>
        /// Finds points whose cell has no cached delta, skipping repeated cells in the same batch
        /// through idHash, and requests them in one call.
        /// </summary>
        public static void loadDelta(int mapType, List<DPoint> dpList)
        {
            if (dpList == null || dpList.Count == 0)
            {
                return;
            }
            CoodCache coodCache = mapType == (int)Config.MapType.Map_Baidu ? coodBaidu : coodGoogle;
            List<DPoint> dpUnknownList = new List<DPoint>();
            Hashtable idHash = new Hashtable();
            foreach (DPoint dp in dpList)
            {
                int key = GetHashCode(dp.lng, dp.lat);
                if (!idHash.Contains(key) && coodCache.getDelta(key) == null)
                {
                    idHash.Add(key, null);
                    dpUnknownList.Add(dp);
                }

            }
            if (dpUnknownList.Count == 0)
            {
                return;
            }
            List<DPoint> deltaList = WebServerThread.WebServer_Cood(mapType, dpUnknownList);
            if (deltaList == null || deltaList.Count == 0)
            {
                return;
            }
            // Deltas are paired with the requested points by position, so the i-th returned delta
            // is stored under the key of the i-th unknown point.
            for (int i = 0; i < deltaList.Count; i++)
            {
                int key = GetHashCode(dpUnknownList[i].lng, dpUnknownList[i].lat);
                coodCache.AddDelta(key, deltaList[i]);
            }
        }

        /// <summary>
        /// Adds the cell delta to each point. Points whose delta could not be obtained are passed
        /// through unchanged.
        /// </summary>
        public static List<DPoint> toMap(int mapType, List<DPoint> dpList)
        {
            loadDelta(mapType, dpList);
            CoodCache coodCache = mapType == (int)Config.MapType.Map_Baidu ? coodBaidu : coodGoogle;
            List<DPoint> gpsList = new List<DPoint>();
            foreach (DPoint dp in dpList)
            {
                int key = GetHashCode(dp.lng, dp.lat);
                DPoint delta = coodCache.getDelta(key);
                if (delta != null)
                {
                    gpsList.Add(new DPoint(dp.lng + delta.lng, dp.lat + delta.lat));
                }
                else
                {
                    gpsList.Add(dp);
                }
            }

            return gpsList;
        }

        /// <summary>
        /// The inverse of toMap: subtracts the same cell delta. Because the key is taken from the
        /// input point, the cell lookup uses map-side coordinates here.
        /// </summary>
        public static List<DPoint> toGPS(int mapType, List<DPoint> dpList)
        {
            loadDelta(mapType, dpList);
            CoodCache coodCache = mapType == (int)Config.MapType.Map_Baidu ? coodBaidu : coodGoogle;
            List<DPoint> gpsList = new List<DPoint>();
            foreach (DPoint dp in dpList)
            {
                int key = GetHashCode(dp.lng, dp.lat);
                DPoint delta = coodCache.getDelta(key);
                if (delta != null)
                {
                    gpsList.Add(new DPoint(dp.lng - delta.lng, dp.lat - delta.lat));
                }
                else
                {
                    gpsList.Add(dp);
                }
            }

            return gpsList;
        }

        /// <summary>
        /// Single-point form of toMap. It still goes through loadDelta, so an uncached cell costs a
        /// web request.
        /// </summary>
        public static DPoint toMap(int mapType, double lng, double lat)
        {
            List<DPoint> dpList = new List<DPoint>();
            dpList.Add(new DPoint(lng, lat));
            loadDelta(mapType, dpList);
            CoodCache coodCache = mapType == (int)Config.MapType.Map_Baidu ? coodBaidu : coodGoogle;
            int key = GetHashCode(lng, lat);
            DPoint delta = coodCache.getDelta(key);
            if (delta != null)
            {
                return new DPoint(lng + delta.lng, lat + delta.lat);
            }
            return new DPoint(lng, lat);
        }

        public static DPoint toGPS(int mapType, double lng, double lat)
        {
            List<DPoint> dpList = new List<DPoint>();
            dpList.Add(new DPoint(lng, lat));
            loadDelta(mapType, dpList);
            CoodCache coodCache = mapType == (int)Config.MapType.Map_Baidu ? coodBaidu : coodGoogle;
            int key = GetHashCode(lng, lat);
            DPoint delta = coodCache.getDelta(key);
            if (delta != null)
            {
                return new DPoint(lng - delta.lng, lat - delta.lat);
            }
            return new DPoint(lng, lat);
        }

        static private Thread thread = null;
        static private bool Active = false;
        /// <summary>
        /// Stop sets this event to end the one-second wait early so the loop notices Active is
        /// false.
        /// </summary>
        static AutoResetEvent waitEvent = new AutoResetEvent(false);

        /// <summary>
        /// Calling it again while the thread exists does nothing. The thread is a background
        /// thread, so it does not keep the process alive.
        /// </summary>
        public static void Start()
        {
            if (thread != null)
            {
                return;
            }
            thread = new Thread(ThreadHandle);
            thread.IsBackground = true;
            Active = true;
            thread.Start();
        }

        public static void Stop()
        {
            if (thread == null)
            {
                return;
            }
            Active = false;
            waitEvent.Set();
        }

        /// <summary>
        /// Wakes about once a second. A cache is saved only after more than 10000 ms with no new
        /// delta, so a burst of additions leads to one write, and resetting the stamp to
        /// int.MaxValue stops repeat saves.
        /// </summary>
        public static void ThreadHandle()
        {
            while (Active)
            {
                try
                {
                    waitEvent.WaitOne(1000, false);
                    int iNow = Environment.TickCount;
                    if (iNow - coodBaidu.iLastUpdate > 10000)
                    {
                        coodBaidu.Save();
                        coodBaidu.iLastUpdate = int.MaxValue;
                    }

                    if (iNow - coodGoogle.iLastUpdate > 10000)
                    {
                        coodGoogle.Save();
                        coodGoogle.iLastUpdate = int.MaxValue;
                        //保存谷歌坐标
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop keeps running, so one failed save does not
                    // stop later ones.
                    FormMain.logger.AddErr(ex, "ThreadHandle");
                }

            }
            // Clearing the field lets a later Start create a new thread.
            thread = null;
        }
    }
}
