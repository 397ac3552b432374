namespace RalroRa
{
    /// <summary>
    /// 终端状态，数值即 online!statOnline 回复中的 status。
    /// </summary>
    public class GPSData
    {
        public enum PosState { CLOSE = 0, ONLINE = 1, OFFLINE = 2, SLEEP = 3 }
    }
}
