/*
 * Logs a device crash as a device ID string paired with a crash time, both starting null. The
 * class has no key of its own, so two instances with the same device and time cannot be told
 * apart.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class crashrecordlist
    {
        public crashrecordlist()
        { }
        #region 属性 Model
        private string _deviceid;
        /// <summary>
        /// 巡检仪ID
        /// </summary>
        public string DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }
        private DateTime? _crashtime;
        /// <summary>
        /// 死机时间
        /// </summary>
        public DateTime? CrashTime
        {
            set { _crashtime = value; }
            get { return _crashtime; }
        }

        #endregion Model

    }
}
