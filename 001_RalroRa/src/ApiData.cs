// ReSharper disable CheckNamespace

using System;
using System.Collections.Generic;
using System.Text;

namespace RalroRa
{
	public class JsonResult
	{
		public string result;
	}

	/// <summary>
	/// Request body for adding a point under a team. It carries teamId where JsonPt carries the
	/// point's own id.
	/// </summary>
	public class JsonAddPt
	{
		public int teamId;
		public string name;
		public string arriveTime;
		public double lo;
		public double la;
		public string remark;
	}

	public class JsonPt
	{
		public int id;
		public string name;
		public string arriveTime;
		public double lo;
		public double la;
		public string remark;
	}

	public class JsonQueryPts
	{
		public List<JsonPt> points;
	}

	public class JsonLine
	{
		public int id;
		public string name;
		/// <summary>
		/// Here isWarn is an int. PostalLine keeps the same flag as a bool, so any conversion
		/// between the two types has to map it.
		/// </summary>
		public int isWarn;
		public int deviant;
		public string points;
		public string remark;
	}

	public class JsonAddLine
	{
		public int teamId;
		public string name;
		public int isWarn;
		public int deviant;
		public string points;
		public string remark;
	}

	public class JsonRegion
	{
		public int id;
		public string name;
		public int inWarn;
		public int outWarn;
		public string points;
		public string remark;
	}

	public class JsonAddRegion
	{
		public int teamId;
		public string name;
		public int inWarn;
		public int outWarn;
		public string points;
		public string remark;
	}

	/// <summary>
	/// A named point built by Parse from a comma-separated string. name and remark start empty, and
	/// dtArrive starts as the time the object was created.
	/// </summary>
	public class PostalPt
	{
		public string Id;
		public string name = "";
		public DPoint dp;
		public string remark = "";
		public DateTime dtArrive = DateTime.Now;

		/// <summary>
		/// Splits on commas and needs exactly four parts: id, name, then two numbers for the
		/// DPoint. For example, "7,Depot,113.1,23.0" gives Id "7", name "Depot" and DPoint(113.1,
		/// 23.0). A wrong part count, a number that will not parse, or a null input is caught,
		/// logged through FormMain.logger, and turned into a null return, so callers must check for
		/// null rather than catch.
		/// </summary>
		public static PostalPt Parse(string strPt)
		{
			try
			{
				var vs = strPt.Split(',');
				if (vs.Length != 4)
				{
					// The throw is caught a few lines down, so it only serves to send bad part
					// counts into the same log-and-return-null path as parse errors.
					throw new Exception("不是合法的参数串");
				}
				return new PostalPt
				{
					Id = vs[0],
					name = vs[1],
					dp = new DPoint(double.Parse(vs[2]), double.Parse(vs[3])),
					remark = ""
				};
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
				return null;
			}
		}
	}

	/// <summary>
	/// Holds a polyline as a list of DPoint. ParsePt fills the list from a "x,y;x,y" string and
	/// toPtString writes it back in that same form.
	/// </summary>
	public class PostalLine
	{
		public int id;
		public string name = "";
		public int deviant = 1000;
		public List<DPoint> ptList = new List<DPoint>();
		public string remark = "";
		public bool isWarn;
		/// <summary>
		/// Clears ptList first, so each call replaces the previous points rather than appending. On
		/// any exception the error is logged and nothing is rethrown, and points parsed before the
		/// failure stay in the list.
		/// </summary>
		public void ParsePt(string strLine)
		{
			try
			{
				ptList.Clear();
				var vs = strLine.Split(';');
				// The count includes empty segments, because the split keeps them.
				if (vs.Length < 2)
				{
					throw new Exception("最少要两个点才能构成线段");
				}
				for (var i = 0; i < vs.Length; i++)
				{
					// An empty segment ends parsing, so a trailing ";" is accepted. For example,
					// "1,2;3,4;" yields two points. Any segments after an empty one are dropped.
					if (vs[i].Length == 0)
					{
						break;
					}
					// Only the first two comma parts are read, and extra parts are ignored. A
					// segment with no comma makes strPt[1] throw IndexOutOfRangeException, which
					// lands in the catch below.
					var strPt = vs[i].Split(',');
					var pt = new DPoint(double.Parse(strPt[0]), double.Parse(strPt[1]));
                    ptList.Add(pt);
				}
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
			}
		}

