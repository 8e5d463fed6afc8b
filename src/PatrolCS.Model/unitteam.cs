/*
 * Maps one team row: ID, name, parent ID, a sort number and a remark. The class is marked
 * Serializable, and each property simply reads or writes its own nullable or string field.
 */
using System;

namespace PatrolCS.Model
{
    #region unitteam
    /// <summary>
    /// unitteam:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class unitteam
    {
        public unitteam()
        { }
        #region Model
        private int? _teamid;
        private string _teamname;
        /// <summary>
        /// No check here stops ParentID from equalling TeamID or from naming a team that does not
        /// exist. The class stores whatever number or null it is given.
        /// </summary>
        private int? _parentid;
        private int? _orders;
        private string _remark;
        public int? TeamID
        {
            set { _teamid = value; }
            get { return _teamid; }
        }
        public string TeamName
        {
            set { _teamname = value; }
            get { return _teamname; }
        }
        public int? ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
    #endregion
}
