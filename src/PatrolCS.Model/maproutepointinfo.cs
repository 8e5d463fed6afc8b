/*
 * Places one checkpoint of a route on a map: route ID, card ID, left and top position strings, and
 * a marker type.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// 路线地图
    /// </summary>
    [Serializable]
    public partial class maproutepointinfo
    {
        public maproutepointinfo()
        { }
        #region 属性 Model
        private int? _id;
        /// <summary>
        /// ID
        /// </summary>
        public int? ID
        {
            set { _id = value; }
            get { return _id; }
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
        /// <summary>
        /// CardID here is an int?, while cards.CardID is a string, so this member cannot hold the
        /// same text value as a card number.
        /// </summary>
        private int? _cardid;
        /// <summary>
        /// 巡检点卡片ID
        /// </summary>
        public int? CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        /// <summary>
        /// The coordinates are strings, so drawing code must parse them: a value such as "120" must
        /// become a number before any arithmetic, and null or non-numeric text fails to parse.
        /// </summary>
        private string _mappointleft;
        /// <summary>
        /// 巡检点X坐标
        /// </summary>
        public string MapPointLeft
        {
            set { _mappointleft = value; }
            get { return _mappointleft; }
        }
        private string _mappointtop;
        /// <summary>
        /// 巡检点Y坐标
        /// </summary>
        public string MapPointTop
        {
            set { _mappointtop = value; }
            get { return _mappointtop; }
        }
        /// <summary>
        /// The marker type is an integer code, and this class defines no values for it.
        /// </summary>
        private int? _maptype;
        /// <summary>
        /// 地图标注类型
        /// </summary>
        public int? MapType
        {
            set { _maptype = value; }
            get { return _maptype; }
        }

        #endregion Model

    }
}
