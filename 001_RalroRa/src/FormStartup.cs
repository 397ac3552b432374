/*
 * Creates the shared language resource object for the configured language, then has each listed
 * type load its strings. A failed resource load is logged and is not fatal.
 */
namespace RalroRa
{
    /// <summary>
    /// 启动时载入界面语言资源(localize\语言.xml.data)和各类的字符串表。
    /// </summary>
    public class FormStartup
    {
        public static LanguageChange lc;

        public static void LoadRes()
        {
            lc = new LanguageChange("localize\\" + Config.StrLanguage + ".xml");
            if (!lc.LoadStrRes())
            {
                FormMain.logger.AddErr(null, "localize\\" + Config.StrLanguage + ".xml.data");
            }
            // These loads run even when the language resource failed to load.
            StrConst.LoadStr();
            ERROR_CODE.LoadStr();
            Car.LoadStr();
            Team.LoadStr();
            Position.LoadStr();
            QueryCondition.LoadStr();
        }
    }
}
