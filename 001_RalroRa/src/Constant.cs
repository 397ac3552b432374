namespace RalroRa
{
    /// <summary>
    /// 通讯协议常量：数据包为 HEAD + 类型 + 子类型 + 内容 + FOOT（UTF-8）。
    /// The values are the project's own choice; the platform server stand-in follows them.
    /// </summary>
    public class Constant
    {
        public static string HEAD = "\u0002";
        public static string FOOT = "\u0003";
        /// <summary>
        /// 心跳包，ProtocolAnalyse.C_Conn_Test 直接发送，所以是一个完整的包；服务器回复 CO。
        /// </summary>
        public static string CONN_TEST = HEAD + "CT" + FOOT;
    }
}
