using System;
using System.Collections.Generic;
using System.Xml.Serialization;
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
        /// Returns the first match in list order, or null if none. A car with null MachineNO throws.
        /// </summary>
        public Car GetCarByMachineNO(String no)
        {
            foreach (Car car in cars)
            {
                if (car.MachineNO.Equals(no)) return car;
            }
            return null;
        }
    }
}
