/*
 * Describes a patrol team as a node in a tree: its ID, name, parent ID, sort order and remark. It
 * has the same shape as logicteam but is a separate type.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// 巡检队伍
    /// </summary>
    [Serializable]
    public partial class itemteam
    {
        public itemteam()
        { }
        #region 属性 Model
        private int? _teamid;
        /// <summary>
        /// ID
        /// </summary>
        public int? TeamID
        {
            set { _teamid = value; }
            get { return _teamid; }
        }
        private string _teamname;
        /// <summary>
        /// 巡检队伍名称
        /// </summary>
        public string TeamName
        {
            set { _teamname = value; }
            get { return _teamname; }
        }
        /// <summary>
        /// ParentID is nullable, so a team with a null ParentID has no parent set. Walking up the
        /// tree means matching ParentID to another team's TeamID.
        /// </summary>
        private int? _parentid;
        /// <summary>
        /// 队伍父ID
        /// </summary>
        public int? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }
        /// <summary>
        /// Orders is an int?, so sorting sibling teams by it with the default comparer puts teams
        /// without an order first.
        /// </summary>
        private int? _orders;
        /// <summary>
        /// 排序
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model
    }
}
