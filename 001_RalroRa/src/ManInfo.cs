/*
 * Presents a person record, held in gps, as read-only PropertyGrid properties in one category. It
 * maps the Sex code (0 or 1) to a label and works out the age from the Birthday text.
 */
using System;
using System.ComponentModel;

namespace RalroRa
{
    class ManInfo : GpsInfo
    {
        [CategoryAttribute("基本资料"), DescriptionAttribute("姓名")]
        public string 姓名 { get { return gps.Driver; } }

        [CategoryAttribute("基本资料"), DescriptionAttribute("入网日期")]
        public string 入网日期 { get { return gps.JoinTime; } }

        [CategoryAttribute("基本资料"), DescriptionAttribute("性别")]
        public string 性别 { get { if (gps.Sex == 0) return "男"; else if (gps.Sex == 1) return "女"; else return ""; } }

        [CategoryAttribute("基本资料"), DescriptionAttribute("年龄")]
        public string 年龄 {
            get
            {
                try
                {
                    // Parse failures, including null, fall through to an empty string. Leap days
                    // are ignored, so at 40 years minus 5 days (about 14605 days) the result,
                    // 14605/365, already reads 40.
                    DateTime time = System.DateTime.Parse(gps.Birthday);
                    TimeSpan daydiff = DateTime.Now - time;
                    return (daydiff.Days / 365) + "";
                }
                catch (Exception)
                {
                }
                return "";
            }
        }
        [CategoryAttribute("基本资料"), DescriptionAttribute("生日")]
        public string 生日 { get { return gps.Birthday; } }

        [CategoryAttribute("基本资料"), DescriptionAttribute("身份证")]
        public string 身份证 { get { return gps.iDNo; } }
    }
}
