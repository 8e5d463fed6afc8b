/*
 * Links a check item to a route under a check table ID, one link per instance. All three keys are
 * nullable and start empty, so each must be assigned before the link refers to anything.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class checkitemsforroute
    {
        public checkitemsforroute()
        { }
        #region 属性 Model
        private int? _checktableid;
        /// <summary>
        /// 检查表ID
        /// </summary>
        public int? CheckTableID
        {
            set { _checktableid = value; }
            get { return _checktableid; }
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
        private int? _itemid;
        /// <summary>
        /// 巡检项ID
        /// </summary>
        public int? ItemID
        {
            set { _itemid = value; }
            get { return _itemid; }
        }

        #endregion Model

    }
}
