/*
 * Report row for batch patrol data: a person, a checkpoint card and its check time, the result,
 * and event and item details. Times and the total duration are preformatted strings, so sorting by
 * them is textual rather than chronological. Result is an int that defaults to 0.
 */
namespace PatrolCS.Model
{

    public class databatchdata
    {
        /// <summary>
        /// 起止时间
        /// </summary>
        public string BeginEndTime { get; set; }

        /// <summary>
        /// 巡检总时长
        /// </summary>
        public string PatrolTotalTime { get; set; }

        /// <summary>
        /// 人员姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 巡检点卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 巡检点名称
        /// </summary>
        public string CardName { get; set; }
        /// <summary>
        /// 巡检时间
        /// </summary>
        public string PatrolTime { get; set; }
        /// <summary>
        /// 巡检结果
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// 事件信息
        /// </summary>
        public string EventInfo { get; set; }
        /// <summary>
        /// 巡检项信息
        /// </summary>
        public string ItemInfo { get; set; }



    }

}
