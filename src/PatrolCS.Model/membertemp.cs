/*
 * Pairs a patrol member ID with a patrol team ID, recording one membership.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class membertemp
    {
        public membertemp()
        { }
        #region 属性 Model
        /// <summary>
        /// Both IDs are nullable, so each must be set before the pair refers to a member and a
        /// team.
        /// </summary>
        private int? _memberid;
        /// <summary>
        /// 巡检人员ID
        /// </summary>
        public int? MemberID
        {
            set { _memberid = value; }
            get { return _memberid; }
        }
        private int? _patrolteamid;
        /// <summary>
        /// 巡检队伍ID
        /// </summary>
        public int? PatrolTeamID
        {
            set { _patrolteamid = value; }
            get { return _patrolteamid; }
        }

        #endregion Model

    }
}
