/*
 * Hosts a map web page inside a WebBrowser and connects it to the desktop program in both
 * directions. Going out, each public method builds a JavaScript statement and runs it with
 * execScript against the page's g_Map object. Text is escaped through JsStr and GPS coordinates
 * are converted with GeoDBConvertor on the way. Coming in, the control is COM-visible and set as
 * the browser's ObjectForScripting, so page script can call its public methods, such as OnInit,
 * OnGetPolygon and onMovePoi, through window.external. InitMap or InitHighwayMap comes first, and
 * the region methods do nothing until the page reports back through OnInit or OnUpdate. History
 * playback shares the nHis and iHis counters and the page-global car variable between the refresh
 * and playback methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RalroRa
{
    /// <summary>
    /// COM visibility is what lets the WebBrowser accept this instance as ObjectForScripting and
    /// expose its public members to page script.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class MapBrowserHY : System.Windows.Forms.UserControl
    {
        public delegate void ONINITED();
        /// <summary>
        /// False from InitMap until OnInit or OnUpdate runs. ClearMap, DrawRegion, GetRegion and
        /// GetRegionString return early while it is false.
        /// </summary>
        private bool m_fInited = false;
        /// <summary>
        /// Map type reported by the page in OnInit and passed to every GeoDBConvertor call; it
        /// stays 0 until then.
        /// </summary>
        private int m_maptype;
        private FormMain mainFrm=null;

        public MapBrowserHY()
        {
            InitializeComponent();
        }
        #region 内部变量
        /// <summary>
        /// Last polygon received from the page through OnGetPolygon, already converted to GPS
        /// coordinates.
        /// </summary>
        private List<DPoint> g_Region = new List<DPoint>();
        private ONINITED m_oninited = null;
        #endregion


        /// <summary>
        /// Resets state for a fresh page load: the playback count goes to zero and the init flag to
        /// false until the page calls back. The callback given here is invoked from OnInit or
        /// OnUpdate.
        /// </summary>
        public void InitMap(FormMain frm, ONINITED oi)
        {
            mainFrm = frm;
            m_oninited = oi;
            nHis = 0;
            m_fInited = false;
            // The current Config.Maptype travels as a query parameter; OnInit later writes back
            // whatever type the page reports.
            webBrowserMap.Navigate(Config.APP_PATH + @"html\page\map.html?maptype=" + Config.Maptype);
            webBrowserMap.ObjectForScripting = this;
        }

        /// <summary>
        /// Same as InitMap except for the page it loads.
        /// </summary>
        public void InitHighwayMap(FormMain frm, ONINITED oi)
        {
            mainFrm = frm;
            m_oninited = oi;
            nHis = 0;
            m_fInited = false;
            webBrowserMap.Navigate(Config.APP_PATH + @"html\page\highway.html?maptype=" + Config.Maptype);
            webBrowserMap.ObjectForScripting = this;
        }

        public void getAllLayersName(ComboBox.ObjectCollection list)
        {
        }

        public void FullMap()
        {
            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript("g_Map.externMap()", "javaScript");
        }
        #region 操作地图

        public void ClearMap()
        {
            if (!m_fInited) return;
            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript("g_Map.cleanAll();", "javaScript");
   
        }

        public void DrawRegion()
        {
            if (!m_fInited) return;
            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript("g_Map.polygon();", "javaScript");
        }

        /// <summary>
        /// Called by page script with the polygon as "x,y;x,y;..." in map coordinates. The stored
        /// region is cleared first, so an empty string or too few points leaves it empty.
        /// </summary>
        public void OnGetPolygon(string s)
        {
            g_Region.Clear();
            if (s.Length > 0)
            {
                // Dropping the trailing separator avoids an empty last element after the split.
                s = s.TrimEnd(new char[] { ';' });
                string[] rls = s.Split(';');

                // More than three entries are needed, so a triangle is discarded. For example,
                // "1,2;3,4;5,6;" trims and splits into three entries and leaves g_Region empty,
                // while four entries are kept.
                if (rls.Length > 3)
                {
                    for (int i = 0; i < rls.Length; i++)
                    {
                        string[] ls = rls[i].Split(',');
                        // Each x,y pair is converted back to GPS with the current map type before
                        // it is stored.
                        DPoint pt = GeoDBConvertor.Map2Gps(m_maptype, double.Parse(ls[0]), double.Parse(ls[1]));
                        g_Region.Add(pt);
                    }

                }
            }
        }

        /// <summary>
        /// Asks the page for its polygon and returns g_Region. The list is only current if the
        /// page's answer reaches OnGetPolygon before execScript returns; otherwise it holds the
        /// previous result. The same list instance is returned every time and is cleared by the
        /// next OnGetPolygon.
        /// </summary>
        public List<DPoint> GetRegion()
        {
            if (!m_fInited) return g_Region;
 
            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript("g_Map.getPolygon();", "javaScript");

            return g_Region;

        }

        /// <summary>
        /// Formats the region as "lng,lat;" pairs with six decimals and a trailing separator; a
        /// point at 116.4, 39.9 becomes "116.400000,39.900000;". Returns an empty string before
        /// initialization or with fewer than three points.
        /// </summary>
        public string GetRegionString()
        {
            string s = "";
            if (!m_fInited) return s;

            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript("g_Map.getPolygon();", "javaScript");

            if (g_Region.Count >= 3)
            {
                for (int i = 0; i < g_Region.Count; i++)
                {
                    s += g_Region[i].lng.ToString("f6") + "," + g_Region[i].lat.ToString("f6") + ";";
                }
            }

            return s;
        }


        /// <summary>
        /// Converts the GPS point to map coordinates, centres the page map on it and sets zoom 16.
        /// </summary>
        public void MoveMap(DPoint dpt)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
            DPoint pos = GeoDBConvertor.Gps2Map(m_maptype, dpt.lng, dpt.lat);

            doc.parentWindow.execScript(@"g_Map.getMapByPoint(" + pos.lng+ "," + pos.lat + ");g_Map.setZoom(16);", "javaScript");
        }

        public void MoveMapRow(DPoint dpt)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
        }

        /// <summary>
        /// Converts both corners to map coordinates and asks the page to fit that box. The corners
        /// go in the order min lng, min lat, max lng, max lat, followed by 0.
        /// </summary>
        public void MoveMap(DPoint dptmin, DPoint dptmax)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
            DPoint pos1 = GeoDBConvertor.Gps2Map(m_maptype, dptmin.lng, dptmin.lat);
            DPoint pos2 = GeoDBConvertor.Gps2Map(m_maptype, dptmax.lng, dptmax.lat);

            doc.parentWindow.execScript(@"g_Map.getMapByBounds(" + pos1.lng + "," + pos1.lat + "," + pos2.lng + "," + pos2.lat + ",0);", "javaScript");
        }

        public void MoveMapRow(DPoint dptmin, DPoint dptmax)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
        }

        #endregion
        #region 画图

        public string GetPosInfo(double x, double y)
        {
            return "";
        }

        public void SelectPlace(string tName, string sName)
        {
        }

        /// <summary>
        /// Declares a page-global JavaScript variable car from the vehicle and its latest position,
        /// then asks the page to show it. Nothing happens without a car and a position, and any
        /// exception from the browser or script is swallowed.
        /// </summary>
        public void RefreshWatching(Car car, bool fix)
        {
            if (car != null && car.Pos != null)
            {
                try
                {
                    mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
                    DPoint pos = GeoDBConvertor.Gps2Map(m_maptype, car.Pos.Lo, car.Pos.La);

                    // lng and lat carry the converted map coordinates, while lo and la keep the
                    // raw GPS values. Every text field goes through JsStr because it sits inside
                    // single quotes.
                    doc.parentWindow.execScript(@"var car = {carIcon:" + car.CarIcon.ToString() + ",carId: " + car.CarID.ToString() + ",carNO: '" + JsStr(car.CarNO)
                        + "',lockWindow: true,machineNO: '" + JsStr(car.MachineNO) + "',online: true,pos:{gpstime:'" + JsStr(car.Pos.GpsTime) + "',stopTime:'" + JsStr(car.Pos.StopTime) + @"',pointed:"
                        + car.Pos.Pointed + ",lng:" + pos.lng.ToString() + ",lat:" + pos.lat.ToString() + ",lo:" + car.Pos.Lo + ",la:" + car.Pos.La + ",speed:" + car.Pos.Speed
                        + ",direction:" + car.Pos.Direction + ",scode:'" + JsStr(car.Pos.Status) + "',acode:'" + JsStr(car.Pos.Alarm) + @"'}}", "javaScript");

                    // The fix flag is passed as a JavaScript boolean literal. The car variable
                    // defined above stays in the page and is also what UpdateHisPlayPos and
                    // showHisInfo move later.
                    doc.parentWindow.execScript(@"g_Map.showCar(car," + (fix ? "true": "false") + ")", "javaScript");
                }
                catch (Exception)
                {
                }
            }
        }

        public void RemoveWatching(Car car)
        {
            if (car != null && car.Pos != null)
            {
                ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(@"g_Map.removeCar(" + car.CarID + ")", "javaScript");
            }
        }



        public List<DPoint> getRegionQuery()
        {
            return null;


        }

        public void ClearRegionQuery()
        {
        }


        /// <summary>
        /// Playback cursor: iHis is the next history index to play, and nHis is the number of
        /// points pushed by the last RefreshHisPos or RefreshHisAlarm.
        /// </summary>
        private int iHis = 0;
        private int nHis = 0;

        /// <summary>
        /// Rebuilds the history track in the page: a car object and a uiHistorys array are declared
        /// globally, one entry is pushed per kept position, and drawHistoryLine draws them.
        /// Positions in hisPosList are modified in place, with their Lng and Lat overwritten by map
        /// coordinates. An empty list throws on hisPosList[0], which the catch swallows, leaving
        /// nHis as it was.
        /// </summary>
        public void RefreshHisPos(Car car, List<Position> hisPosList, bool showCellidPos)
        {
            try
            {
                mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
                int count = 0;

                // The bounding box starts from the first element, so the comparisons below need no
                // sentinel values.
                double minLo = hisPosList[0].Lng;
                double minLa = hisPosList[0].Lat;
                double maxLo = hisPosList[0].Lng;
                double maxLa = hisPosList[0].Lat;

                doc.parentWindow.execScript(@"var car = {carIcon:" + car.CarIcon.ToString() + ",carId: " + car.CarID.ToString() + ",carNO: '" + JsStr(car.CarNO)
                   + "',lockWindow: true,machineNO: '" + JsStr(car.MachineNO) + "',online: true}", "javaScript");

                // Recreating the array discards the points of any earlier track.
                doc.parentWindow.execScript(@"var uiHistorys = []", "javaScript");

                foreach (Position pos in hisPosList)
                {
                    // When showCellidPos is false, positions whose Pointed is 2 are skipped and
                    // are not counted in nHis.
                    if (!showCellidPos)
                    {
                        if (pos.Pointed == 2) continue;
                    }

                    DPoint gpt = GeoDBConvertor.Gps2Map(m_maptype, pos.Lo, pos.La);
                    pos.Lng = gpt.lng;
                    pos.Lat = gpt.lat;

                    doc.parentWindow.execScript(@"uiHistorys.push({acode:'" + JsStr(pos.Alarm) + "',carId:" + car.CarID.ToString() + ",direction:" + pos.Direction + ",gpstime:'"
                    + JsStr(pos.GpsTime) + "',la:" + pos.La + ",lo:" + pos.Lo + ",lat:" + pos.Lat + ",lng:" + pos.Lng + ",mileage:13415,pointed:" + pos.Pointed + ",scode:'"
                    + JsStr(pos.Status) + "',speed:" + pos.Speed + ",stopTime:" + pos.StopTime + "});", "javaScript");

                    // The else-if is enough because the minimum never exceeds the maximum, so a
                    // value cannot be above the max and below the min at once. Example: after x
                    // values 5 and 8 the range is 5 to 8, and a point at 3 only lowers the
                    // minimum.
                    if (pos.Lng > maxLo)
                    {
                        maxLo = pos.Lng;
                    }
                    else if (pos.Lng < minLo)
                    {
                        minLo = pos.Lng;
                    }

                    if (pos.Lat > maxLa)
                    {
                        maxLa = pos.Lat;
                    }
                    else if (pos.Lat < minLa)
                    {
                        minLa = pos.Lat;
                    }

                    count++;
                }

                // Playback indexes follow uiHistorys, so nHis is the number of points actually
                // pushed, not hisPosList.Count.
                nHis = count;

                if (hisPosList.Count > 1)
                {
                    MoveMapRow(new DPoint(minLo, minLa), new DPoint(maxLo, maxLa));
                }
                else
                {
                    MoveMapRow(new DPoint(minLo, minLa));
                }

                doc.parentWindow.execScript(@"g_Map.drawHistoryLine(car, uiHistorys, true)", "javaScript");
            }
            catch
            {
            }
        }
         
        /// <summary>
        /// 设置当前回放点为历史点起始点,并清除历史轨迹显示
        /// </summary>
        public void SetFirstHisPlay()
        {
            // Only the drawn line is removed; nHis and uiHistorys are kept so playback can restart
            // from index 0.
            iHis = 0;
            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(@"g_Map.cleanHistoryLineOnly();", "javaScript");
        }

        public void ClearHisPlay()
        {
        }

        /// <summary>
        /// Advances playback by one point per call: it moves the car to index iHis, increments iHis
        /// and returns false. Once iHis reaches nHis it returns true without touching the page.
        /// With nHis 3, the first three calls move to 0, 1 and 2, and the fourth returns true.
        /// </summary>
        public bool UpdateHisPlayPos()
        {
            if (iHis < nHis)
            {
                ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(@"g_Map.moveTo(car,"+(iHis++)+",100)", "javaScript");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Moves the car to a chosen history index without changing iHis, so stepping with
        /// UpdateHisPlayPos continues where it left off. Returns true and does nothing when the
        /// index is at or past nHis.
        /// </summary>
        public bool showHisInfo(int hisIndex)
        {
            if (hisIndex < nHis)
            {
                ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(@"g_Map.moveTo(car," + hisIndex + ",100)", "javaScript");
                return false;
            }
            else
            {
                return true;
            }
        }


        public void ClearHisAlarmLayer()
        {
        }

        /// <summary>
        /// Same as RefreshHisPos except that every position is kept regardless of Pointed, and the
        /// view is moved with MoveMap instead of MoveMapRow. Positions are rewritten in place, and
        /// an empty list is swallowed by the catch.
        /// </summary>
        public void RefreshHisAlarm(Car car, List<Position> hisPosList)
        {
            try
            {
                mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
                int count = 0;

                double minLo = hisPosList[0].Lng;
                double minLa = hisPosList[0].Lat;
                double maxLo = hisPosList[0].Lng;
                double maxLa = hisPosList[0].Lat;

                doc.parentWindow.execScript(@"var car = {carIcon:" + car.CarIcon.ToString() + ",carId: " + car.CarID.ToString() + ",carNO: '" + JsStr(car.CarNO)
                   + "',lockWindow: true,machineNO: '" + JsStr(car.MachineNO) + "',online: true}", "javaScript");
                doc.parentWindow.execScript(@"var uiHistorys = []", "javaScript");

                foreach (Position pos in hisPosList)
                {
                    DPoint gpt = GeoDBConvertor.Gps2Map(m_maptype, pos.Lo, pos.La);
                    pos.Lng = gpt.lng;
                    pos.Lat = gpt.lat;

                    doc.parentWindow.execScript(@"uiHistorys.push({acode:'" + JsStr(pos.Alarm) + "',carId:" + car.CarID.ToString() + ",direction:" + pos.Direction + ",gpstime:'"
                    + JsStr(pos.GpsTime) + "',la:" + pos.La + ",lo:" + pos.Lo + ",lat:" + pos.Lat + ",lng:" + pos.Lng + ",mileage:13415,pointed:" + pos.Pointed + ",scode:'"
                    + JsStr(pos.Status) + "',speed:" + pos.Speed + ",stopTime:" + pos.StopTime + "});", "javaScript");


                    if (pos.Lng > maxLo)
                    {
                        maxLo = pos.Lng;
                    }
                    else if (pos.Lng < minLo)
                    {
                        minLo = pos.Lng;
                    }

                    if (pos.Lat > maxLa)
                    {
                        maxLa = pos.Lat;
                    }
                    else if (pos.Lat < minLa)
                    {
                        minLa = pos.Lat;
                    }

                    count++;
                }

                nHis = count;

                if (hisPosList.Count > 1)
                {
                    MoveMap(new DPoint(minLo, minLa), new DPoint(maxLo, maxLa));
                }
                else
                {
                    MoveMap(new DPoint(minLo, minLa));
                }

                doc.parentWindow.execScript(@"g_Map.drawHistoryLine(car, uiHistorys, true)", "javaScript");
            }
            catch
            {
            }
        }

        public void RefreshPlace(PostalPt place)
        {
        }

        /// <summary>
        /// Builds a CarPointInfo for one position, using the car looked up by the position's CarID,
        /// and updates that car's marker on the page. Unlike RefreshWatching there is no catch
        /// here, so exceptions propagate to the caller.
        /// </summary>
        public void RefreshPos(Position pos)
        {
            if (pos != null)
            {
                mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
                DPoint gps = GeoDBConvertor.Gps2Map(m_maptype, pos.Lo, pos.La);
                Car car = FormMain.user.GetCarByID(pos.CarID);
                // Arguments are positional: escaped ids and times in quotes, the raw GPS lo and
                // la, and the converted map lng and lat near the end.
                doc.parentWindow.execScript(@"var info = new CarPointInfo('" + JsStr(car.CarID) + "','" + JsStr(car.CarNO) + "','" + JsStr(pos.GpsTime) + "'," + pos.Pointed
                    + "," + pos.Lo + "," + pos.La + "," + pos.Speed + "," + pos.Direction + ",'" + JsStr(pos.Status) + "','" + JsStr(pos.Alarm) + "'," + pos.AlarmHandle+ ","
                    + gps.lng + "," + gps.lat + "," + 2 + ");", "javaScript");
                doc.parentWindow.execScript(@"g_Map.updateMarker(info)", "javaScript");

                MoveMapRow(gps);
            }
        }

        public void ResizeBegin()
        {
        }

        public void ResizeEnd()
        {
        }

        #endregion

        /// <summary>
        /// Page callback once the map is ready. A map type that differs from the configured one is
        /// saved to the config file, so the next InitMap requests it.
        /// </summary>
        public void OnInit(int maptype)
        {
            m_maptype = maptype;
            if (Config.Maptype != maptype)
            {
                Config.Maptype = maptype;
                Config.saveToFile();
            }
            // The flag is set before the callback so that code run from m_oninited can already use
            // the guarded methods.
            m_fInited = true;
            m_oninited();
        }

        /// <summary>
        /// Same as OnInit but leaves the map type untouched.
        /// </summary>
        public void OnUpdate(int state)
        {
            m_fInited = true;
            m_oninited();
        }
        /// <summary>
        /// Page callback that gives focus to the main form, if InitMap supplied one.
        /// </summary>
        public void setJihuo()
        {
            if(mainFrm != null)
                mainFrm.Focus();

        }

        /// <summary>
        /// Callback handed to AjaxThirdParty.GetAddress. It forwards the trimmed, escaped address
        /// to the page's getAddressCallback along with the tag, which must be a string or null
        /// because of the cast.
        /// </summary>
        public void UpdateAddress(string addr, Object tag)
        {
            addr = addr.Trim();
            addr = JsStr(addr);
            ((mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(
                    @"g_Map.getAddressCallback('" + JsStr((string)tag) + "','" + addr + "');", "javaScript");
        }

        /// <summary>
        /// Escapes a value for use inside a single- or double-quoted JavaScript string literal;
        /// null becomes "".
        /// </summary>
        private static string JsStr(object value)
        {
            string s = value == null ? "" : value.ToString();
            // Backslashes are doubled first so that the backslashes added by the later
            // replacements are not doubled again. For example, it's becomes it\'s, and a line
            // break becomes the two characters \n. U+2028 and U+2029 are escaped because older
            // JavaScript engines treat them as line terminators inside a literal.
            return s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n")
                .Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }

        public void GetAddress(double lng, double lat, string callid)
        {
            AjaxThirdParty.GetAddress(lng, lat, callid, UpdateAddress);
        }

        /// <summary>
        /// Returns the address cached on the car found by carid in the signed-in user's car list.
        /// </summary>
        public string getCarAddress(int carid, string cellid)
        {
            Car car = FormMain.user.GetCarByID(carid);
            string addr = car.Addr;
            return addr;
        }

        #region 管理区域
        //管理区域绘制线
        public void showTeamRegion(TeamRegion tr, bool show)
        {
            // Showing sends all region points, converted to map coordinates, as one string without
            // a trailing separator, while hiding needs only the team id. Points (116.4, 39.9) and
            // (116.5, 39.9) become "116.400000,39.900000;116.500000,39.900000".
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
            if (show)
            {
                string points = "";
                foreach (DPoint pt in tr.Points)
                {

                    DPoint pt2 = GeoDBConvertor.Gps2Map(m_maptype, pt.lng, pt.lat);
                    points += pt2.lng.ToString("f6") + "," + pt2.lat.ToString("f6") + ";";
                }
                points = points.TrimEnd(new char[] { ';' });

                doc.parentWindow.execScript(@"g_Map.showTeamRegion(" + tr.OwnerTeam.TeamID + ",'" + points + "');", "javaScript");           
    
            }
            else
            {
                doc.parentWindow.execScript(@"g_Map.hideTeamRegion(" + tr.OwnerTeam.TeamID + ");", "javaScript");
            }
        }
        #endregion


        /// <summary>
        /// Passes the point string escaped and editable as 1 or 0; the 'Geo' argument is a fixed
        /// literal.
        /// </summary>
        public void drawGeo(int type, string points, bool editable)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
            doc.parentWindow.execScript(@"g_Map.drawGeo(" + type + ",'" + JsStr(points) + @"','Geo'," + (editable ? 1 : 0) + ")", "javaScript");
        }

        /// <summary>
        /// Page callback when geometry editing ends; shows the received points in a message box and
        /// returns true to the script.
        /// </summary>
        public bool onEndGeo(string points)
        {
            MessageBox.Show(points);
            return true;
        }

        #region 画POI
        /// <summary>
        /// Callback signature for POI moves reported by the page.
        /// </summary>
        public delegate void ONMOVEPOI(float lng, float lat);
        ONMOVEPOI g_onMovePoi = null;
        /// <summary>
        /// Only one POI callback is kept: each call replaces the previous one, and onMovePoi
        /// reports to whichever was registered last. The point is first stored as a page-global
        /// points array, which the following drawPoi script call reads.
        /// </summary>
        public void drawPoi(int type, float lng, float lat, bool editable, ONMOVEPOI cb)
        {
            g_onMovePoi = cb;
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowserMap.Document.DomDocument;
            doc.parentWindow.execScript(@"var points = [{lng: " + lng + ",lat: " + lat + "}]", "javaScript");
            doc.parentWindow.execScript(@"g_Map.drawPoi(" + type + ",points,'拖动修改位置'," + (editable ? 1 : 0) + ")", "javaScript");
        }
        /// <summary>
        /// Page callback after a POI is dragged; it is ignored when no callback has been
        /// registered.
        /// </summary>
        public void onMovePoi(float lng, float lat)
        {
            if (g_onMovePoi != null)
            {
                g_onMovePoi(lng, lat);
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowserMap;

        /// <summary>
        /// Designer dispose pattern: the components container is disposed only on explicit
        /// disposal, then the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child browser inside a suspended layout, docked to fill the control with
        /// scrollbars off.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserMap = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserMap
            // 
            this.webBrowserMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserMap.Location = new System.Drawing.Point(0, 0);
            this.webBrowserMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserMap.Name = "webBrowserMap";
            this.webBrowserMap.ScrollBarsEnabled = false;
            this.webBrowserMap.Size = new System.Drawing.Size(730, 457);
            this.webBrowserMap.TabIndex = 0;
            // 
            // MapBrowserHY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowserMap);
            this.Name = "MapBrowser";
            this.Size = new System.Drawing.Size(730, 457);
            this.ResumeLayout(false);
        }
    }
}
