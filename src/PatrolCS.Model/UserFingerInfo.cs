/*
 * Holds one user's fingerprint record as plain get/set properties with no validation. Any value,
 * including a null byte array, is stored and returned unchanged.
 */
namespace PatrolCS.Model
{
    public class UserFingerInfo
    {
        private int _id;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        private int _userid;
        public int UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }

        /// <summary>
        /// The getter returns the same array reference the setter stored. Writing into an array
        /// obtained from UserFinger therefore changes this record's fingerprint bytes too.
        /// </summary>
        private byte[] _userfinger;
        public byte[] UserFinger
        {
            set { _userfinger = value; }
            get { return _userfinger; }
        }

        private int _state;
        public int State
        {
            set { _state = value; }
            get { return _state; }
        }
        private string _remark;
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        private int _fingertype;
        public int FingerType
        {
            set { _fingertype = value; }
            get { return _fingertype; }
        }
    }

 
}
