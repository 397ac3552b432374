/*
 * Models one GPS fix of a vehicle and reads it from two record shapes. One is a JSON array that
 * Parse reads by position; the other is a ';'-separated record that the static ParseXml factories
 * read. Both paths pass the raw status and alarm codes through ParseStatus and ParseAlarm, which
 * turn 's:'/'a:' index lists into text from the Constant tables. The Direction, DirName,
 * PointedName and AlarmHandleName getters map stored numbers onto the static label arrays, so
 * those numbers must stay inside the arrays' ranges. HisAlarmPosition and AlarmPosition reuse the
 * base parsing or copy a base instance, while Mileage, Place and CheckInCheckOut only hold values.
 */
using System;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    /// <summary>
    /// Fields are filled by Parse, by ParseXml through the public setters, or by callers one at a
    /// time; no range is checked on assignment.
    /// </summary>
    public class Position
    {
        int gpsID;
        string gpsTime = "";
        int pointed;
        double lo;
        double la;
        double blo;
        double bla;
        double glo;
        double gla;
        int speed;

        string statusCode = "";
        string alarmCode = "";
        /// <summary>
        /// The three signal levels start at -1 and keep it until Parse or a setter assigns them, so
        /// a -1 shows that no value has been set.
        /// </summary>
        int levelGPS = -1;
        int levelGSM = -1;
        int levelPOWER = -1;
        int alarmCount;
        int nStopDelay;

        //以下由状态字生成
        string status = "";
        /// <summary>
        /// Text built from statusCode and alarmCode by Parse; ParseXml sets only these texts and
        /// leaves the two code fields empty.
        /// </summary>
        string alarm = "";
        double mileageToday;
        double mileage;
        bool online;

        int temperature; //温度

        //------------------------------------------------------
        //以下为扩展状态数据
        bool isStop;

        /// <summary>
        /// Holds the raw value as received, either a sector index 0..7 or a heading in degrees; the
        /// Direction getter converts it on every read, and AlarmPosition copies this field
        /// directly.
        /// </summary>
        public int direction;

        /// <summary>
        /// Eight compass labels, one per 45-degree sector, starting at north and turning clockwise;
        /// DirName indexes this with Direction.
        /// </summary>
        private static string[] DIR = { "正北", "东北", "正东", "东南", "正南", "西南", "正西", "西北" };
        /// <summary>
        /// Labels for the fix type, indexed 0..3 by PointedName; any other pointed value makes that
        /// getter throw IndexOutOfRangeException.
        /// </summary>
        private static string[] POINTED = { "未定位", "正常", "CELLID", "WIFI" };
        private static string[] ALARM_HANDLE = { "无报警", "未解除", "已解除" };

        int alarmHandle;
        Car car;

        public Position()
        {

        }
        public int GpsID
        {
            get { return this.gpsID; }
            set { this.gpsID = value; }
        }
        public string GpsTime
        {
            get { return this.gpsTime; }
            set { this.gpsTime = value; }
        }
        /// <summary>
        /// Parses the stored text on every read; with the default empty gpsTime, or text
        /// DateTime.Parse cannot read, this throws FormatException instead of returning a default.
        /// </summary>
        public DateTime GpsDateTime
        {
            get { return DateTime.Parse(this.gpsTime); }
        }
        
        public int Pointed
        {
            get { return this.pointed; }
            set { this.pointed = value; }
        }
        public double Lo
        {
            get { return this.lo; }
            set { this.lo = value; }
        }
        public double La
        {
            get { return this.la; }
            set { this.la = value; }
        }

        public double GLo
        {
            get { return this.glo; }
            set { this.glo = value; }
        }
        public double GLa
        {
            get { return this.gla; }
            set { this.gla = value; }
        }
        public int Speed
        {
            get { return this.speed; }
            set { this.speed = value; }
        }
        public int NStopDelay
        {
            get { return this.nStopDelay; }
            set { this.nStopDelay = value; }
        }
        public bool IsStop
        {
            get { return this.isStop; }
            set { this.isStop = value; }
        }
        /// <summary>
        /// Values below 8 come back unchanged as a sector index, and negative values pass through
        /// too. Values of 8 and up count as degrees and are rounded to a 45-degree sector by
        /// truncating (deg / 22.5 + 1) / 2. Example: 90 gives (4 + 1) / 2 = 2.5, truncated to 2
        /// (east); 350 gives (15.56 + 1) / 2 = 8.28, truncated to 8, which wraps to 0 (north).
        /// </summary>
        public int Direction
        {
            get
            {
                int dir = this.direction;
                if (dir >= Math.Ceiling(360 / 45.0))
                {
                    dir = (int)((this.direction / 22.5 + 1) / 2);
                    if (dir <= 7)
                    {
                        return dir;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return dir;
            }
            set
            {
                {
                    this.direction = value;
                }
            }
        }
        /// <summary>
        /// DIR can only be indexed by 0..7, so a negative stored direction makes this getter throw.
        /// </summary>
        public string DirName
        {
            get { return DIR[this.Direction]; }
        }

        public string PointedName
        {
            get { return POINTED[this.pointed]; }
        }
        /// <summary>
        /// Valid for AlarmHandle 0..2; AlarmPosition sets 1, and ParseXml takes the value from
        /// field 9 of the record.
        /// </summary>
        public string AlarmHandleName
        {
            get { return ALARM_HANDLE[AlarmHandle]; }
        }
        public double Mileage
        {
            get { return this.mileage; }
            set { this.mileage = value; }
        }
        public double MileageToday
        {
            get { return this.mileageToday; }
            set { this.mileageToday = value; }
        }

        public string Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        public string StatusCode
        {
            get { return this.statusCode; }
            set { this.statusCode = value; }
        }
        public string Alarm
        {
            get { return this.alarm; }
            set { this.alarm = value; }
        }
        public string AlarmCode
        {
            get { return this.alarmCode; }
            set { this.alarmCode = value; }
        }
        public int AlarmHandle
        {
            get { return this.alarmHandle; }
            set { this.alarmHandle = value; }
        }
        public Car Car
        {
            get { return this.car; }
            set { this.car = value; }
        }

        
        public int LevelGPS
        {
            get { return this.levelGPS; }
            set { this.levelGPS = value; }
        }
        public int LevelGSM
        {
            get { return this.levelGSM; }
            set { this.levelGSM = value; }
        }
        public int LevelPOWER
        {
            get { return this.levelPOWER; }
            set { this.levelPOWER = value; }
        }
        public int Temperature
        {
            get { return this.temperature; }
            set { this.temperature = value; }
        }

        //Position-PDU: 0.GpsID
        //1.GPSTime
        //2.定位状态
        //3.经度
        //4.纬度
        //5.精确后经度
        //6.精确后纬度
        //7.纠偏后经度
        //8.纠偏后纬度
        //9.速度
        //10.方向
        //11.运动状态  字符串: s:...
        //12.报警状态 字符串: a:...
        //13.报警总数
        //14.停滞时间
        //15.当天里程
        //16.总里程
        //17.GPS终端在线否 1:在线; 0:不在线
        //18.GPS信号强度
        //19.GSM信号强度
        //20.电池电量
        //21.设备温度
        /// <summary>
        /// 解析GPS位置信息PDU描述符
        /// </summary>
        public bool Parse(JArray ja)
        {
            // Reads the 22 elements by fixed position using Json.NET's explicit casts. A short
            // array, a wrong element type or a failing status or alarm conversion lands in the
            // catch and returns false. Fields assigned before the failure keep their new values,
            // so false can leave the object partly updated.
            try
            {
                this.gpsID = (int)ja[0];
                this.gpsTime = (string)ja[1];
                this.pointed = (int)ja[2];
                this.lo = (double)ja[3];
                this.la = (double)ja[4];
                this.blo = (double)ja[5];
                this.bla = (double)ja[6];
                this.glo = (double)ja[7];
                this.gla = (double)ja[8];
                this.speed = (int)ja[9];
                // Stored raw; the Direction getter decides on read whether this is an index or
                // degrees.
                this.direction = (int)ja[10];
                this.statusCode = (string)ja[11];
                this.alarmCode = (string)ja[12];
                this.alarmCount = (int)ja[13];
                this.nStopDelay = (int)ja[14];
                this.mileageToday = (double)ja[15];
                this.mileage = (double)ja[16];
                // Online only when element 17 equals 1; any other number gives false.
                this.online = (int)ja[17] == 1;
                this.levelGPS = (int)ja[18];
                this.levelGSM = (int)ja[19];
                this.levelPOWER = (int)ja[20];
                this.temperature = (int)ja[21];

                // The derived texts are built after both codes are stored; a null code from a JSON
                // null makes StartsWith throw, which the catch turns into false.
                this.status = ParseStatus(this.statusCode);
                this.alarm = ParseAlarm(this.alarmCode);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool Parse(string json)
        {
            // JArray.Parse runs outside any try, so malformed JSON, or JSON that is not an array,
            // throws to the caller instead of returning false.
            JArray jsonResult = JArray.Parse(json);
            return Parse(jsonResult);
        }

        /// <summary>
        /// A code beginning with 's' is a ':'-separated list whose first piece, the prefix, is
        /// skipped. Each later piece is an index into Constant.CAR_STATUS, and the labels are
        /// joined with no separator. Example: "s:0:3" yields CAR_STATUS[0] + CAR_STATUS[3]. Indexes
        /// not below the table length are dropped, and any other string comes back unchanged.
        /// </summary>
        protected static string ParseStatus(string s)
        {
            string ss = "";
            if (s.StartsWith("s"))
            {
                string[] ds = s.Split(':');
                for (int i = 1; i < ds.Length; i++)
                {
                    // Throws on a non-numeric piece, such as the empty piece a trailing ':'
                    // leaves; every caller shown catches this.
                    int v = int.Parse(ds[i]);
                    if (v < Constant.CAR_STATUS.Length)
                        ss += Constant.CAR_STATUS[v];
                }
            }
            else
            {
                ss = s;
            }
            return ss;
        }

        /// <summary>
        /// Same scheme as ParseStatus with the 'a' prefix and Constant.CAR_ALARM: "a:2" yields
        /// CAR_ALARM[2], and text not starting with 'a' comes back unchanged.
        /// </summary>
        protected static string ParseAlarm(string a)
        {
            string aa = "";
            if (a.StartsWith("a"))
            {
                string[] ds = a.Split(':');
                for (int i = 1; i < ds.Length; i++)
                {
                    int v = int.Parse(ds[i]);
                    if (v < Constant.CAR_ALARM.Length)
                        aa += Constant.CAR_ALARM[v];
                }
            }
            else
            {
                aa = a;
            }
            return aa;
        }
        /// <summary>
        /// Reads fields 1 to 11 of the ';'-split record and never reads field 0. A missing field or
        /// a number that fails to parse returns null, and the partly filled pos is discarded.
        /// GpsID, the codes, mileage and signal levels keep their defaults.
        /// </summary>
        public static Position ParseXml(string s)
        {
            Position pos = new Position();
            string[] ss = s.Split(';');

            try
            {
                pos.GpsTime = ss[1];
                pos.Pointed = int.Parse(ss[2]);
                pos.Lo = double.Parse(ss[3]);
                pos.La = double.Parse(ss[4]);
                pos.Speed = int.Parse(ss[5]);
                pos.Direction = int.Parse(ss[6]);
                pos.Status = ParseStatus(ss[7]);
                pos.Alarm = ParseAlarm(ss[8]);
                pos.AlarmHandle = int.Parse(ss[9]);
                pos.GLo = double.Parse(ss[10]);
                pos.GLa = double.Parse(ss[11]);
            }
            catch
            {
                return null;
            }

            return pos;
        }
    }

    /// <summary>
    /// Historical alarm record read from the same ';' layout as Position.ParseXml, plus a free-text
    /// Remark.
    /// </summary>
    public class HisAlarmPosition : Position
    {
        public HisAlarmPosition()
        {
        }
        string remark = "";
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
        public static HisAlarmPosition TryParseXml(string s)
        {
            HisAlarmPosition pos = new HisAlarmPosition();
            string[] ss = s.Split(';');

            try
            {
                // An empty alarm field rejects the record with null, so only records carrying an
                // alarm code produce an object. A record with fewer than nine fields throws here
                // and also ends as null.
                if (ss[8] == "")
                    return null;
                
                pos.GpsTime = ss[1];
                pos.Pointed = int.Parse(ss[2]);
                pos.Lo = double.Parse(ss[3]);
                pos.La = double.Parse(ss[4]);
                pos.Speed = int.Parse(ss[5]);
                pos.Direction = int.Parse(ss[6]);
                pos.Status = Position.ParseStatus(ss[7]);
                pos.Alarm = Position.ParseAlarm(ss[8]);
                // Always reset to empty, because the record supplies no remark text.
                pos.remark = "";
                pos.AlarmHandle = int.Parse(ss[9]);
                pos.GLo = double.Parse(ss[10]);
                pos.GLa = double.Parse(ss[11]);
            }
            catch
            {
                return null;
            }

            return pos;
        }
    }

    public class AlarmPosition : Position
    {
        public AlarmPosition()
            : base()
        {

        }
        /// <summary>
        /// Builds an alarm entry from an existing fix: identity, time, coordinates, speed,
        /// direction and the derived status and alarm texts are copied, and AlarmHandle is set to
        /// 1. GLo, GLa, the codes, mileage and signal levels are not copied and keep their
        /// defaults.
        /// </summary>
        public AlarmPosition(Position pos, Car car)
            : base()
        {
            this.Car = car;

            this.GpsID = pos.GpsID;
            this.GpsTime = pos.GpsTime;
            this.Pointed = pos.Pointed;
            this.Lo = pos.Lo;
            this.La = pos.La;
            this.Speed = pos.Speed;
            // Copies the raw field, not the converted value; because the getter maps 0..7 to
            // itself, Direction reads the same sector on both objects.
            this.Direction = pos.direction;
            this.Status = pos.Status;
            this.Alarm = pos.Alarm;
            this.AlarmHandle = 1;
        }
    }
    /// <summary>
    /// Mileage figures per car, kept as strings as received, with no numeric parsing.
    /// </summary>
    public class Mileage
    {
        int carID;
        Car car;
        string miles;
        string totalMileage;

        public Mileage()
        {

        }
        public int CarID
        {
            get { return this.carID; }
            set { this.carID = value; }
        }
        public Car Car
        {
            get { return this.car; }
            set { this.car = value; }
        }
        public string Miles
        {
            get { return this.miles; }
            set { this.miles = value; }
        }
        public string TotalMiles
        {
            get { return this.totalMileage; }
            set { this.totalMileage = value; }
        }
    }
    /// <summary>
    /// Named coordinate pair with no behavior.
    /// </summary>
    public class Place
    {
        string name;
        double lo;
        double la;

        public Place()
        {
        }
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public double Lo
        {
            get { return this.lo; }
            set { this.lo = value; }
        }
        public double La
        {
            get { return this.la; }
            set { this.la = value; }
        }
    }
    public class CheckInCheckOut
    {
        Car car;

        string timeCheckIn = ""; //签到时间
        string timeCheckOut = ""; //签退时间
        public CheckInCheckOut()
        {

        }
        public Car Car
        {
            get { return this.car; }
            set { this.car = value; }
        }
        public string TimeCheckIn
        {
            get { return this.timeCheckIn; }
            set { this.timeCheckIn = value; }
        }
        public string TimeCheckOut
        {
            get { return this.timeCheckOut; }
            set { this.timeCheckOut = value; }
        }
        
        /// <summary>
        /// Reads only fields 1 and 2 of the ';' record as check-in and check-out times, kept as
        /// text; a record with fewer than three fields returns null. Car is left for the caller to
        /// set.
        /// </summary>
        public static CheckInCheckOut ParseXml(string s)
        {
            CheckInCheckOut ck = new CheckInCheckOut();
            string[] ss = s.Split(';');

            //PDU2: [1.addTime 2.endTime]
            try
            {
                ck.TimeCheckIn = ss[1];
                ck.TimeCheckOut = ss[2];
            }
            catch
            {
                return null;
            }

            return ck;
        }
    }
}
