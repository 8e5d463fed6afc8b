/*
 * Gathers, for one checkpoint card, person and date, every check time as a string in a list,
 * alongside a count.
 */
using System.Collections.Generic;

namespace PatrolCS.Model
{

    public class datacountpostdata
    {
        /// <summary>
        /// The constructor creates an empty list so that Add works at once. CountNumbers is a
        /// separate property and does not follow the list's Count automatically.
        /// </summary>
        public datacountpostdata()
        {
            ListPatrolTimePoints = new List<string>();
        }
        /// <summary>
        /// 巡检点卡号
        /// </summary>
        public string AddressCardNo { get; set; }
        /// <summary>
        /// 巡检点名称
        /// </summary>
        public string AddressCardName { get; set; }

        /// <summary>
        /// 巡检人员卡
        /// </summary>
        public string UserCardName { get; set; }
        /// <summary>
        /// 巡检日期
        /// </summary>
        public string PatrolDate { get; set; }
        /// <summary>
        /// 巡检时间点
        /// </summary>
        public List<string> ListPatrolTimePoints { get; set; }
        /// <summary>
        /// 统计次数
        /// </summary>
        public int CountNumbers { get; set; }

    }
}
