/*
 * Records one check against a checkpoint card: the route and plan it belongs to, the allowed
 * window from FromTime to ToTime, the moment CheckTime it happened, the data origin and an integer
 * result. Every value is nullable, so a row may carry a window with no CheckTime. The class
 * compares nothing itself; any judgement of lateness or a miss is made by code that reads these
 * fields.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class checkresult
    {
        public checkresult()
        { }
        #region 属性 Model
        private int? _routeid;
        /// <summary>
        /// 路线ID
        /// </summary>
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }
        private int? _planid;
        /// <summary>
        /// 计划ID
        /// </summary>
        public int? PlanID
        {
            set { _planid = value; }
            get { return _planid; }
        }
        private string _cardid;
        /// <summary>
        /// 巡检点卡号
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        private DateTime? _fromtime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? FromTime
        {
            set { _fromtime = value; }
            get { return _fromtime; }
        }
        private DateTime? _totime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? ToTime
        {
            set { _totime = value; }
            get { return _totime; }
        }
        /// <summary>
        /// Comparisons on nullable times are lifted. With FromTime 10:00, ToTime 10:30 and
        /// CheckTime 10:05, FromTime &lt;= CheckTime &amp;&amp; CheckTime &lt;= ToTime is true. If
        /// any of the three is null, the whole expression is false.
        /// </summary>
        private DateTime? _checktime;
        /// <summary>
        /// 巡检时间
        /// </summary>
        public DateTime? CheckTime
        {
            set { _checktime = value; }
            get { return _checktime; }
        }
        private int? _originid;
        /// <summary>
        /// 数据来源ID
        /// </summary>
        public int? OriginID
        {
            set { _originid = value; }
            get { return _originid; }
        }
        private int? _result;
        /// <summary>
        /// 结果
        /// </summary>
        public int? Result
        {
            set { _result = value; }
            get { return _result; }
        }
        private int? _planinspid;
        /// <summary>
        /// 巡检计划关联ID
        /// </summary>
        public int? PlanInspID
        {
            set { _planinspid = value; }
            get { return _planinspid; }
        }

        #endregion Model

    }
}
