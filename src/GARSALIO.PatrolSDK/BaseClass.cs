/*
 * Holds the device path that device operations act on.
 */
namespace BaseClass
{
    /// <summary>
    /// 设备操作基类：各操作方法所用的当前设备路径
    /// </summary>
    public class BaseClass
    {
        public string DevicePath { get; set; }
    }
}
