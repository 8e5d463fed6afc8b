/*
 * Describes one named entry of a device's basic data: the device ID, the entry's position index,
 * the entry's name and a type code.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class devicebasicdatainfo
    {
        public devicebasicdatainfo()
        { }
        #region 属性 Model
        private string _deviceid;
        /// <summary>
        /// 设备唯一ID
        /// </summary>
        public string DeviceID
        {
            set { _deviceid = value; }
            get { return _deviceid; }
        }
        /// <summary>
        /// ItemIndex is an int?, so an entry may have no index. Ordering entries by it with the
        /// default comparer places those entries first.
        /// </summary>
        private int? _itemindex;
        /// <summary>
        /// 下标索引
        /// </summary>
        public int? ItemIndex
        {
            set { _itemindex = value; }
            get { return _itemindex; }
        }
        private string _itemname;
        /// <summary>
        /// 具体值名称
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }
        /// <summary>
        /// The type is just an integer here, and this class defines no codes for it.
        /// </summary>
        private int? _itemtype;
        /// <summary>
        /// 值类型
        /// </summary>
        public int? ItemType
        {
            set { _itemtype = value; }
            get { return _itemtype; }
        }

        #endregion Model

    }
}
