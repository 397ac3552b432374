// Part of the plain stand-in for the platform server (stubs/GpsServer): the records held in the in-memory store.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GpsServer
{
    public class Account
    {
        public int id;
        public int type;
        public string name = "";
        public string password = "";
        public string tel = "";
        public string email = "";
        public string joinTime = "";
        // Fleet accounts (type 2) see this fleet and everything below it; -1 for the admin.
        public int teamId = -1;
        public int policyModCar = 1;
        public int policyModTeam = 1;
        public int policyOrder = 1;
        public int policyOverTime = 1;
    }

    public class Team
    {
        public int id;
        public int parentId = -1;
        public string name = "";
        public string password = "";
        public string linkman = "";
        public string tel = "";
        public string address = "";
        public string joinTime = "";
        public int policyModCar = 1;
        public int policyOrder = 1;
        public int policyTeamMgr = 1;
        public int policyOverTime = 1;
    }

    /// <summary>
    /// The fields up to bPics are the client's JsonCar; the rest are the store's own.
    /// </summary>
    public class Car
    {
        public int carId;
        public int teamId;
        public string machineNO = "";
        public string carNO = "";
        public string simNO = "";
        public string psw = "";
        public string joinTime = "";
        public string serviceTime = "";
        public int serviceStatus;
        public int isFree;
        public string machineType = "";
        public string carType = "";
        public string model = "";
        public string frameNo = "";
        public string motorNo = "";
        public string carBrand = "";
        public string carColor = "";
        public string installPlace = "";
        public string installPerson = "";
        public string businessPerson = "";
        public string buyTime = "";
        public string carRemark = "";
        public int carIcon;
        public string driver = "";
        public string iDNo = "";
        public string ownerMobile1 = "";
        public string ownerMobile2 = "";
        public string ownerMobile3 = "";
        public string ownerMobile4 = "";
        public string ownerMobile5 = "";
        public string driverAddress = "";
        public string driverFax = "";
        public string driverCompany = "";
        public string driverEmail = "";
        public string specialRequest = "";
        public string driverRemark = "";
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

        // Store-only fields.
        public string ctrlPwd = "";
        public int protocol;
        public int routeway;
        // Start point, heading (degrees) of the generated track, and how many hours before the
        // server start the last fix was taken (0 = the car is online).
        public double lo;
        public double la;
        public double heading;
        public int hoursAgo;
        public int mileage0;
        [JsonProperty("params")]
        public Dictionary<string, string> parameters = new Dictionary<string, string>();

        [JsonIgnore]
        public List<Pos> track = new List<Pos>();
        // The balance query (remote control code 4) fails once per car to show a failed reply.
        [JsonIgnore]
        public bool balanceAsked;

        public Car Copy()
        {
            return (Car)MemberwiseClone();
        }
    }

    public class Pos
    {
        public DateTime time;
        public int pointed = 1;
        public double lo;
        public double la;
        public int speed;
        public int direction;
        public string scode = "";
        public string acode = "";
        public int mileage;
        public int stopTime;

        public Pos Copy()
        {
            return (Pos)MemberwiseClone();
        }
    }

    public class Alarm
    {
        public int no;
        public int carId;
        public Pos pos;
        // Cleared by car!unChainAlarmByID; the record stays for the alarm statistics.
        public bool active = true;
    }

    public class AlarmSeed
    {
        public int carId;
        public int index;
        public string acode = "";
    }

    public class Stolen
    {
        public int carId;
        public string stolenTime = "";
        public string receiveMan = "";
        public string handleMan = "";
        public string description = "";
    }

    public class Order
    {
        public int orderID;
        public int carId;
        public string carNO = "";
        public string msg = "";
        public string opUser = "";
        public string remark = "";
        public DateTime sendTime;
    }

    public class Operation
    {
        public string operationID = "";
        public string opUser = "";
        public string remark = "";
        public DateTime opDate;
    }

    public class OfflineOrder
    {
        public int recordID;
        public int carID;
        public string paramName = "";
        public string paramValue = "";
        public int paramType;
        public int paramTimes;
        public string completeDt = "";
    }

    public class Factory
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
    }

    public class Geo
    {
        public int geoId;
        public int geoType;
        public string geoName = "";
        public int deviant = 100;
        public bool inWarn;
        public bool outWarn;
        public string points = "";
        public string extAttr = "";
        public int ownerType = 3;
        public int ownerId;
        public string ownerName = "";
    }

    public class OtherServer
    {
        public int id;
        public string name = "";
    }

    public class Place
    {
        public string name = "";
        public double lng;
        public double lat;
    }

    public class ConstStr
    {
        public int constId;
        public int constType;
        public string constHans = "";
        public string constHant = "";
        public string constUS = "";
    }

    public class Seed
    {
        public List<Account> accounts = new List<Account>();
        public List<Team> teams = new List<Team>();
        public List<Car> cars = new List<Car>();
        public Dictionary<string, string> defaultParams = new Dictionary<string, string>();
        public List<AlarmSeed> alarms = new List<AlarmSeed>();
        public List<Stolen> stolen = new List<Stolen>();
        public List<Factory> factories = new List<Factory>();
        public List<Geo> geos = new List<Geo>();
        public List<OtherServer> servers = new List<OtherServer>();
        public List<Place> places = new List<Place>();
        public List<ConstStr> consts = new List<ConstStr>();
    }
}
