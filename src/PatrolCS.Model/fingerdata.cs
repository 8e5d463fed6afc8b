/*
 * Stores raw fingerprint bytes together with their own ID, the device as MeterID, a finger list
 * ID, the user ID and a hex ID string.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class fingerdata
    {
        public fingerdata()
        { }
        #region 属性 Model
        private int? _fingerdataid;
        public int? FingerDataID
        {
            set { _fingerdataid = value; }
            get { return _fingerdataid; }
        }
        /// <summary>
        /// The property returns the same array it stores, with no copy, so changing bytes through
        /// the getter also changes this object's data.
        /// </summary>
        private byte[] _fingerdata;
        public byte[] FingerData
        {
            set { _fingerdata = value; }
            get { return _fingerdata; }
        }
        private string _meterid;
        public string MeterID
        {
            set { _meterid = value; }
            get { return _meterid; }
        }
        private int? _fingerlistid;
        public int? FingerListID
        {
            set { _fingerlistid = value; }
            get { return _fingerlistid; }
        }
        private int? _userid;
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        private string _fingerhexid;
        public string FingerHexID
        {
            set { _fingerhexid = value; }
            get { return _fingerhexid; }
        }

        #endregion Model

    }
}
