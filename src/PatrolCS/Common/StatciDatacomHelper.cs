namespace PatrolCS.Common
{
    /// <summary>
    /// 静态数据通讯辅助类
    /// </summary>
    public class StatciDatacomHelper
    {
        /// <summary>
        /// 设备保存路径
        /// </summary>
        public static string DevicePath { get; set; }
        /// <summary>
        /// 设备编号（设备编号请谨慎使用，因为无法确定此静态变量加载时间是否正确）
        /// </summary>
        public static string DeviceNo { get; set; }
        /// <summary>
        /// 设备类型编号（设备类型编号请谨慎使用，因为无法确定此静态变量加载时间是否正确，最好使用数据库查询，以设备编号查其他信息）
        /// </summary>
        public static string DeviceTypeNo { get; set; }
        /// <summary>
        /// 设备路线ID
        /// </summary>
        public static string DeviceRouteID { get; set; }
        /// <summary>
        /// 设备路线名称（无法确定此静态变量加载时间是否正确，最好使用数据库查询，以设备编号查其他信息）
        /// </summary>
        public static string DeviceRouteName { get; set; }
        /// <summary>
        /// 巡更记录
        /// </summary>
        public static string PatrolRecord { get; set; }
        /// <summary>
        /// 异常记录
        /// </summary>
        public static string CrashRecord { get; set; }
    }
}
