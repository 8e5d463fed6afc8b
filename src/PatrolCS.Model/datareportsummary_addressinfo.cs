/*
 * Per-checkpoint summary row with counts of required, actual and missed checks.
 */
namespace PatrolCS.Model
{

    /// <summary>
    /// The three counts are set independently and start at 0.
    /// </summary>
    public class datareportsummary_addressinfo
    {
        /// <summary>
        /// 巡检点卡号
        /// </summary>
        public string AddressCardID { get; set; }
        /// <summary>
        /// 巡检点名称
        /// </summary>
        public string AddressCardName { get; set; }
        /// <summary>
        /// 应巡次数
        /// </summary>
        public int ShouldCheckNums { get; set; }
        /// <summary>
        /// 实巡次数
        /// </summary>
        public int ActualCheckNums { get; set; }
        /// <summary>
        /// 漏检次数
        /// </summary>
        public int MissCheckNums { get; set; }
    }

}
