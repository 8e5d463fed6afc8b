/*
 * Plain data holder: each property reads and writes its own private field, with no validation or
 * link between them, so callers set each value separately.
 */
using System;

namespace PatrolCS.Model
{
    public class parolPassWord
    {
        #region Model
        private int _id;
        private string _Password;
        private DateTime _UpdateTime;
        
        /// <summary>
        /// Leaves the defaults in place: Id 0, Password null, UpdateTime DateTime.MinValue.
        /// </summary>
        public parolPassWord()
        { }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        /// <summary>
        /// Setting Password never changes this value, so callers must assign it themselves.
        /// </summary>
        public DateTime UpdateTime
        {
            get { return _UpdateTime; }
            set { _UpdateTime = value; }
        }        
        #endregion Model


    }
}
