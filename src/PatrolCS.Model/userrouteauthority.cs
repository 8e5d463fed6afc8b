/*
 * Maps one row that pairs a user ID with a route ID and carries its own row ID. The three nullable
 * ints start as null, and any value, including repeats, is accepted.
 */
using System;

namespace PatrolCS.Model
{
    #region userrouteauthority
    /// <summary>
    /// userrouteauthority:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class userrouteauthority
    {
        public userrouteauthority()
        { }
        #region Model
        private int? _id;
        private int? _userid;
        private int? _routeid;
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }
        #endregion Model

    }
    #endregion
}
