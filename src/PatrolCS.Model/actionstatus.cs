/*
 * Holds one status record tied to a device and an origin, stamped with a time. Every value is
 * nullable, so a newly built instance has no ID, time or status until a caller assigns them.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class actionstatus
    {
        public actionstatus()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private int? _originid;
        public int? OriginID
        {
            set { _originid = value; }
            get { return _originid; }
        }
        private DateTime? _time;
        public DateTime? Time
        {
            set { _time = value; }
            get { return _time; }
        }
        /// <summary>
        /// Status is a bare int? and no codes are defined for it here, so its meaning depends
        /// entirely on the code that writes and reads it.
        /// </summary>
        private int? _status;
        public int? Status
        {
            set { _status = value; }
            get { return _status; }
        }
        private string _deviceid;
        public string DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }

        #endregion Model

    }
}
