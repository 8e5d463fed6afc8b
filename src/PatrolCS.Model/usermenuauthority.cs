/*
 * Maps one row that links a user ID to a menu ID, with its own row ID. Each is a nullable int that
 * starts as null, and the class does not reject repeated or missing pairs.
 */
using System;

namespace PatrolCS.Model
{
    #region usermenuauthority
    /// <summary>
    /// usermenuauthority:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class usermenuauthority
    {
        public usermenuauthority()
        { }
        #region Model
        private int? _id;
        private int? _userid;
        private int? _menuid;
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
        public int? MenuID
        {
            set { _menuid = value; }
            get { return _menuid; }
        }
        #endregion Model

    }
    #endregion
}
