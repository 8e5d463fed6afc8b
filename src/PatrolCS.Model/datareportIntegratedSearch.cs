namespace PatrolCS.Model
{
    /// <summary>
    /// The counts are ints that default to 0, but QualifiedProportion and MissProportion are
    /// preformatted strings that nothing here keeps in step with the counts. If QualifiedNum,
    /// MissNum or ShouldNum changes, the rates have to be rebuilt from them.
    /// </summary>
    public class datareportIntegratedSearch
    {
        /// <summary>
        /// 路线ID
        /// </summary>
        public int RouteID { get; set; }
        /// <summary>
        /// 路线名称
        /// </summary>
        public string RouteName { get; set; }
        /// <summary>
        /// 巡检人ID
        /// </summary>
        public string ArscardNo { get; set; }

        /// <summary>
        /// 巡检人姓名
        /// </summary>
        public string ArscardName { get; set; }
        /// <summary>
        /// 合格次数
        /// </summary>
        public int QualifiedNum { get; set; }
        /// <summary>
        /// 合格率
        /// </summary>
        public string QualifiedProportion { get; set; }
        /// <summary>
        /// 应巡次数
        /// </summary>
        public int ShouldNum { get; set; }
        /// <summary>
        /// 迟到次数
        /// </summary>
        public int LateNum { get; set; }
        /// <summary>
        /// 漏检次数
        /// </summary>
        public int MissNum { get; set; }
        /// <summary>
        /// 漏检率
        /// </summary>
        public string MissProportion { get; set; }
        /// <summary>
        /// 代巡次数
        /// </summary>
        public int AgentNum { get; set; }

    }

}
