/*
 * Maps an exception ID to its name, as a two-value lookup in which both values start null.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class exceptiontable
    {
        public exceptiontable()
        { }
        #region 属性 Model
        /// <summary>
        /// The ID is nullable, so an instance can hold a name with no ID assigned.
        /// </summary>
        private int? _exceptionid;
        /// <summary>
        /// 异常Id
        /// </summary>
        public int? ExceptionID
        {
            set { _exceptionid = value; }
            get { return _exceptionid; }
        }
        private string _exceptionname;
        /// <summary>
        /// 异常名称
        /// </summary>
        public string ExceptionName
        {
            set { _exceptionname = value; }
            get { return _exceptionname; }
        }

        #endregion Model

    }
}
