/*
 * Joins one route, checkpoint and check table to a single check item, and adds the item's input
 * kind, value bounds, grouping and order. Because the bounds are nullable, a text or choice item
 * can leave DefaultValue, MaxValue and MinValue unset while a numeric item fills them. Nothing in
 * the class checks that MinValue is at most MaxValue or that ItemType holds one of the listed
 * codes; callers decide that.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class checkitemforspot
    {
        public checkitemforspot()
        { }
        #region 属性 Model
        private int? _routecheckitemid;
        /// <summary>
        /// 巡检路线巡检项关联表ID
        /// </summary>
        public int? RouteCheckItemID
        {
            set { _routecheckitemid = value; }
            get { return _routecheckitemid; }
        }
        private int? _routeid;
        /// <summary>
        /// 路线ID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }
        private int? _locusid;
        /// <summary>
        /// 巡检点名称ID
        /// </summary>
        public int? LocusID
        {
            set { _locusid = value; }
            get { return _locusid; }
        }
        private int? _checktableid;
        /// <summary>
        /// 巡检表ID
        /// </summary>
        public int? CheckTableID
        {
            set { _checktableid = value; }
            get { return _checktableid; }
        }
        private int? _itemtype;
        /// <summary>
        /// 巡检项类别.
        /// 1---文本输入
        /// 2---数值(非计数)
        /// 3---数值(计数)
        /// 4---敲击结果输入
        /// 5---单选项
        /// 6---多选项
        /// 7---文字+ 文本
        /// </summary>
        public int? ItemType
        {
            set { _itemtype = value; }
            get { return _itemtype; }
        }
        private string _comments;
        /// <summary>
        /// 说明
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }
        /// <summary>
        /// These are double?, so a comparison such as reading &lt;= MaxValue is false whenever
        /// MaxValue is null. A range check therefore rejects every reading against an unset bound
        /// unless it tests for null first.
        /// </summary>
        private double? _defaultvalue;
        /// <summary>
        /// 默认值
        /// </summary>
        public double? DefaultValue
        {
            set { _defaultvalue = value; }
            get { return _defaultvalue; }
        }
        private double? _maxvalue;
        /// <summary>
        /// 最大值
        /// </summary>
        public double? MaxValue
        {
            set { _maxvalue = value; }
            get { return _maxvalue; }
        }
        private double? _minvalue;
        /// <summary>
        /// 最小值
        /// </summary>
        public double? MinValue
        {
            set { _minvalue = value; }
            get { return _minvalue; }
        }
        private int? _routeunitid;
        /// <summary>
        /// 巡检项分组
        /// </summary>
        public int? RouteUnitID
        {
            set { _routeunitid = value; }
            get { return _routeunitid; }
        }
        /// <summary>
        /// Orders is nullable, and the default comparer for int? ranks null below any value, so
        /// items without an order sort first.
        /// </summary>
        private int? _orders;
        /// <summary>
        /// 巡检项顺序
        /// </summary>
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }
        /// <summary>
        /// It is stored as int? rather than bool, so a row with no value is neither of the two
        /// documented states.
        /// </summary>
        private int? _referencevalue;
        /// <summary>
        /// 是否参与计划参照值计算（用于漏检率的计算，要预留该参数）0-参照 1-不参照
        /// </summary>
        public int? ReferenceValue
        {
            set { _referencevalue = value; }
            get { return _referencevalue; }
        }

        #endregion Model

    }
}
