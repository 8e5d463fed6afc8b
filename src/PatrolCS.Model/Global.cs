/*
 * Holds one user-and-device record: user ID and name, a device ID, a device image string, and last
 * login values.
 */
using System;


namespace PatrolCS.Model
{
    /// <summary>
    /// PatrolCS.Global case=首单词大写其余小写.
    /// </summary>
    [Serializable]
    public partial class @global
    {
        public @global()
        { }
        #region 属性 Model
        private int? _id;

        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _userid;

        public string UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private string _username;

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _meterimg;

        public string MeterImg
        {
            get { return _meterimg; }
            set { _meterimg = value; }
        }
        private string _meterid;

        public string MeterID
        {
            get { return _meterid; }
            set { _meterid = value; }
        }
        /// <summary>
        /// LastLogin is an int? and LastTime is a DateTime?. They are stored independently, and
        /// either may be null while the other is set.
        /// </summary>
        private int? _lastlogin;

        public int? LastLogin
        {
            get { return _lastlogin; }
            set { _lastlogin = value; }
        }
        private DateTime? _lasttime;

        public DateTime? LastTime
        {
            get { return _lasttime; }
            set { _lasttime = value; }
        }
        #endregion Model



    }
}
