/*
 * A WinForms user control that hosts a WebBrowser showing a map page and drives it by building
 * JavaScript call strings and running them with execScript on the page's window. The control is
 * made the page's ObjectForScripting, so page script calls its public methods back; those marshal
 * to the UI thread with Invoke or BeginInvoke and call the callbacks that the matching start
 * methods stored in fields. The bInit flag gates most calls: InitMap clears it and the page's call
 * to OnInit sets it, and waitInit pumps messages until it turns true. Coordinates are converted
 * with AdjustMap.toMap before they are sent and back with toGPS when the page returns them.
 * Exceptions are caught and logged to FormMain.logger rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using RalroRa;
using mshtml;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Threading;

namespace RalroRa
{
    /** Reference:
     *   http://codeproject.com/KB/aspnet/wb2server.aspx
     *   http://codeproject.com/KB/cs/WebBrowserEventSinking.aspx
     */
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class MapBrowser : System.Windows.Forms.UserControl
    {
        #region 声明

        /// <summary>
        /// Called with true once the page reports ready through OnInit; set by InitMap or
        /// SetfnMapLoaded.
        /// </summary>
        private OnMapLoaded fnMapLoaded = null;

        /// <summary>
        /// Called by getDpoint directly on the thread of the script call, with no marshalling to
        /// the UI thread.
        /// </summary>
        public RetrunDp OnRetrunDp;

        public delegate void OnMapLoaded(bool bRet);

        /// <summary>
        /// Raw map type reported by the page in OnInit; getMapType folds it into the 0 to 3 range
        /// that AdjustMap takes.
        /// </summary>
        private int mapType = 0;

        /// <summary>
        /// True only after the current page has called OnInit; InitMap resets it on each
        /// navigation.
        /// </summary>
        public bool bInit = false;

        private IContainer components = null;

        /// <summary>
        /// The browser that shows the map page and runs every script string built here.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowserMap;

        /// <summary>
        /// Receives the edited shape's points after onEndGeo has converted them back to GPS
        /// coordinates.
        /// </summary>
        public delegate void OnEndGeo(string strPt);

        public delegate void OnAddPtCallback(string strPt);

        public delegate void OnAddLineCallback(string strLine);

        public delegate void OnAddRegionCallback(string strLine);

        public delegate void OnTrackClickCallback(int id);

        public delegate void OnTeamClickCallback(int teamId);

        public delegate void OnBackClickCallback(int teamId);

        /// <summary>
        /// Receives the point built by getDpoint from the longitude and latitude the page passes
        /// in.
        /// </summary>
        public delegate void RetrunDp(DPoint dp);
        #endregion

        public MapBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true once navigation has started, not once the page is loaded; completion is
        /// signalled later by OnInit. Any path containing "\page\" is rewritten to a fixed remote
        /// prefix plus the rest of the path from that segment on, so "C:\app\page\map.html" keeps
        /// only "\page\map.html" after the prefix.
        /// </summary>
        public bool InitMap(string strMap, OnMapLoaded fnMapLoaded)
        {
            try
            {
                var nPage = strMap.IndexOf("\\page\\");
                if (nPage != -1)
                {
                    strMap = "http://www.mapserver.example/PCClient/ClientMap" + strMap.Substring(nPage);
                }

                // Cleared before navigating so that waitInit and the bInit guards wait for the new
                // page's OnInit, not a flag left over from the previous page.
                bInit = false;
                this.fnMapLoaded = fnMapLoaded;
                webBrowserMap.Navigate(strMap);
                // Lets the page script call this object's public methods; the class's ComVisible
                // attribute is what makes that possible.
                webBrowserMap.ObjectForScripting = this;
                return true;
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Set by drawGeo and read by onEndGeo when the page returns the edited shape.
        /// </summary>
        private MapBrowser.OnEndGeo fnEndGeo = null;

        /// <summary>
        /// Each callback slot holds the delegate given by the last start method of its kind; a
        /// later draw or edit call replaces it, and the matching On method reads it.
        /// </summary>
        private OnAddPtCallback m_OnAddPtCallback = null;
        private OnAddLineCallback m_OnAddLineCallback = null;
        private OnAddRegionCallback m_OnAddRegionCallback = null;
        private OnTrackClickCallback m_OnTrackClickCallback = null;
        private OnTeamClickCallback m_OnTeamClickCallback = null;
        private OnBackClickCallback m_OnBackClickCallback = null;

        /// <summary>
        /// Replaces the ready callback without navigating again, for a page that is already
        /// loading.
        /// </summary>
        public void SetfnMapLoaded(OnMapLoaded fnMapLoaded)
        {
            this.fnMapLoaded = fnMapLoaded;
        }

        #region JS调用
        /** script-c#-function命名規則：xxxYYY
        *	xxx: script名
        *	YYY：function名
        */
        public void OnInit(int mapType)
        {
            try
            {
                // Called by the page script once the map is ready. BeginInvoke posts
                // fnMapLoaded(true) to the UI thread so it runs after this script call has
                // returned, not inside it.
                this.mapType = mapType;
                bInit = true;
                if (fnMapLoaded != null)
                {
                    this.BeginInvoke(fnMapLoaded, new object[]{true});
                }
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void OnError(string msg, string url, string line)
        {
            // Called by the page's error handler; the message, file and line are joined into three
            // lines and logged with no exception object.
            var info = new System.Text.StringBuilder();
            info.Append("JS抛出异常:").Append(msg).Append("\r\n");
            info.Append("异常文件:").Append(url).Append("\r\n");
            info.Append("异常行号:").Append(line).Append("\r\n");
            FormMain.logger.AddErr(null, info.ToString());
        }

        public void InitGetDp() 
        {
			// Runs g_Map.InitGetDp() on the page; unlike most methods here it does not check bInit
			// first, and a failure is only logged.
			try
			{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("g_Map.InitGetDp()");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
				  .parentWindow.execScript(strExec.ToString(), "javaScript");
				return;
			}
			catch (Exception ex)
			{
				FormMain.logger.AddErr(ex);
				return;
			}
		}

        public bool waitInit(int ims)
        {
            // Polls every 100 ms for at most ims/100 rounds, calling DoEvents so the browser can
            // keep loading and OnInit can run on this thread. With 3000 the loop runs at most 30
            // times, about 3 seconds; with anything under 100 the count is 0 and the current bInit
            // is returned at once.
            var count = ims / 100;

            while (!bInit && count-- > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            return bInit;
        }

        /** 用于Javascript转换坐标系 */
        public int getMapType()
        {
            // Types 0 and 1 give 0, types 2 and 3 give 1, type 4 gives 2, and any other value,
            // negative ones included, gives 3.
            if (mapType == 0 || mapType == 1)
            {
                return 0;
            }
            else if (mapType == 2 || mapType == 3)
            {
                return 1;
            }
            else if (mapType == 4)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }

        /** 清除所有地图图层 */
        public void ClearAll()
        {
			// Every page command is skipped until the page has reported ready.
			if (!bInit)
			{
				return;
			}

			try
			{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("g_Map.cleanAll();");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
                FormMain.logger.AddErr(ex);
			}
        }

        /// <summary>
        /// Formats with the invariant culture so a decimal always uses a point; under a culture
        /// with a decimal comma, 116.5 would become "116,5" and split into two script arguments.
        /// </summary>
        private static string ToInvariant(object v)
        {
            return System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        /** 设置地图中心 */
        public void SetCenter(DPoint dpt)
        {
			if (!bInit)
				return;

			try
        	{
            	// Converts from GPS to map coordinates for the current map type; the zoom level
            	// sent is fixed at 16.
            	var dptAdjust = AdjustMap.toMap(getMapType(), dpt.lng, dpt.lat);
				var strExec = new System.Text.StringBuilder();
				strExec.Append("g_Map.setCenter(" + ToInvariant(dptAdjust.lng) + "," + ToInvariant(dptAdjust.lat) + ", 16 );");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
		}

        /** 显示指定车辆 */
        public void ShowCar(Position pos, bool bFocus)
        {
            if (!bInit || pos == null)
            {
                return;
            }

            try
            {
                // Only cars known to the logged-in user are drawn; an unknown CarID does nothing.
                var car = FormMain.user.GetCarByID(pos.CarID, false);
                if (car == null)
                {
                    return;
                }

                // Writes the converted coordinates into the caller's Position as Lng and Lat,
                // leaving Lo and La as the source values.
                var dptAdjust = AdjustMap.toMap(getMapType(), pos.Lo, pos.La);
                pos.Lng = dptAdjust.lng;
                pos.Lat = dptAdjust.lat;

                var strExec = new System.Text.StringBuilder();
                strExec.Append("g_Map.showCar({");
                strExec.Append("carId:").Append(car.CarID).Append(",");
                strExec.Append("carNO:'").Append(car.CarNO).Append("',");
                strExec.Append("carIcon:").Append(car.CarIcon).Append(",");
                strExec.Append("pos:").Append(Newtonsoft.Json.JsonConvert.SerializeObject(pos.toJson())).Append("}");
                // For car 5 numbered A1 with icon 3 and focus on, the script reads
                // g_Map.showCar({carId:5,carNO:'A1',carIcon:3,pos:{...}},1); the last argument is
                // 1 to focus and 0 otherwise.
                strExec.Append(",").Append(bFocus ? 1 : 0).Append(");");

                ((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 删除指定车辆 */
        public void RemoveCar(Car car)
        {
            // A car that has never had a position is skipped, as is a null car.
            if (!bInit || car == null || car.Pos == null)
            {
                return;
            }

            try
            {
                var strExec = new System.Text.StringBuilder();
                strExec.Append("g_Map.removeCar(" + car.CarID + ");");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 清除车辆 */
        public void ClearCar()
        {
			if (!bInit)
				return;

			try
        	{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("g_Map.cleanCar();");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
        	{
				FormMain.logger.AddErr(ex);
        	}
        }

        /** 根据经纬度获取位置 */
        private void updateAddress(object objParam, string result)
		{
			// Called with the HTTP result of the local address lookup. Null gives the
			// str_tip_tongji_2 text and an empty string gives str_tip_tongji_3. Otherwise the
			// JSON's ret flag picks between its data field and str_tip_tongji_2, and a false ret
			// also logs the msg field.
			try
        	{
				if (result == null)
				{
					result = FormStartup.lc.GetStringRes("str_tip_tongji_2");
				}
				else if (result.Length == 0)
				{
					result = FormStartup.lc.GetStringRes("str_tip_tongji_3");
				}
				else
				{
                    // If parsing or a cast throws, the catch only logs, and result still holds the
                    // raw response text, which is what gets sent on.
                    var root = Newtonsoft.Json.Linq.JObject.Parse(result);
                    if ((bool)root["ret"]) 
                    {
                        result = (string)root["data"];
		            }
					else
					{
	                    result = FormStartup.lc.GetStringRes("str_tip_tongji_2");
    	                var msg = root["msg"];
						FormMain.logger.AddErr(null, FormStartup.lc.GetStringRes("str_tip_his_tre_4") + ":" + (msg != null ? msg.ToString() : ""));
    	            }
				}
			}
			catch (System.Exception ex)
        	{
				FormMain.logger.AddErr(ex);
        	}

        	// Kept in its own try so the page receives a callback even when the handling above
        	// failed. JsonConvert.ToString turns both strings into quoted, escaped script
        	// literals; objParam is the caller's request tag that getAddress passed in, sent back
        	// with the address.
        	try
        	{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("g_Map.getAddressCallback(" + JsonConvert.ToString((string)objParam) + "," + JsonConvert.ToString(result) + ");");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
        	{
				FormMain.logger.AddErr(ex);
        	}
		}

        /** 根据经纬度获取位置 */
        private void updateGoogleAddress(object objParam, string result)
        {
			// Same flow as updateAddress for the geocoding reply: null and empty give resource
			// texts, and otherwise the first result's formatted address is used. An empty reply
			// also calls WebServerThread.handleNoLoginException.
			try
        	{
				if (result == null)
				{
					result = FormStartup.lc.GetStringRes("str_tip_tongji_2");
				}
				else if (result.Length == 0)
				{
					result = FormStartup.lc.GetStringRes("str_tip_tongji_3");
                    // 补报出错的要重新登陆,有时googleapi可以获取到gps_client不能登陆的情况,log里面没有显示是登陆的信息.
                    WebServerThread.handleNoLoginException();
				}
				else
				{
                    var oAddr = JsonConvert.DeserializeObject<GoogleAddress>(result);
					// A reply with no results falls back to str_tip_tongji_2; if deserialization
					// throws, the catch below only logs and result keeps the raw reply text.
					if (oAddr != null && oAddr.results.Count > 0)
					{
						result = oAddr.results[0].formatted_address;
					}
					else
					{
						result = FormStartup.lc.GetStringRes("str_tip_tongji_2");
					}
				}
			}
			catch (System.Exception ex)
        	{
				FormMain.logger.AddErr(ex);
        	}

        	try
        	{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("g_Map.getAddressCallback(" + JsonConvert.ToString((string)objParam) + "," + JsonConvert.ToString(result) + ");");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument).parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
        	{
				FormMain.logger.AddErr(ex);
        	}
        }

        /** 根据经纬度获取位置 */
        public void getAddress(double lng, double lat, string param)
        {
            // The network language picks the source. "cn" goes to the application's own server and
            // is answered through updateAddress. Any other language goes to the public Google
            // geocoding service and is answered through updateGoogleAddress, with "en" sent as
            // "en-US" and other codes passed on unchanged. Each answer reaches the page through
            // getAddressCallback.
            try 
            {
                var lang = Config.StrLanguageNet;
                if (lang == "cn") 
                {
	                var myHttpParam = new HttpRequest.AsyncHttpParam();
	                myHttpParam.method = "GET";
	                myHttpParam.url = Config.WebRoot + "/car!getLocation.action?" + "lng=" + ToInvariant(lng) + "&lat=" + ToInvariant(lat);
	                myHttpParam.control = this;
	                // The param string travels with the request and is handed back to the
	                // callback, which returns it to the page with the address.
	                myHttpParam.objParam = param;
	                myHttpParam.onGetResult = new HttpRequest.OnGetResult(updateAddress);
	                HttpRequest.AsyncHttpWebRequest(myHttpParam);
				}
				else 
				{
					if (lang == "en") 
					{
						lang = "en-US";
					}
	                var myHttpParam = new HttpRequest.AsyncHttpParam();
	                myHttpParam.method = "GET";
	                // This service takes latitude first and then longitude, the reverse of the
	                // order in the local endpoint's query above.
	                myHttpParam.url = System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "http://maps.googleapis.com/maps/api/geocode/json?latlng={0},{1}&sensor=true&language={2}", lat, lng, lang);
	                myHttpParam.control = this;
	                myHttpParam.objParam = param;
	                myHttpParam.bJson = true;
	                myHttpParam.onGetResult = new HttpRequest.OnGetResult(updateGoogleAddress);
	                HttpRequest.AsyncHttpWebRequestNoCookie(myHttpParam);
				}
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 历史轨迹显示 */
        public void HisShow(Car car, List<Position> hisPosList, bool displayPark)
        {
            // Waits up to 3 seconds for the page instead of returning at once when it is not
            // ready; a null or empty list draws nothing.
            if (!waitInit(3000) || hisPosList == null || hisPosList.Count == 0)
                return;

            try
            {
                var showArray = new List<JsonPosition>();
                for (var i = 0; i < hisPosList.Count; i++)
                {
                    var obj = hisPosList[i].toJson();
                    showArray.Add(obj);
                }
                var strExec = new System.Text.StringBuilder();
                strExec.Append("g_Map.drawHistoryLine({");
                strExec.Append("carId:").Append(car.CarID);
                strExec.Append(",carNO:'").Append(car.CarNO);
                strExec.Append("',carIcon:").Append(car.CarIcon).Append("}");
                // Each position's toJson result goes into a list that is serialized as one JSON
                // array, the second argument of drawHistoryLine.
                strExec.Append(",").Append(Newtonsoft.Json.JsonConvert.SerializeObject(showArray));
                strExec.Append(",").Append(displayPark ? 1 : 0).Append(");");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void HisMoveTo(Car car, int iPos, int interval) 
        {
            try
            {
                // Moves the history marker to index iPos; the car descriptor is built the same way
                // as in HisShow, and interval is passed through unchanged.
                if (!bInit)
                {
                    return;
                }
                
                var strExec = new System.Text.StringBuilder();
                strExec.Append("g_Map.moveTo({");
                strExec.Append("carId:").Append(car.CarID);
                strExec.Append(",carNO:'").Append(car.CarNO);
                strExec.Append("',carIcon:").Append(car.CarIcon).Append("}");
                strExec.Append(",").Append(iPos);
                strExec.Append(",").Append(interval).Append(");");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /**
        *	编辑区域
        */
        public void drawGeo(int type, string points, string name, bool bEdit, OnEndGeo fnEndGeo) 
		{
			try
			{
				if (!bInit)
					return;

				// Stored before the script runs so that onEndGeo can return the shape even if the
				// page answers quickly.
				this.fnEndGeo = fnEndGeo;

				// The point string is parsed, converted to map coordinates and serialized as a
				// JSON array; name is placed between single quotes and bEdit is sent as 1 or 0.
				var dpList = DPoint.parsePoints(points);
				dpList = AdjustMap.toMap(getMapType(), dpList);
                var strExec = new System.Text.StringBuilder();
               	strExec.Append("g_Map.drawGeo(").Append(type).Append(",");
                strExec.Append(Newtonsoft.Json.JsonConvert.SerializeObject(dpList)).Append(",");
               	strExec.Append("'").Append(name).Append("',");
               	strExec.Append(bEdit ? 1 : 0).Append(");");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
        	          .parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (Exception ex)
			{
				FormMain.logger.AddErr(ex);
				return;
			}
		}

        /**
        *	结束编辑区域
        */
        public void endGeo() 
		{
			try
			{
				// Tells the page to finish the current shape edit; it does nothing before the page
				// is ready.
				if (!bInit)
					return;

				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
        	          .parentWindow.execScript("g_Map.endGeo();", "javaScript");
			}
			catch (Exception ex)
			{
				FormMain.logger.AddErr(ex);
				return;
			}
		}

        /**
        *	清除区域
        */
        public void cleanGeo() 
		{
			try
			{
				// Removes the shape drawn with drawGeo from the page.
				if (!bInit)
					return;

				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
        	          .parentWindow.execScript("g_Map.cleanGeo();", "javaScript");
			}
			catch (Exception ex)
			{
				FormMain.logger.AddErr(ex);
				return;
			}
		}

        public void onEndGeo(string strPt)
        {
			// Called by the page script. The points are converted back to GPS with the same map
			// type that drawGeo used, so coordinates round-trip. Invoke runs the callback
			// synchronously on the UI thread, and nothing happens if drawGeo never set it.
			try
			{
				if (fnEndGeo != null)
				{
					var dpList = DPoint.parsePoints(strPt);
                    strPt = DPoint.toString(AdjustMap.toGPS(getMapType(), dpList));
					this.Invoke(fnEndGeo, new object[] {strPt });
				}
			}
			catch (Exception ex)
			{
				FormMain.logger.AddErr(ex);
				return;
			}
        }

        public void getDpoint(double lon, double lat) 
		{
			// No coordinate conversion is applied, so the point holds the values exactly as the
			// page passed them.
			var dp = new DPoint(lon, lat);
			if(OnRetrunDp != null)
				OnRetrunDp(dp);
		}

        /**
        *	立刻刷新地图
        */
        public void PubRefresh() 
		{
			// Reloads the page in the browser; bInit is not cleared here, unlike in InitMap.
			webBrowserMap.Refresh();
		}

        #endregion
        #region 经纬度的解析显示
        /** 解析经纬度 */
        public void showPts(List<PostalPt> dpList)
        {
            if (!bInit)
                return;

            try
            {
                var strExec = new System.Text.StringBuilder();
                // A null or empty list clears all points; otherwise one object per point is sent,
                // for example gMap.showPts ([{id:3,name:'A',lng:...,lat:...}]);. The name goes
                // between single quotes as given.
                if (!(dpList == null || dpList.Count == 0))
                {
                    strExec.Append("gMap.showPts ([");
                    for (var i = 0; i < dpList.Count; i++)
                    {
                        var oPt = dpList[i];
                        if (i != 0)
                            strExec.Append(",");
                        // Points are converted with a fixed type of 1 rather than getMapType, as
                        // in the other point, line and region methods below.
                        var dptAdjust = AdjustMap.toMap(1, oPt.dp.lng, oPt.dp.lat);
                        strExec.Append("{id:" + oPt.Id + ",name:'" + oPt.name + "',lng:" + ToInvariant(dptAdjust.lng) + ",lat:" + ToInvariant(dptAdjust.lat) + "}");
                    }
                    strExec.Append("]);");
                }
                else
                {
                    strExec.Append("gMap.cleanPts();");
                }
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void addPt(PostalPt pt) 
		{
			if (!bInit)
				return;

			try
			{
				var strExec = new System.Text.StringBuilder();

                // A null point calls addPt with no argument; otherwise the name and converted
                // coordinates are sent as one object.
                if (pt == null)
                {
					strExec.Append("gMap.addPt();");
				}
                else
                {
                    var dptAdjust = AdjustMap.toMap(1, pt.dp.lng, pt.dp.lat);
                    strExec.Append("gMap.addPt({name:'" + pt.name + "',lng:" + ToInvariant(dptAdjust.lng) + ",lat:" + ToInvariant(dptAdjust.lat) + "});");
                }
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        public void editPt() 
		{
			if (!bInit)
				return;

			try
			{
				var strExec = new System.Text.StringBuilder();

				// Switches the page into editing mode for points.
				strExec.Append("gMap.editPt();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        public void endPt(string id, string name, OnAddPtCallback onAddPtCallback)
        {
            if (!bInit)
                return;

            // Stored before the script call so that onAddPt has the callback when the page
            // replies; only name is sent to the page.
            this.m_OnAddPtCallback = onAddPtCallback;
            try 
            {
                var strExec = new System.Text.StringBuilder();
                strExec.Append("gMap.endPt('" + name + "');");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void onAddPt(string strPt)
        {
            try
            {
                // Called by the page script; Invoke passes strPt to the callback synchronously on
                // the UI thread, and any failure is logged.
                this.Invoke(m_OnAddPtCallback, new object[] { strPt });
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void delPt() 
		{
			if (!bInit)
				return;

			try
			{
				var strExec = new System.Text.StringBuilder();

				// Removes a point on the page through the page's removePt function.
				strExec.Append("gMap.removePt();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        public void cleanPts() 
		{
			if (!bInit)
				return;

			try
			{
				var strExec = new System.Text.StringBuilder();

				// Clears every point from the page, the same call that showPts makes for an empty
				// list.
				strExec.Append("gMap.cleanPts();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        #endregion
        #region 线
        /** 显示指定的线 */
        public void showLine(List<DPoint> dpList)
        {
            // At least two points are needed; each is converted with type 1 and sent as an array
            // of {lng,lat} objects.
            if (!bInit || dpList == null || dpList.Count < 2)
            {
                return;
            }

            try
            {
                var strExec = new System.Text.StringBuilder();
                strExec.Append("gMap.showLine([");
                for (var i = 0; i < dpList.Count; i++)
                {
                    var pt = AdjustMap.toMap(1, dpList[i].lng, dpList[i].lat);
                    if (i != 0)
                        strExec.Append(",");
                    strExec.Append("{lng:" + ToInvariant(pt.lng) + ",lat:" + ToInvariant(pt.lat) + "}");
                }
                strExec.Append("]);");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 开始绘制一条线 */
        public void drawLine(OnAddLineCallback onAddLineCallback)
        {
			if (!bInit)
				return;

			// Drawing and editing share this slot, so whichever of them was called last receives
			// the page's OnDrawLine result.
			m_OnAddLineCallback = onAddLineCallback;
			try
			{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("gMap.beginDrawLine();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        /** 开始编辑一条线 */
        public void editLine(OnAddLineCallback onAddLineCallback)
        {
			if (!bInit)
				return;

			m_OnAddLineCallback = onAddLineCallback;
			try 
			{
				var strExec = new System.Text.StringBuilder();
				// Puts the page into line editing; the edited line comes back through OnDrawLine.
				strExec.Append("gMap.beginEditLine();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        public void OnDrawLine(string strLine)
        {
            try
            {
                // Called by the page with the finished line. Any exception is caught and dropped
                // without being logged, so it never reaches the page script.
                this.Invoke(m_OnAddLineCallback, new object[] { strLine });
            }
            catch
            {
            }
        }

        /** 停止绘制或者编辑线 */
        public void endLine()
        {
            if (!bInit)
                return;

            try 
            {
                var strExec = new System.Text.StringBuilder();
                // Ends drawing or editing on the page.
                strExec.Append("gMap.endDrawLine();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 清除所有的线 */
        public void cleanLine()
        {
			if (!bInit)
				return;

			try
        	{
				var strExec = new System.Text.StringBuilder();
				// Removes every line from the page.
				strExec.Append("gMap.cleanLine();");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
        	{
				FormMain.logger.AddErr(ex);
        	}
        }
        #endregion
        #region 区域
        /** 显示指定的区域 */
        public void showRegion(List<DPoint> dpList)
        {
            // Same rules as showLine: at least two points, each converted with type 1.
            if (!bInit || dpList == null || dpList.Count < 2)
            {
                return;
            }

            try
            {
                var strExec = new System.Text.StringBuilder();
                strExec.Append("gMap.showRegion([");
                for (var i = 0; i < dpList.Count; i++)
                {
                    var pt = AdjustMap.toMap(1, dpList[i].lng, dpList[i].lat);
                    if (i != 0)
                        strExec.Append(",");
                    strExec.Append("{lng:" + ToInvariant(pt.lng) + ",lat:" + ToInvariant(pt.lat) + "}");
                }
                strExec.Append("]);");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 开始绘制一个区域 */
        public void drawRegion(OnAddRegionCallback onAddRegionCallback)
        {
			if (!bInit)
				return;

			// Drawing and editing a region share this slot, so the last start call decides who
			// receives OnDrawRegion.
			m_OnAddRegionCallback = onAddRegionCallback;
			try
			{
				var strExec = new System.Text.StringBuilder();
				strExec.Append("gMap.beginDrawRegion();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        /** 开始编辑一个区域 */
        public void editRegion(OnAddRegionCallback onAddRegionCallback)
        {
			if (!bInit)
				return;

			m_OnAddRegionCallback = onAddRegionCallback;
			try 
			{
				var strExec = new System.Text.StringBuilder();
				// Puts the page into region editing; the result comes back through OnDrawRegion.
				strExec.Append("gMap.beginEditRegion();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        public void OnDrawRegion(string strRegion)
        {
            try
            {
                // Called by the page with the finished region; any exception is caught and dropped
                // without logging.
                this.Invoke(m_OnAddRegionCallback, new object[] { strRegion });
            }
            catch
            {
            }
        }

        /** 停止绘制或编辑区域 */
        public void endRegion()
        {
            if (!bInit)
                return;

            try 
            {
                var strExec = new System.Text.StringBuilder();
                // Ends region drawing or editing on the page.
                strExec.Append("gMap.endDrawRegion();");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 清除所有的区域 */
        public void cleanRegion() 
		{
			if (!bInit)
				return;

			try
			{
				var strExec = new System.Text.StringBuilder();
				// Removes every region from the page.
				strExec.Append("gMap.cleanRegion();");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
		}

        #endregion
        #region 统计
        /** 显示统计结果 */
        public void dispDayResult(string date, string data, OnTrackClickCallback onTrackClickCallback)
        {
			// Unlike most methods here, this one does not check bInit. The date is placed between
			// single quotes, and data is inserted as is, so it must already be a valid script
			// value such as JSON: TableApi.setData('<date>',<data>);.
			m_OnTrackClickCallback = onTrackClickCallback;
            try 
            {
                var strExec = new System.Text.StringBuilder();
                strExec.Append("TableApi.setData('").Append(date);
                strExec.Append("',").Append(data).Append(");");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void OnTrackClick(int id)
        {
            try
            {
                // Called by the page when a track row is clicked; Invoke passes the id
                // synchronously to the callback from dispDayResult.
                this.Invoke(m_OnTrackClickCallback, new object[] { id });
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void OnPostmanClick(int id)
        {
            try
            {
                // The id is treated as a car ID. A car without a tree node, or an unknown id, does
                // nothing; otherwise the main form is sent MSG_SHOWCAR and the car's node is
                // checked.
                var car = FormMain.user.GetCarByID(id, false);
                if (car == null)
                {
                    return;
                }

                if (car.Node != null)
                {
                    FormMain.m_mainform.sendMessage(T_MSG.MSG_SHOWCAR, car.CarID);
                    car.Node.Checked = true;
                }
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        /** 显示部门统计结果 */
        public void dispMonthTeamResult(string date, string data, OnTeamClickCallback onTeamClickCallback, OnBackClickCallback onBackClickCallback)
        {
            try 
            {
				if (!bInit)
					return;

				// Both callbacks are replaced on every call, so passing null clears the earlier
				// ones.
				m_OnTeamClickCallback = onTeamClickCallback;
				m_OnBackClickCallback = onBackClickCallback;
                var strExec = new System.Text.StringBuilder();
                strExec.Append("TableApi.setTeamData('").Append(date);
                strExec.Append("',").Append(data);
				// The third script argument tells the page whether a back action exists: false
				// when no back callback was given, true otherwise.
				if (onBackClickCallback == null)
				{
					strExec.Append(",false");
                }
                else
                {
					strExec.Append(",true");
                }
                strExec.Append(");");
                ((IHTMLDocument2)webBrowserMap.Document.DomDocument)
                  .parentWindow.execScript(strExec.ToString(), "javaScript");
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
        }

        public void OnBackClick(int teamId)
        {
			try
			{
				// Null-checked, since dispMonthTeamResult may have stored a null back callback.
				if (m_OnBackClickCallback != null)
					this.Invoke(m_OnBackClickCallback, new object[] {teamId});
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
		}

        public void OnTeamClick(int teamId)
        {
            try
            {
				// Called by the page with the clicked team's id; it does nothing when no team
				// callback is stored.
				if (m_OnTeamClickCallback != null)
					this.Invoke(m_OnTeamClickCallback, new object[] {teamId});
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        /** 显示车辆统计结果 */
        public void dispMonthCarResult(string date, string data)
        {
			try
			{
				if (!bInit)
					return;

				// The data argument is inserted without quoting, as in dispDayResult; only the
				// date is quoted.
				var strExec = new System.Text.StringBuilder();
				strExec.Append("TableApi.setCarData('").Append(date);
				strExec.Append("',").Append(data).Append(");");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }
        #endregion

        #region 导出结果
        /**
        *	导出统计结果
        */
        public void exportResult(string name) 
        {
			try
			{
				if (!bInit)
					return;

				var strExec = new System.Text.StringBuilder();
				// A null name calls exportData with no argument; any other name is placed between
				// single quotes.
				if (name == null)
				{
					strExec.Append("TableApi.exportData();");
				}
				else
				{
					strExec.Append("TableApi.exportData('" + name + "');");
				}
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
					.parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (System.Exception ex)
			{
				FormMain.logger.AddErr(ex);
			}
        }

        public void Print() 
        {
			// Opens the browser's print preview of the page currently shown.
			webBrowserMap.ShowPrintPreviewDialog();
        }

		#endregion
		#region 公共表
		/// <summary>
		/// Row and column of the table cell clicked in the page.
		/// </summary>
		public delegate void OnItemClick(int iRow, int iCol);

        /// <summary>
        /// Set by showTable and read by onItemClick.
        /// </summary>
        private OnItemClick itemClick = null;

 		public void onItemClick(int iRow, int iCol)
 		{
            try
            {
                if (itemClick != null)
                {
                    // BeginInvoke posts the click to the UI thread and returns at once, so the
                    // page's script call does not wait for the handler.
                    this.BeginInvoke(itemClick, new object[] { iRow, iCol }); 
                }
            }
            catch (System.Exception ex)
            {
                FormMain.logger.AddErr(ex);
            }
		}

        public void showTable(string title, string time, System.Data.DataTable dt, OnItemClick itemClick)
        {
			try 
        	{
				// Waits up to 1 second for the page and returns without drawing if it is still not
				// ready.
				if (!waitInit(1000))
					return;

				this.itemClick = itemClick;
				var jt = new JsonTable();
                // Column names become the cols list, and each row becomes an array of its cells'
                // ToString values, so a DBNull cell becomes an empty string; a table with 2
                // columns and 3 rows gives 2 names and 3 arrays of 2 strings.
                foreach (DataColumn col in dt.Columns)
                {
                    jt.cols.Add(col.ColumnName);
                }
                var n = dt.Columns.Count;
                foreach (DataRow row in dt.Rows)
                {
                    var sRows = new string[n];
                    for (var i = 0; i < n; i++)
                        sRows[i] = row[i].ToString();
                    jt.rows.Add(sRows); 
                }
                var strJson = Newtonsoft.Json.JsonConvert.SerializeObject(jt);
				var strExec = new System.Text.StringBuilder();
				// Title and time are placed between single quotes and the serialized table follows
				// as the third argument.
				strExec.Append("TableApi.setData('").Append(title).Append("','").Append(time).Append("',");
            	strExec.Append(strJson);
               	strExec.Append(");");
				((IHTMLDocument2)webBrowserMap.Document.DomDocument)
        	          .parentWindow.execScript(strExec.ToString(), "javaScript");
			}
			catch (Exception ex)
			{
				FormMain.logger.AddErr(ex);
				return;
			}
        }
		#endregion
		#region 组件生成代码
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing from managed code and when
            // it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser fills the whole control and its own context menu is turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserMap = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserMap
            // 
            this.webBrowserMap.Dock = DockStyle.Fill;
            this.webBrowserMap.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserMap.Location = new System.Drawing.Point(0, 0);
            this.webBrowserMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserMap.Name = "webBrowserMap";
            this.webBrowserMap.Size = new System.Drawing.Size(730, 457);
            this.webBrowserMap.TabIndex = 1;
            // 
            // MapBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.webBrowserMap);
            this.Name = "MapBrowser";
            this.Size = new System.Drawing.Size(730, 457);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
