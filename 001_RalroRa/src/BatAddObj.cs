using System;
using System.Collections.Generic;

namespace RalroRa
{
    /// <summary>
    /// 批量添加：待添加的终端编号，按每批 BAT_SIZE 个分批提交，iCurr 为当前批次的起点。
    /// </summary>
    public class BatAddObj
    {
        public const int BAT_SIZE = 100;
        public List<string> machineNos = new List<string>();
        public int iCurr;

        public string[] GetCurrArray()
        {
            int count = Math.Min(BAT_SIZE, machineNos.Count - iCurr);
            return machineNos.GetRange(iCurr, Math.Max(count, 0)).ToArray();
        }
    }
}
