using System.Collections.Generic;

namespace PatrolCS.Model
{
    /// <summary>
    /// 数据写入对象
    /// </summary>
    public class datareportsummaryall
    {

        public datareportsummaryall()
        {
            // Creating the list here lets callers add rows straight away. The overall counts are
            // separate properties, not sums over the list, so whoever fills the list must also set
            // them.
            ListAddressCountInfo = new List<datareportsummary_addressinfo>();
        }
        /// <summary>
        /// 每个具体计划的统计信息
        /// </summary>
        public List<datareportsummary_addressinfo> ListAddressCountInfo { get; set; }
        /// <summary>
        /// 巡更点应巡次数
        /// </summary>
        public int ShouldCheckNums { get; set; }
        /// <summary>
        /// 巡更点实巡次数
        /// </summary>
        public int ActualCheckNums { get; set; }
        /// <summary>
        /// 巡更点合格次数
        /// </summary>
        public int QualifiedCheckNums { get; set; }
        /// <summary>
        /// 巡更点迟到次数
        /// </summary>
        public int LateCheckNums { get; set; }
        /// <summary>
        /// 巡更点漏检次数
        /// </summary>
        public int MissCheckNums { get; set; }
        /// <summary>
        /// 巡更点代巡次数
        /// </summary>
        public int AgentCheckNums { get; set; }


    }

}
