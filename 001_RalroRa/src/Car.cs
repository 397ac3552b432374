using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// Team membership is kept twice, as the number teamID and the object team; the parsers resolve
    /// the object from the number through FormMain.user.
    /// </summary>
    public class Car
    {
        // ================= 通过Web接口获取的信息 =================
        private int carID;              // 车ID
        private int teamID;             // 车队ID
        private string carNO;           // 车牌号
        private string simNO;           // 车载卡号
        private string machineNO;       // 终端序列号
        private string controlPassword; // 控制密码
        private string machineType;     // 终端型号
        /// <summary>
        /// Defaults to Config.PreProtocol in both constructors; jsonParse never sets it, so
        /// JSON-built cars keep that default.
        /// </summary>
        private int protocol;           // 协议类型
        /// <summary>
        /// Defaults to Config.PreRouteway; like protocol, it travels only in the text layout
        /// written by ToString and read by Parse.
        /// </summary>
        private int routeway;           // 数据包协议
        private string carType;         // 车类型
        private string carBrand;        // 车品牌
        private string carColor;        // 车颜色
        private string installPlace;    // 安装地点
        private string installPerson;   // 安装人员
        private string businessPerson;  // 业务员
        /// <summary>
        /// Normally a local date-time string in Pub.strDateTimeFormat, but Parse_V4 stores only "1"
        /// or "" here as a flag, and Clone and isEquals carry that flag.
        /// </summary>
        private string joinTime;        // 加入时间
        /// <summary>
        /// Both constructors set it to one year after construction time; jsonParse sets it to ""
        /// when the JSON value is empty.
        /// </summary>
        private string overServiceTime; // 服务到期时间
        private string carRemark;       // 车备注
        private string driver;                          // 司机姓名
        /// <summary>
        /// Five public contact numbers; all five go into every outgoing format, in the order 1 to
        /// 5.
        /// </summary>
        public string ownerMobile1, ownerMobile2, ownerMobile3, ownerMobile4, ownerMobile5;         // 联系手机
        private string password;                        // 司机密码
        private string driverAddress;                   // 司机地址
        private string driverFax;                       // 司机传真
        private string driverCompany;                   // 司机单位
        private string driverEmail;                     // 司机邮箱
        private string buyTime;                         // 购买时间
        /// <summary>
        /// Written to the web as serviceStatus; Parse_V4 reads it from the first character of its
        /// flag field.
        /// </summary>
        private int stoped;                             // 司机被锁
        private string specialRequest;                  // 特殊需求
        private string driverRemark;                    // 司机备注

        // V3.0专用：
        public string model, frameNo, motorNo;  // 车辆型号、车架号、发动机号
        /// <summary>
        /// Integer sent as-is; only the web formats and the full branch of Clone carry it, ToString
        /// does not.
        /// </summary>
        public int insuranceFlag;               // 有无交强险
        public string iDNo;                     // 司机身份证号

        // 其它版本的信息面板(Info/ManInfo)、MapBrowserHY、ExcelOutport 读取，当前协议不下发
        public string ICCID;                    // SIM卡ICCID
        public string Birthday;                 // 生日
        public int Sex = -1;                    // 性别：0男，1女，-1未知
        public int Ttype = 1;                   // 终端类型：1车载，其它为个人
        public string Addr;                     // 位置地址

        //保险基本信息
        public string bPolicyNo;
        public string bName;
        public string bIdNo;
        public string bTel;
        public string bCarType;
        public string bCarBrand;
        public string bSCard;
        public string bCarColour;
        public string bFrameNo;
        public string bMotorNo;
        public string bCarNo;
        public string bEffectiveDate;
        public string bOverDate;
        public string bBuyDate;
        /// <summary>
        /// Prices are kept as text, and both constructors start them at "0.00".
        /// </summary>
        public string bPolicyPrice;
        public string bCarPrice;
        public string bAddress;
        public string bBreak;
        public string bPics;

        /// <summary>
        /// Filled by the parsers from FormMain.user.GetTeamByID(teamID) and left null when no team
        /// matches; setting TeamID alone does not change it.
        /// </summary>
        private Team team;              // 车队
        /// <summary>
        /// Neither Clone nor any serializer in this class touches it.
        /// </summary>
        private Position pos;           // 车位置

        private bool isStolen;          // 车被盗
        /// <summary>
        /// No serializer in this class reads or writes it.
        /// </summary>
        private int totalMileage;       // 总里程

        //用于监控界面
        private TreeNode node;                  // 车辆树节点
        private ListViewItem itemInWatch;       // 被监控车列表项

        ///<summary>
        /// 车辆自定义图标-2014-02-13、主要用于监控界面大巴图标的呈现
        /// -1：未设置
        /// 0：普通车辆
        /// 1-10：自定义图标标号
        ///</summary>
        private int carIcon;

        //绑定前台参数
        private bool isWatched;         // 是否正在监控
        public static string ClassName = "Car";

        /// <summary>
        /// Three fixed transport labels; nothing here checks routeway against the array's length.
        /// </summary>
        public static string[] RoutewayList = new string[] { "GPRS(TCP)", "GPRS(UDP)", "HTTP(TCP)" };
        /// <summary>
        /// These three stay null until LoadStr runs.
        /// </summary>
        public static string[] PROTOCOL = null;
        public static string[] SERVICE_STATUS = null;
        public static string[] STOLEN_STATUS = null;
        /// <summary>
        /// Online state is kept only in memory; no format in this class writes it.
        /// </summary>
        private bool isOnline;

        /// <summary>
        /// Reads localized text through FormStartup.lc, so it can only run once that object exists.
        /// STOLEN_STATUS reuses the first label of SERVICE_STATUS.
        /// </summary>
        public static void LoadStr()
        {
            PROTOCOL = new string[3] { FormStartup.lc.GetStringRes("str_protocol_1"), FormStartup.lc.GetStringRes("str_protocol_2"), FormStartup.lc.GetStringRes("str_protocol_3") };
            SERVICE_STATUS = new string[2] { FormStartup.lc.GetStringRes("str_car_sta_1"), FormStartup.lc.GetStringRes("str_car_sta_2") };
            STOLEN_STATUS = new string[2] { FormStartup.lc.GetStringRes("str_car_sta_1"), FormStartup.lc.GetStringRes("str_car_sta_3") };
        }

        //是否有获取基本信息-车牌、车队、车载ID等
        public bool isBaseInfo = false;

        //是否是免费车辆
        public bool isFree = false;

        public int iGpsInterval = 0;                // 位置上报间隔

        /// <summary>
        /// Each constructor creates a fresh empty list; Clone does not copy it.
        /// </summary>
        public LinkedList<Position> alarmList;      // 报警链表

        /// <summary>
        /// Created empty by each constructor and not copied by Clone.
        /// </summary>
        public List<OfflineOrder> offlineOrder;     // 离线命令（未被下发的离线命令）

        /// <summary>
        /// Linear search that returns the first order whose paramName and paramType both match, or
        /// null when none does or the list is empty.
        /// </summary>
        public OfflineOrder getOfflineOrderByName(string name, int type)
        {
            foreach (OfflineOrder order in this.offlineOrder)
            {
                if (order.paramName == name && order.paramType == type)
                {
                    return order;
                }
            }
            return null;
        }

        /// <summary>
        /// Gives every string field that getWebParamList reads a non-null value (empty, "0.00" or a
        /// date text), because that method calls ToString() on each one.
        /// </summary>
        public Car()
        {
            carNO = "";
            simNO = "";
            machineNO = "";
            controlPassword = "";
            machineType = "";
            protocol = Config.PreProtocol;
            routeway = Config.PreRouteway;
            carType = "";
            carBrand = "";
            carColor = "";
            installPlace = "";
            installPerson = "";
            businessPerson = "";
            // Pub.DateTimeStr is also the default for buyTime and the three insurance dates.
            joinTime = Pub.DateTimeStr;
            // For example, a car built now expires exactly one year from now, formatted yyyy-MM-dd
            // HH:mm:ss.
            DateTime dt = DateTime.Now;
            dt = dt.AddYears(1);
            overServiceTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            carRemark = "";
            driver = "";
            ownerMobile1 = "";
            ownerMobile2 = "";
            ownerMobile3 = "";
            ownerMobile4 = "";
            ownerMobile5 = "";
            password = "";
            driverAddress = "";
            driverFax = "";
            driverCompany = "";
            driverEmail = "";
            buyTime = Pub.DateTimeStr;
            specialRequest = "";
            driverRemark = "";
            // -1 marks the icon as not set.
            carIcon = -1;

            model = "";
            frameNo = "";
            motorNo = "";
            iDNo = "";

            bPolicyNo = "";
            bName = "";
            bIdNo = "";
            bTel = "";
            bCarType = "";
            bCarBrand = "";
            bSCard = "";
            bCarColour = "";
            bFrameNo = "";
            bMotorNo = "";
            bCarNo = "";
            bEffectiveDate = Pub.DateTimeStr;
            bOverDate = Pub.DateTimeStr;
            bBuyDate = Pub.DateTimeStr;
            bPolicyPrice = "0.00";
            bCarPrice = "0.00";
            bAddress = "";
            bBreak = "";
            bPics = "";

            // New cars count as base-info until a parser or Clone says otherwise.
            isBaseInfo = true;

            this.alarmList = new LinkedList<Position>();
            this.offlineOrder = new List<OfflineOrder>();
        }

        /// <summary>
        /// Resets every field to the same defaults as the parameterless constructor and then calls
        /// Clone, so how much is copied depends on car.isBaseInfo.
        /// </summary>
        public Car(Car car)
        {
            carNO = "";
            simNO = "";
            machineNO = "";
            controlPassword = "";
            machineType = "";
            protocol = Config.PreProtocol;
            routeway = Config.PreRouteway;
            carType = "";
            carBrand = "";
            carColor = "";
            installPlace = "";
            installPerson = "";
            businessPerson = "";
            joinTime = Pub.DateTimeStr;
            DateTime dt = DateTime.Now;
            dt = dt.AddYears(1);
            overServiceTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            carRemark = "";
            driver = "";
            ownerMobile1 = "";
            ownerMobile2 = "";
            ownerMobile3 = "";
            ownerMobile4 = "";
            ownerMobile5 = "";
            password = "";
            driverAddress = "";
            driverFax = "";
            driverCompany = "";
            driverEmail = "";
            buyTime = Pub.DateTimeStr;
            specialRequest = "";
            driverRemark = "";
            carIcon = -1;

            model = "";
            frameNo = "";
            motorNo = "";
            iDNo = "";

            bPolicyNo = "";
            bName = "";
            bIdNo = "";
            bTel = "";
            bCarType = "";
            bCarBrand = "";
            bSCard = "";
            bCarColour = "";
            bFrameNo = "";
            bMotorNo = "";
            bCarNo = "";
            bEffectiveDate = Pub.DateTimeStr;
            bOverDate = Pub.DateTimeStr;
            bBuyDate = Pub.DateTimeStr;
            bPolicyPrice = "0.00";
            bCarPrice = "0.00";
            bAddress = "";
            bBreak = "";
            bPics = "";

            isBaseInfo = true;

            this.alarmList = new LinkedList<Position>();
            this.offlineOrder = new List<OfflineOrder>();

            // Runs last so the copied values overwrite the defaults set above.
            Clone(car);
        }
        #region properties
        public int CarIcon
        {
            get { return carIcon; }
            set { carIcon = value; }
        }
        public bool IsWatched
        {
            get { return isWatched; }
            set { isWatched = value; }
        }
        public int CarID
        {
            get { return carID; }
            set { carID = value; }
        }
        public bool IsOnline
        {
            get { return isOnline; }
            set { isOnline = value; }
        }
        /// <summary>
        /// Setting TeamID only stores the number; Team keeps its old object.
        /// </summary>
        public int TeamID
        {
            get { return teamID; }
            set { teamID = value; }
        }
        public string CarNO
        {
            get { return carNO; }
            set { carNO = value; }
        }
        public string SimNO
        {
            get { return simNO; }
            set { simNO = value; }
        }
        public string MachineNO
        {
            get { return machineNO; }
            set { machineNO = value; }
        }
        public string ControlPassword
        {
            get { return controlPassword; }
            set { controlPassword = value; }
        }
        public string MachineType
        {
            get { return machineType; }
            set { machineType = value; }
        }
        public int Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }
        public int Routeway
        {
            get { return routeway; }
            set { routeway = value; }
        }
        public string CarType
        {
            get { return carType; }
            set { carType = value; }
        }
        public string CarBrand
        {
            get { return carBrand; }
            set { carBrand = value; }
        }
        public string CarColor
        {
            get { return carColor; }
            set { carColor = value; }
        }
        public string InstallPlace
        {
            get { return installPlace; }
            set { installPlace = value; }
        }
        public string InstallPerson
        {
            get { return installPerson; }
            set { installPerson = value; }
        }
        public string BusinessPerson
        {
            get { return businessPerson; }
            set { businessPerson = value; }
        }
        public string JoinTime
        {
            get { return joinTime; }
            set { joinTime = value; }
        }
        public string OverServiceTime
        {
            get { return overServiceTime; }
            set { overServiceTime = value; }
        }
        public string CarRemark
        {
            get { return carRemark; }
            set { carRemark = value; }
        }
        public string Driver
        {
            get { return driver; }
            set { driver = value; }
        }
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        public string DriverAddress
        {
            get { return driverAddress; }
            set { driverAddress = value; }
        }
        public string DriverFax
        {
            get { return driverFax; }
            set { driverFax = value; }
        }
        public string DriverCompany
        {
            get { return driverCompany; }
            set { driverCompany = value; }
        }
        public string BuyTime
        {
            get { return buyTime; }
            set { buyTime = value; }
        }
        public int Stoped
        {
            get { return stoped; }
            set { stoped = value; }
        }
        public string SpecialRequest
        {
            get { return specialRequest; }
            set { specialRequest = value; }
        }
        public string DriverRemark
        {
            get { return driverRemark; }
            set { driverRemark = value; }
        }
        /// <summary>
        /// Assigning Team does not update teamID.
        /// </summary>
        public Team Team
        {
            get { return team; }
            set { team = value; }
        }
        public Position Pos
        {
            get { return pos; }
            set { pos = value; }
        }
        public int TotalMileage
        {
            get { return totalMileage; }
            set { totalMileage = value; }
        }
        public TreeNode Node
        {
            get { return node; }
            set { node = value; }
        }
        public ListViewItem ItemInWatch
        {
            get { return itemInWatch; }
            set { itemInWatch = value; }
        }
        /// <summary>
        /// 是否行驶中(team/loadOnlines 的 run 列表)
        /// </summary>
        public bool IsRun
        {
            get { return isRun; }
            set { isRun = value; }
        }
        private bool isRun;
        public bool IsStolen
        {
            get { return isStolen; }
            set { isStolen = value; }
        }
        #endregion

        /// <summary>
        /// Builds a query string that starts with "?". Text values are URL-encoded, and insurance
        /// fields are not included.
        /// </summary>
        public string toWebParam()
        {
            // Numbers and isFree are appended unencoded; isFree uses bool formatting, so it
            // appears as "True" or "False". The string has no trailing '&'.
            StringBuilder sb = new StringBuilder();
            sb.Append("?");
            sb.Append("carId=").Append(this.carID).Append("&");
            sb.Append("teamId=").Append(this.teamID).Append("&");
            sb.Append("machineNO=").Append(HttpUtility.UrlEncode(this.machineNO)).Append("&");
            sb.Append("carNO=").Append(HttpUtility.UrlEncode(this.carNO)).Append("&");
            sb.Append("simNO=").Append(HttpUtility.UrlEncode(this.simNO)).Append("&");
            sb.Append("psw=").Append(HttpUtility.UrlEncode(this.password)).Append("&");
            sb.Append("joinTime=").Append(HttpUtility.UrlEncode(this.joinTime)).Append("&");
            sb.Append("serviceTime=").Append(HttpUtility.UrlEncode(this.overServiceTime)).Append("&");
            // The server's serviceStatus parameter carries the stoped value.
            sb.Append("serviceStatus=").Append(this.stoped).Append("&");
            sb.Append("isFree=").Append(this.isFree).Append("&");
            sb.Append("machineType=").Append(HttpUtility.UrlEncode(this.machineType)).Append("&");
            sb.Append("carType=").Append(HttpUtility.UrlEncode(this.carType)).Append("&");
            sb.Append("carBrand=").Append(HttpUtility.UrlEncode(this.carBrand)).Append("&");
            sb.Append("carColor=").Append(HttpUtility.UrlEncode(this.carColor)).Append("&");
            sb.Append("installPlace=").Append(HttpUtility.UrlEncode(this.installPlace)).Append("&");
            sb.Append("installPerson=").Append(HttpUtility.UrlEncode(this.InstallPerson)).Append("&");
            sb.Append("businessPerson=").Append(HttpUtility.UrlEncode(this.businessPerson)).Append("&");
            sb.Append("buyTime=").Append(HttpUtility.UrlEncode(this.buyTime)).Append("&");
            sb.Append("carRemark=").Append(HttpUtility.UrlEncode(this.carRemark)).Append("&");
            // The icon number goes out raw, so -1 is sent when no icon was set.
            sb.Append("carIcon=").Append(this.carIcon).Append("&");

            sb.Append("driver=").Append(HttpUtility.UrlEncode(this.driver)).Append("&");
            sb.Append("ownerMobile1=").Append(HttpUtility.UrlEncode(this.ownerMobile1)).Append("&");
            sb.Append("ownerMobile2=").Append(HttpUtility.UrlEncode(this.ownerMobile2)).Append("&");
            sb.Append("ownerMobile3=").Append(HttpUtility.UrlEncode(this.ownerMobile3)).Append("&");
            sb.Append("ownerMobile4=").Append(HttpUtility.UrlEncode(this.ownerMobile4)).Append("&");
            sb.Append("ownerMobile5=").Append(HttpUtility.UrlEncode(this.ownerMobile5)).Append("&");
            sb.Append("driverAddress=").Append(HttpUtility.UrlEncode(this.driverAddress)).Append("&");
            sb.Append("driverFax=").Append(HttpUtility.UrlEncode(this.driverFax)).Append("&");
            sb.Append("driverCompany=").Append(HttpUtility.UrlEncode(this.driverCompany)).Append("&");
            sb.Append("driverEmail=").Append(HttpUtility.UrlEncode(this.driverEmail)).Append("&");
            sb.Append("specialRequest=").Append(HttpUtility.UrlEncode(this.specialRequest)).Append("&");
            sb.Append("driverRemark=").Append(HttpUtility.UrlEncode(this.driverRemark)).Append("&");

            sb.Append("model=").Append(HttpUtility.UrlEncode(this.model)).Append("&");
            sb.Append("frameNo=").Append(HttpUtility.UrlEncode(this.frameNo)).Append("&");
            sb.Append("motorNo=").Append(HttpUtility.UrlEncode(this.motorNo)).Append("&");
            sb.Append("insuranceFlag=").Append(this.insuranceFlag).Append("&");
            sb.Append("iDNo=").Append(HttpUtility.UrlEncode(this.iDNo));

            return sb.ToString();
        }

        /// <summary>
        /// Values go in unencoded, and isFree becomes "1" or "0". Each string field must be
        /// non-null here, since each is read through ToString(); the insurance fields are included,
        /// unlike in toWebParam.
        /// </summary>
        public Dictionary<string, string> getWebParamList()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {  "carId",this.carID.ToString() },
                {  "teamId",this.teamID.ToString() },
                {  "machineNO",this.machineNO.ToString()},
                {  "carNO", this.carNO.ToString()},
                {  "simNO",this.simNO.ToString() },
                {  "psw", this.password.ToString() },
                {  "joinTime",this.joinTime.ToString() },
                {  "serviceTime", this.overServiceTime.ToString()},
                {  "serviceStatus",this.stoped.ToString() },
                {  "isFree",this.isFree?"1":"0" },
                {  "machineType", this.machineType.ToString()},
                {  "carType",this.carType.ToString() },
                {  "carBrand",this.carBrand.ToString() },
                {  "carColor", this.carColor.ToString()},
                {  "installPlace",this.installPlace.ToString() },
                {  "installPerson",this.InstallPerson.ToString()},
                {  "businessPerson", this.businessPerson.ToString()},
                {  "buyTime", this.buyTime.ToString()},
                {  "carRemark", this.carRemark.ToString()},
                {  "carIcon", this.carIcon.ToString()},

                {  "driver", this.driver.ToString()},
                {  "ownerMobile1", this.ownerMobile1.ToString()},
                {  "ownerMobile2", this.ownerMobile2.ToString()},
                {  "ownerMobile3", this.ownerMobile3.ToString()},
                {  "ownerMobile4", this.ownerMobile4.ToString()},
                {  "ownerMobile5", this.ownerMobile5.ToString()},
                {  "driverAddress", this.driverAddress.ToString()},
                {  "driverFax", this.driverFax.ToString()},
                {  "driverCompany", this.driverCompany.ToString()},
                {  "driverEmail", this.driverEmail.ToString()},
                {  "specialRequest", this.specialRequest.ToString()},
                {  "driverRemark", this.driverRemark.ToString()},

                {  "model", this.model.ToString()},
                {  "frameNo", this.frameNo.ToString()},
                {  "motorNo", this.motorNo.ToString()},
                {  "insuranceFlag", this.insuranceFlag.ToString()},
                {  "iDNo", this.iDNo.ToString()},


                //保险基本信息
                {  "bPolicyNo", this.bPolicyNo.ToString() },
                {  "bName", this.bName.ToString() },
                {  "bIdNo", this.bIdNo.ToString() },
                {  "bTel",this.bTel.ToString() },
                {  "bCarType",this.bCarType.ToString() },
                {  "bCarBrand", this.bCarBrand.ToString() },
                {  "bSCard",this.bSCard.ToString() },
                {  "bCarColour",this.bCarColour.ToString() },
                {  "bFrameNo",this.bFrameNo.ToString() },
                {  "bMotorNo",this.bMotorNo.ToString() },
                {  "bCarNo",this.bCarNo.ToString() },

                {  "bOverDate",this.bOverDate.ToString() },
                {  "bBuyDate", this.bBuyDate.ToString() },
                {  "bPolicyPrice", this.bPolicyPrice.ToString() },
                {  "bCarPrice",this.bCarPrice.ToString() },
                {  "bAddress",this.bAddress.ToString() },
                {  "bBreak",this.bBreak.ToString() },

                {  "bEffectiveDate",this.bEffectiveDate.ToString() },
                {  "bPics",this.bPics.ToString() },

            };

            // The returned dictionary is built fresh on each call.
            return dic;

        }

        /// <summary>
        /// Copies from car in one of two ways, chosen by car.isBaseInfo. A base-info source copies
        /// only the short field set and leaves this.isBaseInfo unchanged; a full source copies
        /// every serialized field and marks this car as full.
        /// </summary>
        public void Clone(Car car)
        {
            if (car.isBaseInfo)
            {
                this.carID = car.carID;
                this.TeamID = car.TeamID;
                // A base-info source replaces team only when it has one, so an existing link is
                // not cleared by null.
                if (car.Team != null)
                    this.Team = car.Team;
                this.carNO = car.carNO;
                this.driver = car.driver;
                this.overServiceTime = car.overServiceTime;
                this.stoped = car.stoped;
                this.isFree = car.isFree;
                // joinTime is copied only between two base-info cars, because Parse_V4 stores a
                // flag there instead of a date.
                if (this.isBaseInfo)
                    this.joinTime = car.joinTime;
                this.carIcon = car.CarIcon;
            }
            else
            {
                // A full source overwrites the registration, driver, V3.0 and insurance fields.
                this.carID = car.carID;
                this.carNO = car.carNO;
                this.teamID = car.teamID;
                // In this branch team is taken from the source only when this car has none yet.
                if (this.team == null)
                    this.team = car.team;
                this.simNO = car.simNO;
                this.machineNO = car.machineNO;
                this.controlPassword = car.controlPassword;
                this.machineType = car.machineType;
                this.protocol = car.protocol;
                this.routeway = car.routeway;
                this.carType = car.carType;
                this.carBrand = car.carBrand;
                this.carColor = car.carColor;
                this.installPlace = car.installPlace;
                this.installPerson = car.installPerson;
                this.businessPerson = car.businessPerson;
                this.joinTime = car.joinTime;
                this.overServiceTime = car.overServiceTime;
                this.carRemark = car.carRemark;
                this.driver = car.driver;
                this.ownerMobile1 = car.ownerMobile1;
                this.ownerMobile2 = car.ownerMobile2;
                this.ownerMobile3 = car.ownerMobile3;
                this.ownerMobile4 = car.ownerMobile4;
                this.ownerMobile5 = car.ownerMobile5;
                this.password = car.password;
                this.driverAddress = car.driverAddress;
                this.driverFax = car.driverFax;
                this.driverCompany = car.driverCompany;
                this.driverEmail = car.driverEmail;
                this.buyTime = car.buyTime;
                this.stoped = car.stoped;
                this.specialRequest = car.specialRequest;
                this.driverRemark = car.driverRemark;
                this.carIcon = car.carIcon;
                this.isFree = car.isFree;
                this.model = car.model;
                this.frameNo = car.frameNo;
                this.motorNo = car.motorNo;
                this.insuranceFlag = car.insuranceFlag;
                this.iDNo = car.iDNo;

                this.bPolicyNo = car.bPolicyNo;
                this.bName = car.bName;
                this.bIdNo = car.bIdNo;
                this.bTel = car.bTel;
                this.bCarType = car.bCarType;
                this.bCarBrand = car.bCarBrand;
                this.bSCard = car.bSCard;
                this.bCarColour = car.bCarColour;
                this.bFrameNo = car.bFrameNo;
                this.bMotorNo = car.bMotorNo;
                this.bCarNo = car.bCarNo;

                this.bEffectiveDate = car.bEffectiveDate;
                this.bOverDate = car.bOverDate;
                this.bBuyDate = car.bBuyDate;
                this.bPolicyPrice = car.bPolicyPrice;
                this.bCarPrice = car.bCarPrice;
                this.bAddress = car.bAddress;
                this.bBreak = car.bBreak;
                this.bPics = car.bPics;

                // After a full copy the car holds complete data, so it is no longer base-info.
                this.isBaseInfo = false;
            }
        }

        /// <summary>
        /// 车辆信息对象转为字符串
        /// </summary>
        /// <param name="ecdPwd">密码是否加密：创建了车辆索引后为true</param>
        /// <returns></returns>
        public string ToString(bool ecdPwd)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append(this.carID).Append('\u000E');
                sb.Append(this.carNO).Append('\u000E');
                sb.Append(this.simNO).Append('\u000E');
                sb.Append(this.machineNO).Append('\u000E');
                sb.Append(this.controlPassword).Append('\u000E');
                sb.Append(this.machineType).Append('\u000E');
                sb.Append(this.protocol).Append('\u000E');
                sb.Append(this.routeway).Append('\u000E');
                sb.Append(this.carType).Append('\u000E');
                sb.Append(this.carBrand).Append('\u000E');
                sb.Append(this.carColor).Append('\u000E');
                sb.Append(this.installPlace).Append('\u000E');
                sb.Append(this.installPerson).Append('\u000E');
                sb.Append(this.businessPerson).Append('\u000E');
                // Converts local time to Beijing time in Pub.strDateTimeFormat; the converted text
                // is stored back into joinTime as well as appended. Empty or null values are
                // written unchanged.
                if ("" != joinTime && joinTime != null)
                {
                    joinTime = Pub.localToBj(DateTime.Parse(joinTime)).ToString(Pub.strDateTimeFormat);
                }
                sb.Append(this.joinTime).Append('\u000E');
                if ("" != overServiceTime && overServiceTime != null)
                {
                    overServiceTime = Pub.localToBj(DateTime.Parse(overServiceTime)).ToString(Pub.strDateTimeFormat);
                }
                sb.Append(this.overServiceTime).Append('\u000E');
                sb.Append(this.carRemark).Append('\u000E');
                sb.Append(this.driver).Append('\u000E');
                sb.Append(this.ownerMobile1).Append('\u000E');
                sb.Append(this.ownerMobile2).Append('\u000E');
                sb.Append(this.ownerMobile3).Append('\u000E');
                sb.Append(this.ownerMobile4).Append('\u000E');
                sb.Append(this.ownerMobile5).Append('\u000E');
                // With ecdPwd the password is passed through Pub.encode; Parse reverses this with
                // Pub.decode when given the same flag.
                if (ecdPwd)
                {
                    sb.Append(Pub.encode(this.password)).Append('\u000E');
                }
                else
                {
                    sb.Append(this.password).Append('\u000E');
                }
                sb.Append(this.driverAddress).Append('\u000E');
                sb.Append(this.driverFax).Append('\u000E');
                sb.Append(this.driverCompany).Append('\u000E');
                if ("" != buyTime && buyTime != null)
                {
                    buyTime = Pub.localToBj(DateTime.Parse(buyTime)).ToString(Pub.strDateTimeFormat);
                }
                sb.Append(this.buyTime).Append('\u000E');
                sb.Append(this.stoped).Append('\u000E');
                sb.Append(this.specialRequest).Append('\u000E');
                sb.Append(this.driverRemark).Append('\u000E');
                // Four empty placeholder fields sit between driverRemark and carIcon.
                sb.Append("").Append('\u000E');
                sb.Append("").Append('\u000E');
                sb.Append("").Append('\u000E');
                sb.Append("").Append('\u000E');
                sb.Append(this.carIcon).Append('\u000E');
                // Appends "True" or "False", which bool.Parse reads back in Parse.
                sb.Append(this.isFree);
            }
            catch (Exception e)
            {
                // Any failure, such as a date that DateTime.Parse rejects, is logged and gives ""
                // instead of a partial record.
                FormMain.logger.AddErr(e);
                return "";
            }
            return sb.ToString();
        }

        /// <summary>
        /// Maps a JsonCar field by field onto a default Car. It has no try block, so a malformed
        /// date makes DateTime.Parse throw to the caller. controlPassword, protocol and routeway
        /// are not set and keep their constructor defaults.
        /// </summary>
        public static Car jsonParse(JsonCar jc)
        {
            Car c = new Car();
            c.carID = jc.carId;
            c.teamID = jc.teamId;
            c.machineNO = jc.machineNO;
            c.carNO = jc.carNO;
            c.simNO = jc.simNO;
            c.password = jc.psw;
            // Converts Beijing time to local time; an empty or null value becomes "" instead of
            // the constructor's default date.
            if (!string.IsNullOrEmpty(jc.joinTime))
            {
                c.joinTime = Pub.bjToLocal(DateTime.Parse(jc.joinTime)).ToString(Pub.strDateTimeFormat);
            }
            else c.joinTime = "";
            if (!string.IsNullOrEmpty(jc.serviceTime))
            {
                c.overServiceTime = Pub.bjToLocal(DateTime.Parse(jc.serviceTime)).ToString(Pub.strDateTimeFormat);
            }
            else c.overServiceTime = "";
            c.stoped = jc.serviceStatus;
            // Only the integer 1 means free; any other value gives false.
            c.isFree = jc.isFree == 1;
            c.machineType = jc.machineType;
            c.carType = jc.carType;
            c.carBrand = jc.carBrand;
            c.carColor = jc.carColor;
            c.installPlace = jc.installPlace;
            c.installPerson = jc.installPerson;
            c.businessPerson = jc.businessPerson;
            if (!string.IsNullOrEmpty(jc.buyTime))
            {
                c.buyTime = Pub.bjToLocal(DateTime.Parse(jc.buyTime)).ToString(Pub.strDateTimeFormat);
            }
            else c.buyTime = "";
            c.carRemark = jc.carRemark;
            c.carIcon = jc.carIcon;
            c.driver = jc.driver;
            c.ownerMobile1 = jc.ownerMobile1;
            c.ownerMobile2 = jc.ownerMobile2;
            c.ownerMobile3 = jc.ownerMobile3;
            c.ownerMobile4 = jc.ownerMobile4;
            c.ownerMobile5 = jc.ownerMobile5;
            c.driverAddress = jc.driverAddress;
            c.driverFax = jc.driverFax;
            c.driverCompany = jc.driverCompany;
            c.driverEmail = jc.driverEmail;
            c.specialRequest = jc.specialRequest;
            c.driverRemark = jc.driverRemark;
            c.model = jc.model;
            c.frameNo = jc.frameNo;
            c.motorNo = jc.motorNo;
            c.insuranceFlag = jc.insuranceFlag;
            c.iDNo = jc.iDNo;
            //保险相关
            c.bPolicyNo = jc.bPolicyNo;
            c.bName = jc.bName;
            c.bIdNo = jc.bIdNo;
            c.bTel = jc.bTel;
            c.bCarType = jc.bCarType;
            c.bCarBrand = jc.bCarBrand;
            c.bSCard = jc.bSCard;
            c.bCarColour = jc.bCarColour;
            c.bFrameNo = jc.bFrameNo;
            c.bMotorNo = jc.bMotorNo;
            c.bCarNo = jc.bCarNo;
            c.bEffectiveDate = jc.bEffectiveDate;
            c.bOverDate = jc.bOverDate;
            c.bBuyDate = jc.bBuyDate;
            c.bPolicyPrice = jc.bPolicyPrice;
            c.bCarPrice = jc.bCarPrice;
            c.bAddress = jc.bAddress;
            c.bBreak = jc.bBreak;
            c.bPics = jc.bPics;

            // When no team has this ID, team stays null and teamID stays set.
            if (FormMain.user.GetTeamByID(c.teamID) != null)
                c.team = FormMain.user.GetTeamByID(c.teamID);

            // JSON carries the full field set, so the car is marked as complete.
            c.isBaseInfo = false;
            return c;
        }

        /// <summary>
        /// 将字符串转为车辆信息对象
        /// </summary>
        /// <param name="s">源字符串</param>
        /// <param name="ecdPwd">登陆密码是否已加密</param>
        /// <returns>车辆信息对象</returns>
        public static Car Parse(string s, bool ecdPwd, bool isBaseInfo)
        {
            // Reads fields by position in the order ToString writes them. Any error is logged and
            // gives null: a short record raises an index error, and a bad number or date raises a
            // format error.
            Car c = new Car();
            string[] ss = s.Split('\u000E');
            try
            {
                int i = 0;
                c.carID = int.Parse(ss[i++]);
                c.carNO = ss[i++];
                c.simNO = ss[i++];
                c.machineNO = ss[i++];
                c.controlPassword = ss[i++];
                c.machineType = ss[i++];
                c.protocol = int.Parse(ss[i++]);
                c.routeway = int.Parse(ss[i++]);
                c.carType = ss[i++];
                c.carBrand = ss[i++];
                c.carColor = ss[i++];
                c.installPlace = ss[i++];
                c.installPerson = ss[i++];
                c.businessPerson = ss[i++];
                // Each non-empty date is converted from Beijing to local time before it is stored;
                // an empty one is stored as "".
                if ("" != ss[i] && ss[i] != null)
                {
                    ss[i] = Pub.bjToLocal(DateTime.Parse(ss[i])).ToString(Pub.strDateTimeFormat);
                }
                c.joinTime = ss[i++];
                if ("" != ss[i] && ss[i] != null)
                {
                    ss[i] = Pub.bjToLocal(DateTime.Parse(ss[i])).ToString(Pub.strDateTimeFormat);
                }
                c.overServiceTime = ss[i++];
                c.carRemark = ss[i++];
                c.driver = ss[i++];
                c.ownerMobile1 = ss[i++];
                c.ownerMobile2 = ss[i++];
                c.ownerMobile3 = ss[i++];
                c.ownerMobile4 = ss[i++];
                c.ownerMobile5 = ss[i++];
                // ecdPwd must match the flag the record was written with, or the password comes
                // back still encoded, or decoded by mistake.
                if (ecdPwd)
                {
                    c.password = Pub.decode(ss[i++]);
                }
                else
                {
                    c.password = ss[i++];
                }
                c.driverAddress = ss[i++];
                c.driverFax = ss[i++];
                c.driverCompany = ss[i++];
                if ("" != ss[i] && ss[i] != null)
                {
                    ss[i] = Pub.bjToLocal(DateTime.Parse(ss[i])).ToString(Pub.strDateTimeFormat);
                }
                c.buyTime = ss[i++];
                c.stoped = int.Parse(ss[i++]);
                c.specialRequest = ss[i++];
                c.driverRemark = ss[i++];
                // The number of skipped placeholder fields depends on ecdPwd: four when it is
                // true, five otherwise.
                if (ecdPwd) i += 4; else i += 5;
                c.CarIcon = int.Parse(ss[i++]);
                // bool.Parse accepts "True" or "False" in any letter case and throws on anything
                // else, which sends the whole record to the catch block.
                c.isFree = bool.Parse(ss[i++]);
                // A teamID field after isFree is read when present. Strings written by ToString
                // have none, and then teamID keeps its default.
                if (i < ss.Length)
                    c.teamID = int.Parse(ss[i++]);
                // GetTeamByID runs twice; team stays null when it finds nothing.
                if (FormMain.user.GetTeamByID(c.teamID) != null)
                    c.team = FormMain.user.GetTeamByID(c.teamID);
                c.isBaseInfo = isBaseInfo;
                return c;
            }
            catch (Exception e)
            {
                // A failed record gives null; getCarsList drops such records.
                FormMain.logger.AddErr(e);
                return null;
            }
        }

        /// <summary>
        /// 将字符串转为车辆信息对象（用于解析V4.0.1服务端返回的车辆列表）
        /// </summary>
        /// <param name="s">源字符串</param>
        /// <returns>车辆信息对象</returns>
        public static Car Parse_V4(string s)
        {
            // Reads the short six-field layout: carID, teamID, carNO, driver, service end as an
            // integer time, a flag string, then carIcon. Failures are logged and give null.
            Car c = new Car();
            string[] ss = s.Split('\u000E');
            try
            {
                int i = 0;
                c.carID = int.Parse(ss[i++]);
                c.TeamID = int.Parse(ss[i++]);
                // Team is assigned even when GetTeamByID finds nothing, so it can be null.
                c.Team = FormMain.user.GetTeamByID(c.teamID);
                c.carNO = ss[i++];
                c.driver = ss[i++];
                if ("" != ss[i] && ss[i] != null)
                {
                    // The service end comes as an integer, is turned into a DateTime by
                    // Pub.Int2DateTime, then moved from Beijing to local time.
                    ss[i] = Pub.bjToLocal(Pub.Int2DateTime(int.Parse(ss[i]))).ToString(Pub.strDateTimeFormat);
                }
                c.overServiceTime = ss[i++];
                // The flag string is read by position: for "101", stoped is 1, isFree is false and
                // joinTime is "1". A string shorter than three characters makes Substring throw.
                c.stoped = int.Parse(ss[i].Substring(0, 1));
                c.isFree = ss[i].Substring(1, 1) == "1" ? true : false;
                // joinTime holds only "1" or "" here, not a date.
                c.joinTime = ss[i++].Substring(2, 1) == "1" ? "1" : "";
                c.CarIcon = int.Parse(ss[i++]);
                // Only the short field set is filled, so the car is marked base-info.
                c.isBaseInfo = true;
                return c;
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e);
                return null;
            }
        }

        /// <summary>
        /// 将一个包含多个车辆信息的字符串转存为车辆信息对象列表
        /// </summary>
        /// <param name="strCars">包含多个车辆信息的字符串</param>
        /// <param name="isBaseInfo">是否是基本信息版本</param>
        /// <returns></returns>
        public static List<Car> getCarsList(string strCars, bool isBaseInfo)
        {
            List<Car> carList = new List<Car>();
            string[] temp = strCars.Split('\u000F');
            for (int i = 0, len = temp.Length; i < len; i++)
            {
                if (temp[i].Length > 0)
                {
                    Car c = null;
                    if (isBaseInfo)
                    {
                        c = Parse_V4(temp[i]);
                    }
                    else
                    {
                        // Full records are read with unencoded passwords and marked as full cars.
                        c = Parse(temp[i], false, false);
                    }
                    if (c != null)
                    {
                        carList.Add(c);
                    }
                }
            }
            return carList;
        }

        /// <summary>
        /// 部分车辆属性是否相等
        /// </summary>
        /// <param name="c">一个车辆对象</param>
        /// <returns>是否相等</returns>
        public bool isEquals(Car c)
        {
            // Compares exactly the nine fields Parse_V4 fills. c must be non-null, and this car's
            // carNO, driver, overServiceTime and joinTime must be non-null, since Equals is called
            // on them.
            if (this.carID != c.carID)
            {
                return false;
            }
            if (this.teamID != c.teamID)
            {
                return false;
            }
            if (!this.carNO.Equals(c.carNO))
            {
                return false;
            }
            if (!this.driver.Equals(c.driver))
            {
                return false;
            }
            if (!this.overServiceTime.Equals(c.overServiceTime))
            {
                return false;
            }
            if (this.stoped != c.stoped)
            {
                return false;
            }
            if (this.isFree != c.isFree)
            {
                return false;
            }
            // For cars from Parse_V4 this compares the "1"/"" flags, not dates.
            if (!this.joinTime.Equals(c.joinTime))
            {
                return false;
            }
            if (this.CarIcon != c.CarIcon)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Orders cars by CarNO using string.CompareTo, which compares with the current culture; a
        /// null CarNO on x throws.
        /// </summary>
        public class CarCompare : System.Collections.Generic.IComparer<Car>
        {
            public int Compare(Car x, Car y)
            {
                return x.CarNO.CompareTo(y.CarNO); //车牌排序
            }
        }
    }
}
