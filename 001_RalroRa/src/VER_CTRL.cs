/*
 * Holds compile-time constants for the application: a date-time format, a default domain, and the
 * values for its assembly attributes, most of them empty.
 */
using System.Reflection;


namespace RalroRa
{
    public class VER_CTRL
    {
        /// <summary>
        /// 24-hour clock with seconds, year first, so the text sorts in time order.
        /// </summary>
        public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string DEF_DOMAIN = "www.tracking-service.example";

        public const string AssemblyVersion = "5.1.1.8";
        public const string AssemblyTitle = "定位监控";
        public const string AssemblyDescription = "";
        public const string AssemblyConfiguration = "";
        public const string AssemblyCompany = "";
        public const string AssemblyProduct = "定位监控";
        public const string AssemblyCopyright = "";
        public const string AssemblyTrademark = "";
        public const string AssemblyCulture = "";
    }
}
