/*
 * Report row giving one person's or team's missed and late check counts on a plan and route
 * between a start time and an end time. The times are strings, while ArscardID, MissTimes and
 * LateTimes are ints that default to 0.
 */
namespace PatrolCS.Model
{

    /// <summary>
    /// RouteID is a string here, while several other report rows hold it as an int, so matching the
    /// two needs a conversion.
    /// </summary>
    public class dataexception
    {
        /// <summary>
        /// 起始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 人员信息ID
        /// </summary>
        public int ArscardID { get; set; }
        /// <summary>
        /// 人员信息卡
        /// </summary>
        public string ArscardNo { get; set; }
        /// <summary>
        /// 人员姓名
        /// </summary>
        public string ArscardName { get; set; }
        /// <summary>
        /// 人员/队伍名称
        /// </summary>
        public string UserOrTeamName { get; set; }
        /// <summary>
        /// 人员信息卡号
        /// </summary>
        public string UserCardNos { get; set; }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 路线ID
        /// </summary>
        public string RouteID { get; set; }
        /// <summary>
        /// 路线名称
        /// </summary>
        public string RouteName { get; set; }
        /// <summary>
        /// 漏检点次数
        /// </summary>
        public int MissTimes { get; set; }
        /// <summary>
        /// 迟到点次数
        /// </summary>
        public int LateTimes { get; set; }

    }

}
