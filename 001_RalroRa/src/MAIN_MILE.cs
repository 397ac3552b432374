/*
 * Holds one vehicle's service-mileage reminder settings and decides whether service is near or
 * due. Values arrive from a JsonMAIN_MILE through Clone or from another instance through
 * ParseJson. IsAbout and IsAlready compare currMile with nextMile, treating nextMile as a one-time
 * target when oneceAlert is set and otherwise as a repeating interval.
 */
using System;

namespace RalroRa
{
    public class MAIN_MILE
    {
        public int carid;
        public string carNO;
        public bool oneceAlert;     //true 只执行一次  false 循环
        public int currMile; //当前里程
        public int nextMile;     //下一个预约保养里程
        public bool smsAlert;       //是否短信提示 及时发送短信
        public string smsFmt = "";


        public MAIN_MILE() { }
        public MAIN_MILE(int carid) { this.carid = carid; }

        public void Clone(JsonMAIN_MILE jmile)
        {
            this.carNO = jmile.carNO;
            this.carid = jmile.carId;
            this.oneceAlert = jmile.onceAlert;
            this.currMile = jmile.mileage;
            this.nextMile = jmile.nextMileage;
            this.smsAlert = jmile.smsAlert;
            this.smsFmt = jmile.smsFmt;
        }

        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Copies every field into a new instance; a null argument throws inside the try, so the
        /// error is logged and null is returned.
        /// </summary>
        public static MAIN_MILE ParseJson(MAIN_MILE maintain)
        {
            try
            {
                MAIN_MILE temp = new MAIN_MILE();
                temp.carNO = maintain.carNO;
                temp.carid = maintain.carid;
                temp.currMile = maintain.currMile;
                temp.nextMile = maintain.nextMile;
                temp.oneceAlert = maintain.oneceAlert;
                temp.smsAlert = maintain.smsAlert;
                temp.smsFmt = maintain.smsFmt;
                return temp;
            }
            catch (System.Exception err)
            {
                FormMain.logger.AddErr(err);
                return null;
            }
        }


        /*是否接近保养
         *距离下一次保养里程小于 100 Km
         */
        public bool IsAbout()
        {
            if(this.oneceAlert)
            {//只执行一次
                if(this.currMile <  this.nextMile && (this.nextMile - this.currMile )< 100)
                {
                    return true;    
                }
                return false;
            }
            // Repeating mode uses nextMile as the interval. Example: nextMile 5000, currMile 14950
            // gives 14950 % 5000 = 4950 and 5000 - 4950 = 50 < 100, so true. A nextMile of 0
            // throws DivideByZeroException.
            if ((this.nextMile - this.currMile%this.nextMile) < 100)
            {
                return true;    
            }
            
            return false;
        }

        public bool IsAbout(out int left)
        {
            if (this.oneceAlert)
            {
                // left goes negative once the target is passed (currMile 5200, nextMile 5000 gives
                // -200); the currMile < nextMile test then returns false.
                left = this.nextMile - this.currMile;
                if (this.currMile < this.nextMile && left < 100)
                {
                    return true;
                }
                return false;
            }
            left = this.nextMile - this.currMile %this.nextMile ;
            //循环提示 总的查询
            if (left < 100)
            {
                return true;
            }
            
            return false;
        }


        /*判断是否已经可以保养
         *
         */
        public bool IsAlready()
        {
            // Only the one-time mode can report service as due; repeating mode returns false here.
            if(this.oneceAlert)
            {
                if(this.nextMile <= this.currMile)
                {
                    return true;
                }
                return false;
            }
            return false; 
        }
    }

    

}
