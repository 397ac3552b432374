/*
 * A console stopwatch: the constructor and each Trace() call reset the reference time, so every
 * printed value is the gap since the previous mark.
 */
using System;

namespace RalroRa
{
    /// <summary>
    /// 调试计时（ExcelOutport）：每次 Trace() 在控制台输出距上次（或创建时）的毫秒数
    /// </summary>
    public class MsgBoxTrace
    {
        private string name;
        private DateTime last;

        public MsgBoxTrace(string name)
        {
            this.name = name;
            this.last = DateTime.Now;
        }

        public void Trace()
        {
            DateTime now = DateTime.Now;
            // Fractions of a millisecond are truncated.
            System.Console.WriteLine(name + ":" + (int)(now - last).TotalMilliseconds + "ms");
            last = now;
        }
    }
}
