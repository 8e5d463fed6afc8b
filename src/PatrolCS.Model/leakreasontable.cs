/*
 * Records why a check was missed on a route and site over a time range, along with the person
 * involved, the corrective measure, the reply and the user who registered it. Unlike most models
 * here it is not marked Serializable, and its dates are non-nullable.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// 漏检原因类
    /// </summary>
    public class leakreasontable
    {
        /// <summary>
        /// Id is a non-nullable int, so a new record reads 0 until a key is assigned.
        /// </summary>
        private int _id;
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _lineName;

        /// <summary>
        /// 路线名称
        /// </summary>
        public string LineName
        {
            get { return _lineName; }
            set { _lineName = value; }
        }

        private string _siteName;

        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }
        /// <summary>
        /// BeginDate and EndDate are DateTime, not DateTime?, so an unset value reads
        /// DateTime.MinValue rather than null. Callers must test for that value to detect a missing
        /// date.
        /// </summary>
        private DateTime _beginDate;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }

        private DateTime _endDate;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// ProjectPersonne and UserName are separate strings: one is the person involved in the
        /// miss, the other is the person who entered the record.
        /// </summary>
        private string _projectPersonne;

        /// <summary>
        /// 当事人
        /// </summary>
        public string ProjectPersonne
        {
            get { return _projectPersonne; }
            set { _projectPersonne = value; }
        }

        private string _leakReason;

        /// <summary>
        /// 漏检原因
        /// </summary>
        public string LeakReason
        {
            get { return _leakReason; }
            set { _leakReason = value; }
        }


        /// <summary>
        /// The corrective measure and the reply are free text, stored exactly as given.
        /// </summary>
        private string _rectification;

        /// <summary>
        /// 整改措施
        /// </summary>
        public string Rectification
        {
            get { return _rectification; }
            set { _rectification = value; }
        }

        private string _reply;

        /// <summary>
        /// 回复
        /// </summary>
        public string Reply
        {
            get { return _reply; }
            set { _reply = value; }
        }

        private string _userName;

        /// <summary>
        /// 登记人
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
    }
}
