/*
 * Maps one row that pairs a user ID with a function ID, plus the row's own ID. All three are
 * nullable ints, so a new instance has none set, and nothing in the class prevents duplicate
 * pairs.
 */
using System;

namespace PatrolCS.Model
{
    #region userfunctionauthority
    /// <summary>
    /// userfunctionauthority:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class userfunctionauthority
    {
        public userfunctionauthority()
        { }
        #region Model
        private int? _id;
        private int? _userid;
        private int? _funcid;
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
        public int? FuncID
        {
            set { _funcid = value; }
            get { return _funcid; }
        }
        #endregion Model

    }
    #endregion
}
