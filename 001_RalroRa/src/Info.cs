/*
 * Presents a Car record through read-only properties and gives callers a common way to open its
 * editor and read a phone number. ViewInfo declares the two operations, GpsInfo implements them
 * over a stored Car, and CarInfo adds labelled properties that all read from that same Car.
 */
namespace RalroRa
{
    internal abstract class ViewInfo
    {
        public abstract void OpenEdit();
        public abstract string GetPhone();
    }

    internal class GpsInfo : ViewInfo
    {
        /// <summary>
        /// Set either directly or through update; until it is set, every getter and OpenEdit
        /// dereference null and throw.
        /// </summary>
        public Car gps;

        public override void OpenEdit()
        {
            // Hands the stored Car to the main form's car settings editor through the static
            // m_mainform reference.
            FormMain.m_mainform.OpenCarSetting(gps);
        }

        public override string GetPhone()
        {
            return gps.ownerMobile1;
        }

        /// <summary>
        /// Only replaces the reference, so the properties always reflect the Car's current values
        /// rather than a snapshot.
        /// </summary>
        public void update(Car man)
        {
            gps = man;
        }
    }

    internal class CarInfo : GpsInfo
    {
        /// <summary>
        /// This category string begins with a tab character, and every GPS property repeats it
        /// exactly; components that group by CategoryAttribute treat strings that differ in any
        /// character as separate groups.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("设备编号")]
        public string 设备编号 { get { return gps.MachineNO; } }

        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("设备密码")]
        public string 设备密码 { get { return gps.Password; } }

        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("SIM卡号")]
        public string SIM卡号 { get { return gps.SimNO; } }

        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("ICCID")]
        public string ICCID { get { return gps.ICCID; } }

        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("绑定电话")]
        public string 绑定电话 { get { return gps.ownerMobile1; } }

        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("入网日期")]
        public string 入网日期 { get { return gps.JoinTime; } }

        [System.ComponentModel.CategoryAttribute("	车载GPS信息"), System.ComponentModel.DescriptionAttribute("到期日期")]
        public string 到期日期 { get { return gps.OverServiceTime; } }

        /// <summary>
        /// Reads through Team as well, so a Car whose Team is null throws here even when gps is
        /// set.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("车辆信息"), System.ComponentModel.DescriptionAttribute("车队")]
        public string 车队 { get { return gps.Team.TeamName; } }

        [System.ComponentModel.CategoryAttribute("车辆信息"), System.ComponentModel.DescriptionAttribute("车牌号")]
        public string 车牌号 { get { return gps.CarNO; } }

        [System.ComponentModel.CategoryAttribute("车辆信息"), System.ComponentModel.DescriptionAttribute("车辆型号")]
        public string 车辆型号 { get { return gps.CarType; } }

        [System.ComponentModel.CategoryAttribute("车辆信息"), System.ComponentModel.DescriptionAttribute("车辆品牌")]
        public string 车辆品牌 { get { return gps.CarBrand; } }

        [System.ComponentModel.CategoryAttribute("车辆信息"), System.ComponentModel.DescriptionAttribute("车辆颜色")]
        public string 车辆颜色 { get { return gps.CarColor; } }

        [System.ComponentModel.CategoryAttribute("车辆信息"), System.ComponentModel.DescriptionAttribute("车主姓名")]
        public string 车主姓名 { get { return gps.Driver; } }
    }
}
