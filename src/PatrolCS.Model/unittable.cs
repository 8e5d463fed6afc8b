/*
 * Maps one unit row: a nullable ID, a name and a team ID. Every field is a nullable int or a
 * string, so a freshly built instance has all three set to null.
 */
using System;

namespace PatrolCS.Model
{
    #region unittable
    /// <summary>
    /// unittable:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class unittable
    {
        public unittable()
        { }
        #region Model
        /// <summary>
        /// Nullable ints let an unset ID be told apart from an ID of zero.
        /// </summary>
        private int? _unitid;
        private string _unitname;
        private int? _teamid;
        public int? UnitID
        {
            set { _unitid = value; }
            get { return _unitid; }
        }
        public string UnitName
        {
            set { _unitname = value; }
            get { return _unitname; }
        }
        public int? TeamID
        {
            set { _teamid = value; }
            get { return _teamid; }
        }
        #endregion Model

    }
    #endregion
}
