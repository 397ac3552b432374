using System;
using System.Collections.Generic;

namespace RalroRa
{
    /// <summary>
    /// 批量划拨：待划拨的车辆ID，按每批 BAT_SIZE 个分批提交，iCurr 为当前批次的起点。
    /// </summary>
    public class BatMoveObj
    {
        public const int BAT_SIZE = 100;
        public List<int> carIds = new List<int>();
        public int iCurr;

        public int[] GetCurrArray()
        {
            int count = Math.Min(BAT_SIZE, carIds.Count - iCurr);
            return carIds.GetRange(iCurr, Math.Max(count, 0)).ToArray();
        }
    }
}
