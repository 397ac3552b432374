/*
 * Per-car alarm record: previous alarm position, first and last alarm times, and count.
 */
namespace RalroRa
{
    public class AlarmGps
    {
        public Car car;
        public Position preAlarm;//上一次报警信息
        public string firstTime;//第一次报警时间
        public string lastTime;//最后报警时间
        public int count;//报警次数
    }
}
