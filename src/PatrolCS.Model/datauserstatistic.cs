/*
 * Person-level statistics: required, actual and qualified head counts, late and missed check
 * counts, and the qualified rate as text.
 */
namespace PatrolCS.Model
{

    public class datauserstatistic
    {
        /// <summary>
        /// Each backing field is initialised explicitly, so a new instance reports zero for every
        /// count without any assignment.
        /// </summary>
        private int _shouldusernum = 0;
        /// <summary>
        /// 应巡人数
        /// </summary>
        public int ShouldUserNum
        {
            get { return _shouldusernum; }
            set { _shouldusernum = value; }
        }
        private int _actualusernum = 0;
        /// <summary>
        /// 实巡人数
        /// </summary>
        public int ActualUserNum
        {
            get { return _actualusernum; }
            set { _actualusernum = value; }
        }
        private int _qualifiedusernum = 0;
        /// <summary>
        /// 合格人数
        /// </summary>
        public int QualifiedUserNum
        {
            get { return _qualifiedusernum; }
            set { _qualifiedusernum = value; }
        }
        private int _latetimes = 0;
        /// <summary>
        /// 迟到次数
        /// </summary>
        public int LateTimes
        {
            get { return _latetimes; }
            set { _latetimes = value; }
        }
        private int _misstimes = 0;
        /// <summary>
        /// 漏检次数
        /// </summary>
        public int MissTimes
        {
            get { return _misstimes; }
            set { _misstimes = value; }
        }
        /// <summary>
        /// The rate is a string that starts as "0%", so a row with no data still shows a
        /// percentage. Setting the counts later does not update it; the producer must assign it
        /// separately.
        /// </summary>
        private string _qualifiedrate = "0%";
        /// <summary>
        /// 合格率
        /// </summary>
        public string QualifiedRate
        {
            get { return _qualifiedrate; }
            set { _qualifiedrate = value; }
        }
    }

}
