/*
 * Holds only nested enums, each naming the numbers of one setting: car status, download mode,
 * permission flags, search tags, search result kind and user type.
 */
namespace RalroRa
{
    /// <summary>
    /// 权限、查询和状态取值，数值即协议中传送的值。
    /// </summary>
    public class Policy
    {
        public enum CarStatus { stopnot = 0, stoped = 1 }

        /// <summary>
        /// 下载方式：cars 只要车辆，team 只要车队，both 两者；refreshTeamsTree 按单个数字读取。
        /// </summary>
        public enum PolicyGet { cars = 0, team = 1, both = 2, root_and_root_child = 3, car_move = 4 }

        /// <summary>
        /// Only 1 is named, so a 0 cast to this enum, or the two below, has no member name.
        /// </summary>
        public enum PolicyModDel { havePolicy = 1 }

        public enum PolicyOrder { havePolicy = 1 }

        public enum PolicyOverTime { showPolicy = 1 }

        /// <summary>
        /// 关键字搜索的条件标签，排在 QueryCondition.LABEL 的 27 个字段之后。
        /// </summary>
        public enum QueryConditions { team_var_key_auto_seach_car = 27, team_var_key_auto_seach_team = 28 }

        public enum SearchResult { car = 0, team = 1 }

        /// <summary>
        /// Separate from the UserType class, whose 1 is User rather than company.
        /// </summary>
        public enum UserType { admin = 0, company = 1 }
    }
}
