/*
 * Binds a fingerprint to a user on a device through a finger index, a user ID, a device ID, the
 * fingerprint file name and a FingerID.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class fingeranduserbindinfo
    {
        public fingeranduserbindinfo()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// FingerIndex and FingerID are separate members, and nothing in this class relates one to
        /// the other.
        /// </summary>
        private int? _fingerindex;
        public int? FingerIndex
        {
            set { _fingerindex = value; }
            get { return _fingerindex; }
        }
        private int? _userid;
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        private string _deviceid;
        public string DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }
        private string _fingerfilename;
        public string FingerFileName
        {
            set { _fingerfilename = value; }
            get { return _fingerfilename; }
        }

        /// <summary>
        /// FingerID is a non-nullable auto-property, unlike the nullable fields above it, so it
        /// reads 0 until it is set.
        /// </summary>
        public int FingerID { get; set; }

        #endregion Model

    }
}
