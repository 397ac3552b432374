/*
 * Maps the negative integer error codes to localized message text. LoadStr fills LANG_CN from
 * string resources, and GetErrorString uses the absolute value of a code as the index into that
 * array. LoadStr must run first. Any failed lookup is logged and returns a generic fallback string
 * instead of throwing. The string overload parses text codes and passes non-numeric text back
 * unchanged.
 */
using System;

namespace RalroRa
{
    public class ERROR_CODE
    {
        /// <summary>
        /// Codes run from 0 down to -34 with no gaps, because GetErrorString uses the absolute
        /// value as the index into LANG_CN. A new code needs the next negative number and a
        /// matching entry at that position in LoadStr.
        /// </summary>
        public const int ERR_OK = 0;
        public const int ERR_NO_RIGHT = -1;
        public const int ERR_CAR_ID_INVALID = -2;
        public const int ERR_CAR_MNO_INVALID = -3;
        public const int ERR_CAR_MNO_EXIST = -4;
        public const int ERR_CAR_SERVICE_STOP = -5;
        public const int ERR_TEAM_ID_INVALID = -6;
        public const int ERR_USER_TYPE_INVALID = -7;
        public const int ERR_USER_ID_INVALID = -8;
        public const int ERR_PARAM_INVALID = -9;
        public const int ERR_SQL_FAIL = -10;
        public const int ERR_EXCEPTION = -11;
        public const int ERR_UNKNOWN = -12;
        public const int ERR_UNKNOWN_CMD = -13;

        public const int ERR_CAR_CARNO_EXIST = -14;
        public const int ERR_USER_NAME_INVALID = -15;
        public const int ERR_USER_NAME_EXIST = -16;
        public const int ERR_USER_PSW_INVALID = -17;
        public const int ERR_TEAM_ADD_LOOP = -18;
        public const int ERR_TEAM_ADD_SUB_TEAMS = -19;
        public const int ERR_TEAM_ADD_DEPTH = -20;
        public const int ERR_TEAM_NAME_INVALID = -21;
        public const int ERR_TEAM_NAME_EXIST = -22;
        public const int ERR_TEAM_PARENT_ID_INVALID = -23;
        public const int ERR_TEAM_ADD_TOP_LEVEL = -24;
        public const int ERR_TEAM_INHERIT_NO_RIGHT = -25;
        public const int ERR_TEAM_DEL_ROOT = -26;
        public const int ERR_TEAM_DEL_TOP_LEVEL = -27;
        public const int ERR_TEAM_DEL_MYSELF = -28;
        public const int ERR_TEAM_DEL_CHILDREN = -29;
        public const int ERR_TEAM_DEL_CAR = -30;
        public const int ERR_CAR_ADD_ROOT = -31;
        public const int ERR_CAR_DEL_ACTIVE = -32;
        public const int ERR_CMD_SEND_FAIL = -33;
        public const int ERR_TEAM_PSW_INVALID = -34;

//============================================================
        public static string[] LANG_CN;

        /// <summary>
        /// Must run before any GetErrorString call. Until then LANG_CN is null, the lookup throws,
        /// and every code gets the generic fallback text.
        /// </summary>
        public static void LoadStr()
        {
            // Index 0 is ERR_OK and takes the str_error_code_35 resource. Indices 1 to 34 take
            // str_error_code_1 to str_error_code_34, giving 35 entries in all.
            LANG_CN = new string[] { 
                FormStartup.lc.GetStringRes("str_error_code_35"),
                FormStartup.lc.GetStringRes("str_error_code_1"),
                FormStartup.lc.GetStringRes("str_error_code_2"),
                FormStartup.lc.GetStringRes("str_error_code_3"),
                FormStartup.lc.GetStringRes("str_error_code_4"),
                FormStartup.lc.GetStringRes("str_error_code_5"),
                FormStartup.lc.GetStringRes("str_error_code_6"),
                FormStartup.lc.GetStringRes("str_error_code_7"),
                FormStartup.lc.GetStringRes("str_error_code_8"),
                FormStartup.lc.GetStringRes("str_error_code_9"),
                FormStartup.lc.GetStringRes("str_error_code_10"),
                FormStartup.lc.GetStringRes("str_error_code_11"),
                FormStartup.lc.GetStringRes("str_error_code_12"),
                FormStartup.lc.GetStringRes("str_error_code_13"),
                FormStartup.lc.GetStringRes("str_error_code_14"),
                FormStartup.lc.GetStringRes("str_error_code_15"),
                FormStartup.lc.GetStringRes("str_error_code_16"),
                FormStartup.lc.GetStringRes("str_error_code_17"),
                FormStartup.lc.GetStringRes("str_error_code_18"),
                FormStartup.lc.GetStringRes("str_error_code_19"),
                FormStartup.lc.GetStringRes("str_error_code_20"),
                FormStartup.lc.GetStringRes("str_error_code_21"),
                FormStartup.lc.GetStringRes("str_error_code_22"),
                FormStartup.lc.GetStringRes("str_error_code_23"),
                FormStartup.lc.GetStringRes("str_error_code_24"),
                FormStartup.lc.GetStringRes("str_error_code_25"),
                FormStartup.lc.GetStringRes("str_error_code_26"),
                FormStartup.lc.GetStringRes("str_error_code_27"),
                FormStartup.lc.GetStringRes("str_error_code_28"),
                FormStartup.lc.GetStringRes("str_error_code_29"),
                FormStartup.lc.GetStringRes("str_error_code_30"), 
                FormStartup.lc.GetStringRes("str_error_code_31"), 
                FormStartup.lc.GetStringRes("str_error_code_32"), 
                FormStartup.lc.GetStringRes("str_error_code_33"), 
                FormStartup.lc.GetStringRes("str_error_code_34")
            };
        }


        //============================================================
        //返回错误描述
        public static string GetErrorString(int code)
        {
            try
            {
                // The sign is dropped, so -7 and 7 both read index 7. For int.MinValue, Math.Abs
                // throws OverflowException, which is handled by the catch below.
                int idx = Math.Abs(code);
                // A code beyond -34, for example -40, falls outside the array and throws
                // IndexOutOfRangeException.
                return LANG_CN[idx];
            }
            catch (Exception er)
            {
                // Any failure is logged with the code and answered with a generic resource string
                // rather than thrown to the caller.
                FormMain.logger.AddErr(er, FormStartup.lc.GetStringRes("str_error_code") + ":" + code.ToString());
                return FormStartup.lc.GetStringRes("str_tip_err_code_1");
            }
        }

        public static string GetErrorString(string code)
        {
            try
            {
                // Text such as "-9" is parsed and looked up as the integer -9.
                return GetErrorString(int.Parse(code));
            }
            catch (FormatException er)
            {
                FormMain.logger.AddErr(er, FormStartup.lc.GetStringRes("str_error_code") + ":" + code);
                // Non-numeric text is logged and then returned unchanged as its own description.
                return code;
            }
            catch (Exception er)
            {
                // Null input, or a number too large for int, ends here with the generic fallback
                // string.
                FormMain.logger.AddErr(er, FormStartup.lc.GetStringRes("str_error_code") + ":" + code);
                return FormStartup.lc.GetStringRes("str_tip_err_code_1");
            }
        }
    }
}
