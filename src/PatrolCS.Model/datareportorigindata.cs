namespace PatrolCS.Model
{

    /// <summary>
    /// Only Result is numeric, and it defaults to 0. IsAgent is a string rather than a bool, so its
    /// text is whatever the producer chose, and it is null when unset.
    /// </summary>
    public class datareportorigindata
    {
        /// <summary>
        /// 路线
        /// </summary>
        public string RouteName { get; set; }
        /// <summary>
        /// 巡检点名称
        /// </summary>
        public string AddressName { get; set; }
        /// <summary>
        /// 巡检点卡号
        /// </summary>
        public string AddressCardNo { get; set; }
        /// <summary>
        /// 巡检点时间
        /// </summary>
        public string PatrolTime { get; set; }
        /// <summary>
        /// 巡检人员卡
        /// </summary>
        public string UserCardNo { get; set; }
        /// <summary>
        /// 巡检人员
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 巡检仪器
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// 事件信息
        /// </summary>
        public string EventNames { get; set; }
        /// <summary>
        /// 巡检项信息
        /// </summary>
        public string ItemInfo { get; set; }
        /// <summary>
        /// 是否代巡
        /// </summary>
        public string IsAgent { get; set; }

        /// <summary>
        /// 巡检人员备注
        /// </summary>
        public string UserRemark { get; set; }
        /// <summary>
        /// 巡检结果
        /// </summary>
        public int Result { get; set; }
    }

}
