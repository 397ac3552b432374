/*
 * Holds one stolen-car report and builds it from strings or from a JSON list item, with the
 * report's times parsed and the car resolved through FormMain.user when possible.
 */
using System;

namespace RalroRa
{
	public class StolenInfo
	{
		public Car car;
		public int carid;

		/// <summary>
		/// Defaults to the creation time; the factories overwrite it with the parsed value.
		/// </summary>
		public System.DateTime stolentime = System.DateTime.Now;
		public string receiveman;
		public string handleman;
		public string description;
		public string resultman;
		public System.DateTime resulttime;
		public string resultremark;

		public static StolenInfo CreateStolenInfo(int carid, string stolentime, string receiveman,string handleman,string description){
			StolenInfo stolenInfo=new StolenInfo();
			// Any exception here, in practice a time string that DateTime.Parse rejects, yields
			// null rather than a partial record.
			try
			{
				stolenInfo.carid=carid;
				stolenInfo.stolentime=System.DateTime.Parse(stolentime);
				stolenInfo.receiveman=receiveman;
				stolenInfo.handleman=handleman;
				stolenInfo.description=description;
			}
			catch
			{
				return null;
			}

			return stolenInfo;
		}
		/// <summary>
		/// stolen!getStolenListNew 的一项：时间为北京时间；车辆未下载时用回复中的车牌号。
		/// </summary>
		public static StolenInfo ParseJson(JsonStolen js)
		{
			StolenInfo stolenInfo = CreateStolenInfo(js.carId, js.stolenTime, js.receiveMan, js.handleMan, js.description);
			// A null from CreateStolenInfo is passed straight back to the caller.
			if (stolenInfo != null)
			{
				stolenInfo.stolentime = Pub.bjToLocal(stolenInfo.stolentime);
				stolenInfo.car = FormMain.user.GetCarByID(js.carId);
				if (stolenInfo.car == null)
				{
					stolenInfo.car = new Car();
					stolenInfo.car.CarID = js.carId;
					stolenInfo.car.CarNO = js.carNO;
				}
			}
			return stolenInfo;
		}
		public static StolenInfo CreateStolenInfo(int carid, string stolentime, string receiveman,string handleman,string description,string resultman,string resulttime,string resultremark){
			StolenInfo stolenInfo=new StolenInfo();
			try
			{
				stolenInfo.carid=carid;
				stolenInfo.stolentime=System.DateTime.Parse(stolentime);
				stolenInfo.receiveman=receiveman;
				stolenInfo.handleman=handleman;
				stolenInfo.description=description;

				stolenInfo.resultman=resultman;
				// A resolution time that fails to parse nulls the whole record, not just this
				// field; the five-argument overload leaves resulttime at DateTime.MinValue.
				stolenInfo.resulttime=System.DateTime.Parse(resulttime);
				stolenInfo.resultremark=resultremark;
			}
			catch
			{
				return null;
			}

			return stolenInfo;
		}
	}
}
