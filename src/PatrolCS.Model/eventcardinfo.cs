/*
 * Holds an event card with its number, name, deletion flag and remarks, plus a nullable ID.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class eventcardinfo
    {
        public eventcardinfo()
        { }
        #region 属性 Model
        private int? _id;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _eventcardno;
        public string EventCardNo
        {
            set { _eventcardno = value; }
            get { return _eventcardno; }
        }
        private string _eventcardname;
        public string EventCardName
        {
            set { _eventcardname = value; }
            get { return _eventcardname; }
        }
        /// <summary>
        /// DelFlag is an int? rather than a bool, so for any code that reads it, null, 0 and every
        /// other value are three distinct states.
        /// </summary>
        private int? _delflag;
        public int? DelFlag
        {
            set { _delflag = value; }
            get { return _delflag; }
        }
        private string _remarks;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            set { _remarks = value; }
            get { return _remarks; }
        }

        #endregion Model

    }
}
