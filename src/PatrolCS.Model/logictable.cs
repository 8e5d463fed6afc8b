/*
 * Associates a logic entry, identified by ID and name, with a logic team through TeamID.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class logictable
    {
        public logictable()
        { }
        #region 属性 Model
        private int? _logicid;
        /// <summary>
        /// 归属逻辑ID
        /// </summary>
        public int? LogicID
        {
            set { _logicid = value; }
            get { return _logicid; }
        }
        private string _logicname;
        /// <summary>
        /// 归属逻辑名称
        /// </summary>
        public string LogicName
        {
            set { _logicname = value; }
            get { return _logicname; }
        }
        /// <summary>
        /// TeamID matches a logicteam's TeamID. Because it is nullable, an entry may be attached to
        /// no team.
        /// </summary>
        private int? _teamid;
        /// <summary>
        /// 逻辑队伍ID
        /// </summary>
        public int? TeamID
        {
            set { _teamid = value; }
            get { return _teamid; }
        }

        #endregion Model

    }
}
