/*
 * Maps one token row: ID, token string, owning user name, state, creation time and client type.
 * Each value is nullable or a reference and is stored unchanged through plain accessors.
 */
using System;

namespace PatrolCS.Model
{
    #region usertoken
    /// <summary>
    /// usertoken:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class usertoken
    {
        public usertoken()
        { }
        #region Model
        private int? _tokenid;
        private string _tokenvalue;
        /// <summary>
        /// The token is tied to its user by a name string, not by the numeric UserID used in the
        /// other model classes.
        /// </summary>
        private string _username;
        private int? _tokenstate;
        /// <summary>
        /// CreateDate is a nullable DateTime, so a token can exist here with no creation time. The
        /// class never fills it in with the current time.
        /// </summary>
        private DateTime? _createdate;
        private int? _clienttype;
        public int? TokenID
        {
            set { _tokenid = value; }
            get { return _tokenid; }
        }
        public string TokenValue
        {
            set { _tokenvalue = value; }
            get { return _tokenvalue; }
        }
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public int? TokenState
        {
            set { _tokenstate = value; }
            get { return _tokenstate; }
        }
        public DateTime? CreateDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        public int? ClientType
        {
            set { _clienttype = value; }
            get { return _clienttype; }
        }
        #endregion Model

    }
    #endregion
}
