using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GPS_API.Data;
namespace RalroRa
{
    public class CarList
    {
        private List<Car> cars;
        public int OnlineCount;
        public CarList()
        {
            cars = new List<Car>();
        }

        public List<Car> Cars
        {
            get { return cars; }
            set { cars = value; }
        }

        /// <summary>
        /// Returns the first match in list order, or null if none. A car with null Mno throws.
        /// </summary>
        public Car GetCarByMachineNO(String no)
        {
            foreach (Car car in cars)
            {
                if (car.Mno.Equals(no)) return car;
            }
            return null;
        }
    }
}