		/// <summary>
		/// Joins points with ";" and writes each as lng,lat with six decimals. For example, points
		/// (113.1, 23) and (113.2, 23.5) give "113.100000,23.000000;113.200000,23.500000". This is
		/// the layout ParsePt reads. An empty list returns "".
		/// </summary>
		public string toPtString()
		{
			var sb = new StringBuilder();
			foreach (var dp in ptList)
			{
				// Each appended point text is never empty, so a non-zero length means at least one
				// point is already written and a separator is needed.
				if (sb.Length > 0)
				{
					sb.Append(";");
				}
				sb.Append(dp.lng.ToString("F6") + "," + dp.lat.ToString("F6"));
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// The region counterpart of PostalLine. Its ParsePt and toPtString follow the same rules:
	/// clear first, stop at the first empty segment, log and swallow errors, and write six-decimal
	/// lng,lat pairs joined by ";".
	/// </summary>
	public class PostalRegion
	{
		public int id;
		public string name = "";
		public List<DPoint> ptList = new List<DPoint>();
		public string remark = "";

		public bool inWarn;

		public bool outWarn;

		public void ParsePt(string strRegion)
		{
			try
			{
				ptList.Clear();
				var vs = strRegion.Split(';');
				if (vs.Length < 2)
				{
					throw new Exception("最少要两个点才能构成线段");
				}
				for (var i = 0; i < vs.Length; i++)
				{
					if (vs[i].Length == 0)
					{
						break;
					}
					var strPt = vs[i].Split(',');
					var pt = new DPoint(double.Parse(strPt[0]), double.Parse(strPt[1]));
					ptList.Add(pt);
				}
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
			}
		}

		public string toPtString()
		{
			var sb = new StringBuilder();
			foreach (var dp in ptList)
			{
				if (sb.Length > 0)
				{
					sb.Append(";");
				}
				sb.Append(dp.lng.ToString("F6") + "," + dp.lat.ToString("F6"));
			}
			return sb.ToString();
		}
	}

	public class STAT_PARAM
	{
		public Team team;
		public Car car;
		public int iPage;
		public int iTimeType;
		public int iWeekend;
		/// <summary>
		/// Both dates default to the moment the object is created, so callers set them before use.
		/// </summary>
		public DateTime dtStart = DateTime.Now;
		public DateTime dtEnd = DateTime.Now;
		public int iSpeed = 100;
	}

	public class STAT_PREVIEW_ITEM
	{
		public int carId;
		public int mileage;
		public int speedCount;
		public int offLineCount;
		public int alarmCount;
	}

	public class STAT_SMS_ITEM
	{
		public int carId;
		public int recv;
		public int send;
	}

	public class STAT_MILEAGE_ITEM
	{
		public int count;
		public int dimension;
	}

	public class STAT_SPEED_ITEM
	{
		public int count;
		public int dimension;
	}

	public class STAT_ALARM_DAY_ITEM
	{
		public string time;
		public string desc;
		public string lo;
		public string la;
	}

	public class STAT_ALARM_MONTH_ITEM
	{
		public int count;
		public int dimension;
	}

	public class STAT_OFFLINE_DAY_ITEM
	{
		public string endTime;
		public string startTime;
		public int time;
	}

	/// <summary>
	/// 车的里程统计数据
	/// 公里数_车_里程统计表
	/// </summary>		
	public class STAT_MILE
	{
		public int carId;
		public int count;

		public STAT_MILE()
		{
			carId = 0;
			count = 0;
		}
	}

	public class STAT_LAST_POS
	{
		public int carId;
		public string gpsTime;
		public string address;
	}

	/// <summary>
	/// Wire form of a position. Position.ParseJson reads it, and Position.toJson fills it back,
	/// except for carNO and teamName.
	/// </summary>
	public class JsonPosition
	{
		public int carId; //车辆的ID
		public string carNO;
		public string teamName;
		public string gpstime; //GPS日期,ex: "2008-5-9 20:17:35"
		public int pointed; //定位状况,非零表示无效数据
		public double lo; //经度,ex: 113.1182833f
		public double la; //纬度,ex: 23.0021333f
		public double lng; //谷歌坐标
		public double lat;
		public int speed; //速度
		public int direction; //方向
		public string scode;//十六进制字符串车辆状态码(请换成10进制转换成二进制数组)
		public string acode;//报警状态码(请换成10进制转换成二进制数组)
		public int mileage;//总里程
		public int stopTime;//停车时间

		public string strGGPV;//GPS等级、GSM等级、电源等级、电源电压
	}

	public class JsonSignDp
	{
		public int carId;
		public List<JsonPosition> points;
	}

	public class JsonMAIN_MILE
	{
		public string carNO;
		public bool onceAlert;
		public int carId;
		public int mileage;
		public int nextMileage;
		public bool smsAlert;
		public string smsFmt;
	}

	public class PROBLEM
	{
		public string ProDis;
		public string Contact;
	}

	/// <summary>
	/// 进出时间
	/// </summary>
	public class JsonInOut
	{
		public string inTime;
		public string outTime;
	}

	public class JsonOrder
	{
		public string carNO;
		public string msg;
		public string opUser;
		public int orderID;
		public string remark;
		public string sendTime;
	}

	public class JsonOperator
	{
		public string opDate;
		public string opUser;
		public string operationID;
		public string remark;
	}

	public class JsonStolen
    {
        public int carId;
        public string carNO;
        public string teamName;
        public string stolenTime;        
        public string receiveMan;        
        public string handleMan;        
        public string description;
    }

	public class JsonOverServer
	{
		public string carNO;
		public int carId;
		public string joinTime;
		public int status;
		public string endTime;
	}

	public class JsonDelStolen
	{
		public int carId;
		public string resultTime;
		public string resultMan;
		public string resultRemark;
	}

	public class JsonSW
	{
		public string carNO;
		public int carId;
		public string joinTime;
		public int serviceStatus; //服务状态
		public string serviceTime;
	}

	public class JsonFactory
	{
		public int factoryId;
		public string ident = "";
		public string factoryName = "";
		public string password = "";
		public string linkman = "";
		public string address = "";
		public string tel = "";
		public string email = "";
		public string joinTime = "";

		/// <summary>
		/// Copies every field into a new instance. The string fields share references, but strings
		/// are immutable, so editing a field on the copy never changes the source.
		/// </summary>
		public JsonFactory Clone()
		{
			return new JsonFactory()
			{
				factoryId = this.factoryId,
				ident = this.ident,
				factoryName = this.factoryName,
				password = this.password,
				linkman = this.linkman,
				address = this.address,
				tel = this.tel,
				email = this.email,
				joinTime = this.joinTime
			};
		}
	}

	public class JsonFactoryOnline
	{
		public int online;
		public int sleep;
		public int unuse;
		public int offline;
		public string ident = "";
		public string factoryName = "";
	}

	public class JsonGoods
	{
		public int productId;
		public double price;
		public int count;
		public string name = string.Empty;
		public string describe = string.Empty;
		public bool unShelve = true;
		public double oldrice;
		public int productPriceId;

		public string remark = string.Empty;
	}

	public class JsonPrice
	{
		public double price;
		public int productId;
		public int productPriceId;
		public string remark = string.Empty;
	}

	public class JsonPayInfo
	{
		public double goldNum;
	}

	public class JsonGeo
	{
		public int geoId;
		public int geoType;
		public string geoName = "";
		public int deviant = 100;
		public bool inWarn;
		public bool outWarn;
		public string points = "";
		public string extAttr = "";
		public int ownerType = 0x3;
		public int ownerId;
		public string ownerName = "";

		/// <summary>
		/// Field-by-field copy with the same independence as JsonFactory.Clone, because all fields
		/// are value types or immutable strings.
		/// </summary>
		public JsonGeo Clone()
		{
			return new JsonGeo()
			{
				geoId = this.geoId,
				geoType = this.geoType,
				geoName = this.geoName,
				deviant = this.deviant,
				inWarn = this.inWarn,
				outWarn = this.outWarn,
				points = this.points,
				extAttr = this.extAttr,
				ownerType = this.ownerType,
				ownerId = this.ownerId,
				ownerName = this.ownerName
			};
		}
	}

	public class JsonCar
	{
		public int carId;
		public int teamId;
		public string machineNO;
		public string carNO;
		public string simNO;
		public string psw;
		public string joinTime;
		public string serviceTime;
		public int serviceStatus;
		public int isFree;
		public string machineType;
		public string carType;
		public string model = "";
		public string frameNo = "";
		public string motorNo = "";
		public string carBrand;
		public string carColor;
		public string installPlace;
		public string installPerson;
		public string businessPerson;
		public string buyTime;
		public string carRemark;
		public int carIcon;
		public string driver;
		public string iDNo = "";
		public string ownerMobile1;
		public string ownerMobile2;
		public string ownerMobile3;
		public string ownerMobile4;
		public string ownerMobile5;
		public string driverAddress;
		public string driverFax;
		public string driverCompany;
		public string driverEmail;
		public string specialRequest;
		public string driverRemark;
		public int insuranceFlag;		
		public string bPolicyNo = "";
		public string bName = "";
		public string bIdNo = "";
		public string bTel = "";
		public string bCarType = "";
		public string bCarBrand = "";
		public string bSCard = "";
		public string bCarColour = "";
		public string bFrameNo = "";
		public string bMotorNo = "";
		public string bCarNo = "";
		public string bEffectiveDate = "2000-01-01 00:00:00";
		public string bOverDate = "2000-01-01 00:00:00";
		public string bBuyDate = "2000-01-01 00:00:00";
		public string bPolicyPrice = "";
		public string bCarPrice = "";
		public string bAddress = "";
		public string bBreak = "";
		public string bPics = "";
	}

	public class JsonPayMoney
	{
		public double balance;
		public int balanceType;
		public double newBalance;
		public double oldBalance;
		public string operateTime;
		public int operateType;

		/// <summary>
		/// Maps operateType to display text: 0 and 1 use the resource keys below, and any other
		/// value is shown as its number. For example, 5 becomes "5".
		/// </summary>
		public string OperateType
		{
			get
			{
				if (operateType == 0)
				{
					return FormStartup.lc.GetStringRes("str_pay_system");
				}
				else if (1 == operateType)
				{
					return FormStartup.lc.GetStringRes("str_pay_person");
				}
				else
				{
					return operateType.ToString();
				}
			}
		}

		/// <summary>
		/// Same mapping pattern as OperateType: 0 uses the deductions key, 1 the recharge key, and
		/// any other value its number as text.
		/// </summary>
		public string BalanceType
		{
			get
			{
				if (balanceType == 0)
				{
					return FormStartup.lc.GetStringRes("str_pay_deductions");
				}
				else if (1 == balanceType)
				{
					return FormStartup.lc.GetStringRes("str_pay_recharge");
				}
				else
				{
					return balanceType.ToString();
				}
			}
		}
	}

	public class JsonPayCarServer
	{
		public int carId;
		public string carNO;
		public int id;
		public int type;
		public string ip;
		public string newServiceTime;
		public string oldServiceTime;
		public string operateTime;

		/// <summary>
		/// Values 0 through 3 map to four resource keys, and anything else falls back to the number
		/// as text, so unknown server values still display.
		/// </summary>
		public string Type
		{
			get
			{
				switch (type)
				{
					case 0:
						return FormStartup.lc.GetStringRes("str_pay_admin");
					case 1:
						return FormStartup.lc.GetStringRes("str_pay_sub_admin");
					case 2:
						return FormStartup.lc.GetStringRes("str_pay_team");
					case 3:
						return FormStartup.lc.GetStringRes("str_pay_car");
					default:
						return type.ToString();
				}
			}
		}
	}

	public class JsonPayLess
	{
		public string modifyTime;
		public double newPrice;
		public double oldPrice;
		public int productId;
	}

	public class JsonPayCard
	{
		public int count;
		public int newCount;
		public int oldCount;
		public string operateTime;
		public int productId;
		public int type;

		/// <summary>
		/// 0 maps to the use key, 1 to the buy key, and other values show as digits.
		/// </summary>
		public string Type
		{
			get
			{
				if (type == 0)
				{
					return FormStartup.lc.GetStringRes("str_pay_use");
				}
				else if (1 == type)
				{
					return FormStartup.lc.GetStringRes("str_pay_buy");
				}
				else
				{
					return type.ToString();
				}
			}
		}
	}

	public class JsonServer
	{
		public int id;
		public string name;

		/// <summary>
		/// Returns the literal text "null" when name is null, so the result is never a null
		/// reference.
		/// </summary>
		public override string ToString()
		{
			return name ?? "null";
		}
	}

	public class JsonJointime
	{
		public string key;
		public string value;
		public string name;
	}

	public class AliPayOrder
	{
		public string createTime;
		public string ip;
		public double money;
		public int operaterId;
		public int operaterType;
		public string orderNumber;
		public int rechargeId;
		public string remark;
		public int state;

		/// <summary>
		/// Only state 1 counts as paid. Every other value, including unexpected ones, shows the
		/// pay-now text.
		/// </summary>
		public string State
		{
			get
			{
				if (1 == state)
				{
					return FormStartup.lc.GetStringRes("str_order_paid");
				}
				else
				{
					return FormStartup.lc.GetStringRes("str_order_pay_now");
				}
			}
		}

		/// <summary>
		/// Formats with two fixed decimals in the current culture. For example, 12.5 becomes
		/// "12.50".
		/// </summary>
		public string Money
		{
			get
			{
				return money.ToString("f2");
			}
		}

		/// <summary>
		/// Empty for a paid order (state 1). Otherwise it is the cancel-order text, which mirrors
		/// the State rule.
		/// </summary>
		public string Operate
		{
			get
			{
				if (1 == state)
				{
					return string.Empty;
				}
				else
				{
					return FormStartup.lc.GetStringRes("str_cancel_order");
				}
			}
		}
	}

	public class CreateAliPayOrderResult
	{
		public bool res;
		public AliPayOrder result;
	}

	public class SmsRecord
	{
		public int carId;
		public string carNO;
		public string machineNO;
		public string cont;
		public string dateTime;
		public string phone;
		public string simNO;
		public string driverTel;
	}

	/// <summary>
	/// Column names plus rows, where each row is a string array. Both lists start empty rather than
	/// null.
	/// </summary>
	public class JsonTable
	{
		public List<string> cols = new List<string>();
		public List<string[]> rows = new List<string[]>();
	}

	public class JsonOfflineOrder
	{
		public int recordID;
		public int carID;
		public string paramName;
		public string paramValue;
		public int paramType;
		public int paramTimes;
		public string completeDt;
		/// <summary>
		/// Builds an OfflineOrder and upper-cases paramName and paramValue, so later exact
		/// comparisons such as "FAIL" in ParamValueIsRight ignore the server's casing. A null name
		/// or value becomes an empty string.
		/// </summary>
		public OfflineOrder toOfflineOrder()
		{
			var res = new OfflineOrder()
			{
				recordID = this.recordID,
				carID = this.carID,
			};
			res.paramName = (this.paramName ?? string.Empty).ToUpper();
			res.paramValue = (this.paramValue ?? string.Empty).ToUpper();
			res.paramType = this.paramType;
			res.paramTimes = this.paramTimes;
			DateTime dt;
			// TryParse returns false for null, empty or unparseable text. In that case completeDt
			// becomes DateTime.MinValue instead of an exception being thrown.
			if (DateTime.TryParse(this.completeDt, out dt) == false)
			{
				dt = DateTime.MinValue;
			}
			res.completeDt = dt;
			return res;
		}
	}

	public class OfflineOrder
	{
		/// <summary>
		/// False when paramValue is null, empty or exactly "FAIL", and true otherwise. Orders made
		/// by toOfflineOrder are already upper-case, so "fail" from the server has become "FAIL"
		/// and is rejected.
		/// </summary>
		public bool ParamValueIsRight
		{
			get
			{
				if (string.IsNullOrEmpty(this.paramValue))
				{
					return false;
				}

				if (this.paramValue == "FAIL")
				{
					return false;
				}

				return true;
			}
		}
		public int recordID;
		public int carID;
		public string paramName;
		public string paramValue;
		public int paramType;
		public int paramTimes;
		public DateTime completeDt;
	}

	public class BatObj
	{
		public int carId;
		public string machineNO;
		public string msg;

		/// <summary>
		/// Starts the strings as empty rather than null, so they can be concatenated or compared
		/// without null checks.
		/// </summary>
		public BatObj()
		{
			machineNO = string.Empty;
			msg = string.Empty;
			carId = 0;
		}
	}

	public class DwRegCode
	{
		public string applyTime;
		public string regisCode;
		public string remark;
		public string validDays;
	}
	public class OnlineConstStr
	{
		public int constId;
		public int constType;
		public string constHans;
		public string constHant;
		public string constUS;
		/// <summary>
		/// "en-US" selects constUS. Every other value, including "zh-Hans" and unrecognised tags,
		/// returns constHans.
		/// </summary>
		public string GetDesStringByLang(string lang)
		{
			if (lang == "en-US")
			{
				return this.constUS;
			}
			else if (lang == "zh-Hans")
			{
				return this.constHans;
			}
			return this.constHans;
		}
	}

	/// <summary>
	/// 服务端的开关
	/// </summary>
	public class ServerSwitch
	{
		/// <summary>
		/// 开关的类型。0：组织架构类型的开关；1：用户类型的开关
		/// </summary>
		public int type;
		/// <summary>
		/// 关联开关类型的id
		/// </summary>
		public int id;
		/// <summary>
		/// 开关是否打开
		/// </summary>
		public bool isOpen;
		/// <summary>
		/// 权限类型。0：顾问，1：客服，2：分公司资料操作员，3：资料操作员，4：客户，5：售后服务员，
		/// 6：终端管理员，7：采购财务员，8：技术员，9：设备进货流通员，10：普通协议客户，11：非协议客户
		/// </summary>
		public int permissionType;
	}

	/// <summary>
	/// A decoded position. The static text tables are filled by LoadStr and optionally extended by
	/// InitStrFromServer, and the Scode and Acode setters turn raw codes into readable Status and
	/// Alarm text through those tables. Instances come from Parse, ParseAlarmPosition or ParseJson,
	/// and ToString and toJson turn them back out.
	/// </summary>
	public class Position
	{
		public string GpsTime = "";									//GPS日期,ex: "2008-5-9 20:17:35"
		public int Pointed;   //定位状况,非零表示无效数据
		public double Lo;                           //经度,ex: 113.1182833f
		public double La;                           //纬度,ex: 23.0021333f
		public double Lng;                          //谷歌坐标
		public double Lat;
		public int Speed;						    //速度
		/// <summary>
		/// Reachable only through the Direction property, which reads and writes it without any
		/// checks.
		/// </summary>
		int direction;								//方向

		/// <summary>
		/// These four are only changed together: setting Scode or Acode stores the raw code and
		/// recomputes status or alarm, so the text never lags behind the code.
		/// </summary>
		string scode = "";//十六进制字符串车辆状态码(请换成10进制转换成二进制数组)
		string acode = "";//报警状态码(请换成10进制转换成二进制数组)
		string status = "";
		string alarm = "";
		public int Mileage;//总里程
		public int StopTime;//停车时间
		public double MileageToday;//当日里程(其它版本的 ExcelOutport 读取，当前协议不下发)
		public int AlarmHandle;//报警处理：0无报警，1未解除，2已解除(其它版本的 MapBrowserHY 读取，当前协议不下发)

		public string StrGGP = "";//GPS等级、GSM等级、电源等级、电源电压

		public string carNO = "";
		public string teamName = "";

		/// <summary>
		/// -1 stands for "not parsed". The levels change only when ParseGGP receives a non-empty
		/// string.
		/// </summary>
		public int LevelGPS = -1;
		public int LevelGSM = -1;
		public int LevelPOWER = -1;
		public double Voltage = -1;
		public string strDesc;
		/// <summary>
		/// 车辆ID
		/// </summary>
		public int CarID;


		/// <summary>
		/// All four stay null until LoadStr runs. DirStr and PointedStr read DIR and POINTED
		/// directly and would throw NullReferenceException before then. ParseStatus and ParseAlarm
		/// would instead catch that error and return "".
		/// </summary>
		private static string[] DIR;
		private static string[] POINTED;
		public static string[] CAR_STATUS;
		public static string[] CAR_ALARM;


		/* 车辆状态码,标示车辆当前状态 */
		public const int STATUS_LOCK = 0;               //布防
		public const int STATUS_UNLOCK = 1;             //撤防
		public const int STATUS_SLEEP = 2;             //发中 gprs休眠 
		public const int STATUS_POWEROFF = 3;          //停电
		public const int STATUS_MOVE = 4;               //移动
		public const int STATUS_ACCON = 5;                 //ACC状态
		public const int STATUS_DOORON = 6;                //车门状态
		public const int STATUS_OILOFF = 7;                //断油电状态
		public const int STATUS_SWON = 8;                  //切换主副卡状态
		public const int STATUS_EMLOCK = 9;            //未知
		/*报警码,标示车辆当前出现的异常情况*/
		public const int ALARM_POWER_LACK = 0;			//电源欠压报警
		public const int ALARM_CAR_MOVED = 1;			//车辆位置移动报警
		public const int ALARM_SOS = 2;					//SOS紧急救援报警
		public const int ALARM_DOOR_OPENED = 3;			//车门打开报警
		public const int ALARM_BATTERY_BREAK = 4;		//电池拆除报警
		public const int ALARM_SHAKING = 5;				//非法受到震动报警
		public const int ALARM_STOLEN = 6;				//非法进入被盗状态
		public const int ALARM_DEVIANT = 7;				//车辆脱离预置轨迹报警
		public const int ALARM_ENTER = 8;				//进入预警半径
		public const int ALARM_LEAVE = 9;				//离开预警半径
		public const int ALARM_STOP_TIMEOUT = 10;		//停车超时报警
		public const int ALARM_SPEEDING = 11;			//超速报警
		public const int ALARM_ACCON = 12;				//ACC打开
		public const int ALARM_IN_POINT = 13;			//进出点报警
		public const int ALARM_OUT_POINT = 14;
		public const int ALARM_IN_LINE = 15;			//进出路线报警
		public const int ALARM_OUT_LINE = 16;
		public const int ALARM_IN_REGION = 17;			//进出区域报警		
		public const int ALARM_OUT_REGION = 18;
		public const int ALARM_EXPOSURE = 19;			//曝光
		public const int ALARM_DESTROY = 20;			//基本配置被更改或清除
		public const int ALARM_SYSTEM_STATUS = 21;		//终端系统故障
		public const int ALARM_OFFLINE_TIMEOUT = 22;	//离线超时报警		
		/// <summary>
		/// Builds every text table from resources and must run before any Position decodes codes or
		/// any call to InitStrFromServer. Calling it again discards any server-supplied entries
		/// added by InitStrFromServer.
		/// </summary>
		public static void LoadStr()
		{
			DIR = new string[]{FormStartup.lc.GetStringRes("str_direction_1"), FormStartup.lc.GetStringRes("str_direction_2"), FormStartup.lc.GetStringRes("str_direction_3"), FormStartup.lc.GetStringRes("str_direction_4"), FormStartup.lc.GetStringRes("str_direction_5"), FormStartup.lc.GetStringRes("str_direction_6"), FormStartup.lc.GetStringRes("str_direction_7"), FormStartup.lc.GetStringRes("str_direction_8")};
			// Index equals the Pointed value, so Pointed 0, 1 and 2 read the three keys in this
			// order.
			POINTED = new string[]{FormStartup.lc.GetStringRes("str_dw_status_failed"), FormStartup.lc.GetStringRes("str_dw_status_normal"), FormStartup.lc.GetStringRes("str_dw_status_cell")};
			// Index is the status code, and the key order is not numeric. For example, code 2
			// reads str_car_status_9 and code 4 reads str_car_status_10.
			CAR_STATUS = new string[] {FormStartup.lc.GetStringRes("str_car_status_1"), FormStartup.lc.GetStringRes("str_car_status_2"), FormStartup.lc.GetStringRes("str_car_status_9"), FormStartup.lc.GetStringRes("str_car_status_3"), FormStartup.lc.GetStringRes("str_car_status_10"), FormStartup.lc.GetStringRes("str_car_status_4"), FormStartup.lc.GetStringRes("str_car_status_5"), FormStartup.lc.GetStringRes("str_car_status_6"), FormStartup.lc.GetStringRes("str_car_status_7"), FormStartup.lc.GetStringRes("str_car_status_8")};

			// Alarm code k reads key k+1 for codes 0 to 23. Codes 24 to 28 and 31 reuse
			// str_car_alarm_0, the same text ParseAlarm gives for out-of-range codes. Codes 29 and
			// 30 read keys 30 and 31. The table has 32 entries.
			CAR_ALARM = new string[] {FormStartup.lc.GetStringRes("str_car_alarm_1"), FormStartup.lc.GetStringRes("str_car_alarm_2"), FormStartup.lc.GetStringRes("str_car_alarm_3"), FormStartup.lc.GetStringRes("str_car_alarm_4"), FormStartup.lc.GetStringRes("str_car_alarm_5"), FormStartup.lc.GetStringRes("str_car_alarm_6"), FormStartup.lc.GetStringRes("str_car_alarm_7"), FormStartup.lc.GetStringRes("str_car_alarm_8"), FormStartup.lc.GetStringRes("str_car_alarm_9"), FormStartup.lc.GetStringRes("str_car_alarm_10"), FormStartup.lc.GetStringRes("str_car_alarm_11"), FormStartup.lc.GetStringRes("str_car_alarm_12"), FormStartup.lc.GetStringRes("str_car_alarm_13"), FormStartup.lc.GetStringRes("str_car_alarm_14"), FormStartup.lc.GetStringRes("str_car_alarm_15"), FormStartup.lc.GetStringRes("str_car_alarm_16"), FormStartup.lc.GetStringRes("str_car_alarm_17"), FormStartup.lc.GetStringRes("str_car_alarm_18"), FormStartup.lc.GetStringRes("str_car_alarm_19"), FormStartup.lc.GetStringRes("str_car_alarm_20"), FormStartup.lc.GetStringRes("str_car_alarm_21"), FormStartup.lc.GetStringRes("str_car_alarm_22"), FormStartup.lc.GetStringRes("str_car_alarm_23"), FormStartup.lc.GetStringRes("str_car_alarm_24"), FormStartup.lc.GetStringRes("str_car_alarm_0"), FormStartup.lc.GetStringRes("str_car_alarm_0"), FormStartup.lc.GetStringRes("str_car_alarm_0"), FormStartup.lc.GetStringRes("str_car_alarm_0"), FormStartup.lc.GetStringRes("str_car_alarm_0"), FormStartup.lc.GetStringRes("str_car_alarm_30"), FormStartup.lc.GetStringRes("str_car_alarm_31"), FormStartup.lc.GetStringRes("str_car_alarm_0")};
		}

		/// <summary>
		/// Overlays server-supplied texts onto copies of CAR_STATUS (constType 0) and CAR_ALARM
		/// (constType 1), and ignores other types. Each text is picked with Config.StrLanguage. A
		/// later entry with the same id overwrites an earlier one. LoadStr must have run first,
		/// because AddRange on a null array throws.
		/// </summary>
		public static void InitStrFromServer(List<OnlineConstStr> re)
		{
			var tmpStatus = new List<string>();
			tmpStatus.AddRange(CAR_STATUS);
			var tmpAlarm = new List<string>();
			tmpAlarm.AddRange(CAR_ALARM);
			foreach (var cs in re)
			{
				if (cs.constType == 0)
				{
					// Pads the table with the unknown-status text up to constId, then the
					// assignment below overwrites the last slot. For example, with 10 entries and
					// constId 12, indices 10 to 12 are added and index 12 gets the server text. A
					// negative constId skips padding and makes the indexer throw, which is not
					// caught here.
					if (tmpStatus.Count <= cs.constId)
					{
						for (int i = tmpStatus.Count; i <= cs.constId; i++)
						{
							tmpStatus.Add(FormStartup.lc.GetStringRes("str_car_status_11"));
						}
					}
					tmpStatus[cs.constId] = cs.GetDesStringByLang(Config.StrLanguage);
				}
				else if (cs.constType == 1)
				{
					if (tmpAlarm.Count <= cs.constId)
					{
						for (int i = tmpAlarm.Count; i <= cs.constId; i++)
						{
							tmpAlarm.Add(FormStartup.lc.GetStringRes("str_car_alarm_0"));
						}
					}
					tmpAlarm[cs.constId] = cs.GetDesStringByLang(Config.StrLanguage);
				}
			}
			// The shared arrays are replaced only after the whole loop succeeds, so an exception
			// midway leaves the previous tables in place.
			CAR_ALARM = tmpAlarm.ToArray();
			CAR_STATUS = tmpStatus.ToArray();
		}

		public int Direction
		{
			get { return direction; }
			set { direction = value; }
		}


		/// <summary>
		/// Rounds the heading in degrees to the nearest 45-degree sector and wraps with % 8. For
		/// example, 100 becomes 2.22, then 2, and 350 becomes 7.78, then 8, then 0. Math.Round uses
		/// banker's rounding, so 22.5 goes to 0 and 67.5 goes to 2. Headings from 0 to 359 always
		/// give 0 to 7.
		/// </summary>
		public int Direction8
		{
			get { return ((int)Math.Round((Direction / 45.0d))) % 8; }
		}


		/// <summary>
		/// Uses the DIR entry for the sector and falls back to the Unknown resource text only when
		/// the index is not below DIR's length.
		/// </summary>
		public string DirStr
		{
			get { return Direction8 < DIR.Length ? DIR[Direction8] : FormStartup.lc.GetStringRes("Unknown"); }
		}

		public string PointedStr
		{
			get { return Pointed < POINTED.Length ? POINTED[Pointed] : FormStartup.lc.GetStringRes("Unknown"); }
		}

		public string Scode
		{
			get { return scode; }
			// Recomputes the status text on every assignment, so assigning the same code again
			// still reparses it.
			set
			{
				scode = value;
				status = ParseStatus(value);
			}
		}

		public string Acode
		{
			get { return acode; }
			set
			{
				acode = value;
				alarm = ParseAlarm(value);
			}
		}

		public string Status
		{
			get { return status; }
		}

		public string Alarm
		{
			get { return alarm; }
		}



		public override string ToString()
		{
			var buf = new StringBuilder(GpsTime).Append('\u000e');
			buf.Append(Pointed).Append('\u000e')
			.Append(Lo).Append('\u000e');

			buf.Append(La).Append('\u000e')
			.Append(Speed).Append('\u000e');

			buf.Append(Direction).Append('\u000e')
			.Append(Scode).Append('\u000e');

			buf.Append(Acode).Append('\u000e');

			buf.Append(StopTime);

			return buf.ToString();
		}
		/// <summary>
		/// Copies fields one to one into a new JsonPosition. carNO, teamName and the parsed GGP
		/// levels are left unset. Any exception is logged and gives null.
		/// </summary>
		public JsonPosition toJson()
		{
			try
			{
				var ret = new JsonPosition();

				ret.carId = CarID;
				ret.gpstime = this.GpsTime;
				ret.pointed = this.Pointed;
				ret.lo = this.Lo;
				ret.la = this.La;
				ret.speed = this.Speed;
				ret.direction = this.Direction;
				ret.scode = this.Scode;
				ret.acode = this.Acode;
				ret.mileage = this.Mileage;
				ret.stopTime = this.StopTime;
				ret.lng = this.Lng;
				ret.lat = this.Lat;
				ret.strGGPV = this.StrGGP;

				return ret;
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
				return null;
			}
		}
		public static Position Parse(string s)
		{
			var p = new Position();
			var vs = s.Split('\u000e');
			try
			{
				p.GpsTime = Pub.bjToLocal(DateTime.Parse(vs[0])).ToString(Pub.strDateTimeFormat);
				p.Pointed = int.Parse(vs[1]);
				p.Lo = double.Parse(vs[2]);
				p.La = double.Parse(vs[3]);
				p.Speed = int.Parse(vs[4]);
				p.Direction = int.Parse(vs[5]);
				p.Scode = vs[6];
				p.Acode = vs[7];
				p.StopTime = int.Parse(vs[8]);
                // A tenth field is optional. When present it feeds ParseGGP, which sets StrGGP and
                // the level fields.
                if (vs.Length > 9)
                {
                    p.ParseGGP(vs[9]);
                }
				return p;
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
				return null;
			}

		}

		/// <summary>
		/// Uses a different layout from Parse: field 0 is not read, carId is field 1, and the
		/// position fields shift up by one. carNO and teamName are fields 11 and 12, so at least 13
		/// fields are required. The time is formatted with a fixed "yyyy-MM-dd HH:mm:ss" pattern
		/// rather than Pub.strDateTimeFormat. Failures are logged and return null.
		/// </summary>
		public static Position ParseAlarmPosition(string s)
		{
			var p = new Position();
			var vs = s.Split('\u000e');
			try
			{
				p.CarID = int.Parse(vs[1]);
				p.GpsTime = Pub.bjToLocal(DateTime.Parse(vs[2])).ToString("yyyy-MM-dd HH:mm:ss");
				p.Pointed = int.Parse(vs[3]);
				p.Lo = double.Parse(vs[4]);
				p.La = double.Parse(vs[5]);
				p.Speed = int.Parse(vs[6]);
				p.Direction = int.Parse(vs[7]);
                p.Scode = vs[8];
                p.Acode = vs[9];
				p.StopTime = int.Parse(vs[10]);
                p.carNO = vs[11];
                p.teamName = vs[12];

				return p;
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
			}

			return null;
		}
		/// <summary>
		/// Copies a JsonPosition into a Position, converting gpstime with Pub.bjToLocal. A gpstime
		/// that will not parse is logged and returns null. A null scode or acode reaches
		/// ParseStatus or ParseAlarm, which log the error and leave that text empty.
		/// </summary>
		public static Position ParseJson(JsonPosition jp)
		{
			var p = new Position();
			try
			{
				p.CarID = jp.carId;
				p.carNO = jp.carNO;
				p.teamName = jp.teamName;
                // Null or empty times are copied unchanged, so GpsTime can end up null here,
                // unlike the "" default.
                if ("" == jp.gpstime || jp.gpstime == null)
                {
                    p.GpsTime = jp.gpstime;
                }
                else
                {
					p.GpsTime = Pub.bjToLocal(DateTime.Parse(jp.gpstime)).ToString(Pub.strDateTimeFormat);
				}
				
				p.Pointed = jp.pointed;
				p.Lo = jp.lo;
				p.La = jp.la;
				p.Speed = jp.speed;
				p.Direction = jp.direction;
				p.Scode = jp.scode;
				p.Acode = jp.acode;
				p.Mileage = jp.mileage;
				p.StopTime = jp.stopTime;
				p.Lng = jp.lng;
				p.Lat = jp.lat;
				// StrGGP is set directly without ParseGGP, so LevelGPS, LevelGSM, LevelPOWER and
				// Voltage stay at -1 for JSON-built positions.
				p.StrGGP = jp.strGGPV;

				return p;
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
			}

			return null;
		}

        /// <summary>
        /// Decodes "s:code:code..." into comma-joined status texts. For example, "s:0:5" gives
        /// CAR_STATUS[0] + "," + CAR_STATUS[5]. Text not starting with "s" gives "". A code at or
        /// above the table length shows str_car_status_11. A non-numeric or negative code, or a
        /// null input, throws and the whole result becomes "" after logging.
        /// </summary>
        public static string ParseStatus(string s)
		{
			try
			{
				var ret = "";
				if (s.StartsWith("s"))
				{
					var vs = s.Split(':');
					for (var i = 1; i < vs.Length; i++)
					{
						var code = int.Parse(vs[i]);
						if (ret.Length > 0)
						{
							ret += ",";
						}
						if (code < CAR_STATUS.Length)
						{
							ret += CAR_STATUS[code];
						}
						else
						{
							ret += FormStartup.lc.GetStringRes("str_car_status_11");
						}
					}
				}
				return ret;
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
				return "";
			}
		}
        /// <summary>
        /// Decodes "a:code[,extra]:..." into comma-joined alarm texts. For example, "a:11,120:2"
        /// gives CAR_ALARM[11] + "[120]" + "," + CAR_ALARM[2]. Text not starting with "a" gives "".
        /// Unknown high codes show str_car_alarm_0 and drop the extra part. Parse errors or a null
        /// input log and return "".
        /// </summary>
        public static string ParseAlarm(string a)
		{
			try
			{
				var ret = "";
				if (a.StartsWith("a"))
				{
					var vs = a.Split(':');
					for (var i = 1; i < vs.Length; i++)
					{
						var vt = vs[i].Split(',');

						var code = int.Parse(vt[0]);
						if (ret.Length > 0)
						{
							ret += ",";
						}
						if (code < CAR_ALARM.Length)
						{
							ret += CAR_ALARM[code];
							// Only the first part after the comma is bracketed, and any further
							// comma parts are ignored.
							if (vt.Length > 1)
							{
								ret += "[" + vt[1] + "]";
							}
						}
						else
						{
							ret += FormStartup.lc.GetStringRes("str_car_alarm_0");
						}
					}
				}
				return ret;
			}
			catch (Exception e)
			{
				FormMain.logger.AddErr(e);
				return "";
			}
		}

		/// <summary>
		/// 解析GGP字符串
		/// </summary>
		/// <param name="strGGP"></param>
		protected void ParseGGP(string strGGP)
		{
			if (strGGP == null || strGGP.Equals(""))
			{
				return;
			}

			StrGGP = strGGP;

			// Starting values of -1 go in by ref. Whatever Pub.parseGGP leaves in them is stored,
			// so an unchanged value keeps the "not parsed" marker.
			var gps = -1;
			var gsm = -1;
			var power = -1;
			var voltage = -1.0;
			Pub.parseGGP(strGGP, ref gps, ref gsm, ref power, ref voltage);
			LevelGPS = gps;
			LevelGSM = gsm;
			LevelPOWER = power;
			Voltage = voltage;
		}
	}

	/// <summary>
	/// Holds a car with check-in and check-out times as display strings. Both times start empty.
	/// </summary>
	public class CheckInCheckOut
	{
		private Car car;
		public Car Car
		{
			get { return car; }
			set { car = value; }
		}

		private string timeCheckIn = "";
		public string TimeCheckIn
		{
			get { return timeCheckIn; }
			set { timeCheckIn = value; }
		}

		private string timeCheckOut = "";
		public string TimeCheckOut
		{
			get { return timeCheckOut; }
			set { timeCheckOut = value; }
		}

		/// <summary>
		/// Converts non-empty times with Pub.bjToLocal and copies null or empty ones unchanged.
		/// There is no try here, so a null jio or an unparseable time throws to the caller instead
		/// of being logged.
		/// </summary>
		public static CheckInCheckOut ParseJson(JsonInOut jio)
		{
			var cico = new CheckInCheckOut();

			if ("" == jio.inTime || jio.inTime == null)
            {
				cico.TimeCheckIn = jio.inTime;
            }
            else
            {
				// This assigns the backing field directly, while the other branches go through the
				// properties. The result is the same, because the properties have no extra logic.
				cico.timeCheckIn = Pub.bjToLocal(DateTime.Parse(jio.inTime)).ToString(Pub.strDateTimeFormat);
			}
			if ("" == jio.outTime || jio.outTime == null)
			{
				cico.TimeCheckOut = jio.outTime;
			}
			else
			{
				cico.TimeCheckOut = Pub.bjToLocal(DateTime.Parse(jio.outTime)).ToString(Pub.strDateTimeFormat);
			}

			return cico;
		}
	}
}
// ReSharper restore CheckNamespace
