/*
 * One time window of a schedule, keyed by ScheduleListID and linked to its schedule through
 * ScheduleID. It holds begin and end times along with several numeric limits. Every value is kept
 * exactly as set, with no parsing and no range checks.
 */
using System;

namespace PatrolCS.Model
{
    [Serializable]
  public  class schedulelist
    {
        private int? _schedulelistid;
        private int? _scheduleid;
        /// <summary>
        /// Begin and end times are plain strings and are never parsed here, so their format is
        /// whatever the caller writes and later reads back.
        /// </summary>
        private string _begintime;
        private string _endtime;
        /// <summary>
        /// This is the only double-typed field in the record; all the other numeric fields are
        /// int?.
        /// </summary>
        private double? _stationspace;
        private int? _permiterror;
        private int? _latererror;
        private string _scheduletitlename;

        private int? _maxtime;
        public schedulelist()
        { }
        public int? ScheduleListID
        {
            set { _schedulelistid = value; }
            get { return _schedulelistid; }
        }
        public int? ScheduleID
        {
            set { _scheduleid = value; }
            get { return _scheduleid; }
        }
        public string BeginTime
        {
            set { _begintime = value; }
            get { return _begintime; }
        }
        public string EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        public double? StationSpace
        {
            set { _stationspace = value; }
            get { return _stationspace; }
        }
        public int? PermitError
        {
            set { _permiterror = value; }
            get { return _permiterror; }
        }
        public int? LaterError
        {
            set { _latererror = value; }
            get { return _latererror; }
        }
        public string ScheduleTitleName
        {
            set { _scheduletitlename = value; }
            get { return _scheduletitlename; }
        }
		public int? MaxTime
		{
			set{_maxtime=value;}
			get{return _maxtime;}
		}
    }
}
