/*
 * Maps one user row: ID, card number, name, remark, a removal flag and free comments. The class is
 * Serializable and keeps each value exactly as assigned, with no trimming or validation.
 */
using System;

namespace PatrolCS.Model
{
    #region users
    /// <summary>
    /// users:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class users
    {
        public users()
        { }
        #region Model
        private int? _userid;
        /// <summary>
        /// The card ID is held as a string, so leading zeros and non-digit characters are kept as
        /// given.
        /// </summary>
        private string _cardid;
        private string _username;
        private string _remark;
        /// <summary>
        /// Removed is a nullable int rather than a bool, so an unset flag (null) differs from 0.
        /// This class does not fix which numbers count as removed.
        /// </summary>
        private int? _removed;
        private string _comments;
        /// <summary>
        /// 用户ID
        /// </summary>
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 卡ID号
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 注销标识
        /// </summary>
        public int? Removed
        {
            set { _removed = value; }
            get { return _removed; }
        }
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }
        #endregion Model

    }
    #endregion
}
