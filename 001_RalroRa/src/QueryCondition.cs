/*
 * Holds one record query as a field label, a match mode and a keyword, all plain settable values,
 * alongside static name tables LABEL and TYPE.
 */
using System;
namespace RalroRa
{
    /// <summary>
    /// 资料查询条件
    /// </summary>
    public class QueryCondition
    {       
        private int label;
        /// <summary>
        /// 资料标签
        /// </summary>
        public int Label
        {
            get { return label; ; }
            set { label = value; }
        }
        private int type;
        /// <summary>
        /// 查询方式
        /// </summary>
        public int Type
        {
            get { return type; ; }
            set { type = value; }
        }
        /// <summary>
        /// Keyword starts as an empty string, not null.
        /// </summary>
        private string keyword = "";
        /// <summary>
        /// 查询关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; ; }
            set { keyword = value; }
        }
        public QueryCondition() { }

        /// <summary>
        /// Twenty-seven field names covering vehicle, install, service and owner contact details.
        /// </summary>
        public static string[] LABEL = new string[] { "车牌号", "Sim卡号", "追踪器编号", "密码", "终端型号", "车辆品牌", "车辆类型", "车身颜色", "安装地点", "安装人员", "业务人员", "入网日期", "服务日期", 
        "车辆信息备注","车主1","车主1电话","车主1手机","车主2","车主2电话","车主2手机","登录密码","家庭地址","办公室电话","车主公司","购车日期","特殊要求","用户信息备注" };
        /// <summary>
        /// Three match modes: contains, equals, or does not contain the keyword.
        /// </summary>
        public static string[] TYPE = new string[] { "包含关键字", "等于关键字", "不包含关键字" };
    }
}
