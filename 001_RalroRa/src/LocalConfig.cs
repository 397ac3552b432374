using System;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace RalroRa
{
    /// <summary>
    /// The constructor assigns all four fields, so the initial values 8800, 80 and the empty
    /// strings are always overwritten. Every instance carries exactly what the caller passed in.
    /// </summary>
    public class HostConfig
    {
        /// <summary>
        /// 主机配置有参构造
        /// </summary>
        /// <param name="Host">服务器IP地址</param>
        /// <param name="Port">服务器端口号</param>
        /// <param name="WebHost">Web服务器IP</param>
        /// <param name="webPort">Web服务器端口号</param>
        public HostConfig(string Host, int Port, string WebHost, int webPort)
        {
            this.Host = Host;
            this.Port = Port;
            this.webPort = webPort;
            this.WebHost =  WebHost;
        }
        /// <summary>
        ///  服务器IP地址
        /// </summary>
        public string Host = "";
        /// <summary>
        /// 服务器端口号
        /// </summary>
        public int Port = 8800;
        /// <summary>
        /// Web服务器IP
        /// </summary>
        public string WebHost = string.Empty;
        /// <summary>
        /// Web服务器端口号
        /// </summary>
        public int webPort = 80;
    }
    public class UserConfig
    {
        /// <summary>
        /// 服务器返回登录类型
        /// </summary>
        public int Type;
        /// <summary>
        /// 登录用户名
        /// </summary>
        public string Name;
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Psw;

        /// <summary>
        /// Values are stored exactly as given, with no checks. Null or empty Name and Psw pass
        /// through unchanged.
        /// </summary>
        public UserConfig(int Type, string Name, string Psw)
        {
            this.Type = Type;
            this.Name = Name;
            this.Psw = Psw;
        }
    };
}
