/*
 * Holds one row of per-area settings: one nullable int per management area, plus a default value
 * and an operator ID. The class is Serializable and applies no checks, so each property keeps
 * whatever number or null it is given.
 */
using System;

namespace PatrolCS.Model
{
    #region wizard
    /// <summary>
    /// wizard:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wizard
    {
        /// <summary>
        /// The empty constructor leaves all thirteen fields null.
        /// </summary>
        public wizard()
        { }
        #region Model
        /// <summary>
        /// Each backing field pairs with the property spelled the same in mixed case, for example
        /// _repman with RepMan.
        /// </summary>
        private int? _comman;
        private int? _defaults;
        /// <summary>
        /// OperatorID has the same nullable int type as the area values, and nothing marks it apart
        /// in storage or behaviour.
        /// </summary>
        private int? _operatorid;
        private int? _repman;
        private int? _carman;
        private int? _teaman;
        private int? _linman;
        private int? _metman;
        private int? _indman;
        private int? _plaman;
        private int? _basman;
        private int? _sysman;
        private int? _useman;
        /// <summary>
        /// 通用
        /// </summary>
        public int? ComMan
        {
            // Reading a property that was never assigned returns null, not 0, so callers comparing
            // against a number must handle the null case first.
            set { _comman = value; }
            get { return _comman; }
        }
        /// <summary>
        /// 默认值
        /// </summary>
        public int? Defaults
        {
            set { _defaults = value; }
            get { return _defaults; }
        }
        /// <summary>
        /// 操作员管理
        /// </summary>
        public int? OperatorID
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }
        /// <summary>
        /// 报警管理
        /// </summary>
        public int? RepMan
        {
            set { _repman = value; }
            get { return _repman; }
        }
        /// <summary>
        /// 车辆管理
        /// </summary>
        public int? CarMan
        {
            set { _carman = value; }
            get { return _carman; }
        }
        /// <summary>
        /// 班组管理
        /// </summary>
        public int? TeaMan
        {
            set { _teaman = value; }
            get { return _teaman; }
        }
        /// <summary>
        /// 巡检线路管理
        /// </summary>
        public int? LinMan
        {
            set { _linman = value; }
            get { return _linman; }
        }
        /// <summary>
        /// 参数管理
        /// </summary>
        public int? MetMan
        {
            set { _metman = value; }
            get { return _metman; }
        }
        /// <summary>
        /// 巡检点管理
        /// </summary>
        public int? IndMan
        {
            set { _indman = value; }
            get { return _indman; }
        }
        /// <summary>
        /// 巡检计划管理
        /// </summary>
        public int? PlaMan
        {
            set { _plaman = value; }
            get { return _plaman; }
        }
        /// <summary>
        /// 数据查询
        /// </summary>
        public int? BasMan
        {
            set { _basman = value; }
            get { return _basman; }
        }
        /// <summary>
        /// 人员设备
        /// </summary>
        public int? SysMan
        {
            set { _sysman = value; }
            get { return _sysman; }
        }
        /// <summary>
        /// 报表管理
        /// </summary>
        public int? UseMan
        {
            // UseMan is the last of the thirteen. Adding an area means adding a new field and
            // property pair in this same pattern.
            set { _useman = value; }
            get { return _useman; }
        }
        #endregion Model

    }
    #endregion
}
