/*
 * Defines one check item by ID, name, input kind and descriptive text. Unlike most models here,
 * ItemType is a plain int, so an item whose type was never set reports 0.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// 巡检项目表
    /// </summary>
    [Serializable]
    public partial class checkitems
    {
        public checkitems()
        { }
        #region 属性 Model
        private int? _itemid;
        /// <summary>
        /// 巡检项ID
        /// </summary>
        public int? ItemID
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        private string _itemname;
        /// <summary>
        /// 巡检项名称
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }
        /// <summary>
        /// The field is non-nullable, so an instance built with the parameterless constructor and
        /// never assigned reads 0, and callers cannot tell that apart from an explicit 0.
        /// </summary>
        private int _itemtype;
        /// <summary>
        /// 巡检项类别
        /// 1:文本输入
        /// 2:数值(非记数)
        /// 3:数值(记数)
        /// 4:敲击结果输入
        /// 5:单选框
        /// 6:多选框
        /// 7:文字+文本框
        /// </summary>
        public int ItemType
        {
            set { _itemtype = value; }
            get { return _itemtype; }
        }
        private string _comments;
        /// <summary>
        /// 检索汉字串描述
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }
        #endregion Model
    }
}
