/*
 * Report row for an alarm: where and by whom it was raised and when, plus the handling state, the
 * handler, the result and the handling time.
 */
namespace PatrolCS.Model
{

    /// <summary>
    /// Every value, including the times and the state, is a string, so filtering or ordering by
    /// time needs parsing first.
    /// </summary>
    public class datareportalarm
    {
        /// <summary>
        /// 报警地点
        /// </summary>
        public string AlarmAddress { get; set; }
        /// <summary>
        /// 报警人员
        /// </summary>
        public string AlarmPersion { get; set; }
        /// <summary>
        /// 报警时间
        /// </summary>
        public string AlarmTime { get; set; }
        /// <summary>
        /// 处理状态
        /// </summary>
        public string HandState { get; set; }
        /// <summary>
        /// 处理人员
        /// </summary>
        public string HandPersion { get; set; }
        /// <summary>
        /// 处理结果
        /// </summary>
        public string HandResult { get; set; }
        /// <summary>
        /// 处理时间
        /// </summary>
        public string HandTime { get; set; }
    }

}
