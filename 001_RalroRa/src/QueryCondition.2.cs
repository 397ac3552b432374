/*
 * Stores one search condition as a field index, a match-type index and a keyword, with localized
 * display names for both indexes held in static arrays that LoadStr fills.
 */
using System;

namespace RalroRa
{
    public class QueryCondition
    {
        /// <summary>
        /// LABEL has 27 entries after LoadStr and TYPE has 3; both stay null until LoadStr runs.
        /// </summary>
        public static string[] LABEL;
        public static string[] TYPE;

        /// <summary>
        /// Nothing in this class checks label or type against the lengths of LABEL and TYPE.
        /// </summary>
        private int label;
        private int type;
        private string keyword = "";

        /// <summary>
        /// The keyword is stored as given, so a null argument replaces the "" default.
        /// </summary>
        public QueryCondition(int label, int type, string keyWord)
        {
            this.label = label;
            this.type = type;
            this.keyword = keyWord;
        }

        /// <summary>
        /// Leaves label and type at 0 and keyword at "".
        /// </summary>
        public QueryCondition()
        {
        }

        /// <summary>
        /// Needs FormStartup.lc to exist; the order of the resource keys fixes the position of each
        /// label.
        /// </summary>
        public static void LoadStr()
        {
            LABEL = new string[] {FormStartup.lc.GetStringRes("str_car_info_plate"),
                FormStartup.lc.GetStringRes("str_car_info_card"),
                FormStartup.lc.GetStringRes("str_car_info_num"),
                FormStartup.lc.GetStringRes("str_car_info_pass"),
                FormStartup.lc.GetStringRes("str_car_info_t_type"),
                FormStartup.lc.GetStringRes("str_car_info_brands"),
                FormStartup.lc.GetStringRes("str_car_info_type"),
                FormStartup.lc.GetStringRes("str_car_info_color"),
                FormStartup.lc.GetStringRes("str_car_install_s"),
                FormStartup.lc.GetStringRes("str_car_install_p"),
                FormStartup.lc.GetStringRes("str_car_staff"),
                FormStartup.lc.GetStringRes("str_car_start_s"),
                FormStartup.lc.GetStringRes("str_car_service_d"),
                FormStartup.lc.GetStringRes("str_car_info_mark"),
                FormStartup.lc.GetStringRes("str_owners_name"),
                FormStartup.lc.GetStringRes("str_owners_mobile"),
                FormStartup.lc.GetStringRes("str_owners_mobile_1"),
                FormStartup.lc.GetStringRes("str_owners_mobile_2"),
                FormStartup.lc.GetStringRes("str_owners_mobile_3"),
                FormStartup.lc.GetStringRes("str_owners_mobile_4"),
                FormStartup.lc.GetStringRes("str_user_pass"),
                FormStartup.lc.GetStringRes("str_owners_addr"),
                FormStartup.lc.GetStringRes("str_owners_fax"),
                FormStartup.lc.GetStringRes("str_owners_com"),
                FormStartup.lc.GetStringRes("str_owners_car_date"),
                FormStartup.lc.GetStringRes("str_owners_spe"), 
                FormStartup.lc.GetStringRes("str_owners_mark") };

            TYPE = new string[] { FormStartup.lc.GetStringRes("str_contain_in"),
                FormStartup.lc.GetStringRes("str_contain_eq"),
                FormStartup.lc.GetStringRes("str_contain_not")};

        }

        #region Properties

        public int Label
        {
            get { return label; }
            set { label = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
        #endregion
    }
}
