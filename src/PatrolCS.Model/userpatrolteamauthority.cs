/*
 * Maps one row that associates a user ID with a patrol team ID, alongside the row's own ID. All
 * three values are nullable ints that start as null and are stored with no range or duplicate
 * checks.
 */
using System;

namespace PatrolCS.Model
{
    #region userpatrolteamauthority
    /// <summary>
    /// userpatrolteamauthority:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class userpatrolteamauthority
    {
        public userpatrolteamauthority()
        { }
        #region Model
        private int? _id;
        private int? _userid;
        private int? _patrolteamid;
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
        public int? PatrolTeamID
        {
            set { _patrolteamid = value; }
            get { return _patrolteamid; }
        }
        #endregion Model

    }
    #endregion
}
