/*
 * A schedule header made of an ID, a name and comments. The schedulelist, scheduleturn and
 * scheduledetails records each carry a ScheduleID property of the same int? type.
 */
using System;

namespace PatrolCS.Model
{
    [Serializable]
   public class schedule
    {
       private int? _scheduleid;
       private string _schedulename;
       private string _comments;

       public schedule()
       { }
	public int? ScheduleID
	{
		set{_scheduleid=value;}
		get{return _scheduleid;}
	}
	public string ScheduleName
	{
		set{_schedulename=value;}
		get{return _schedulename;}
	}
	public string Comments
	{
		set{_comments=value;}
		get{return _comments;}
	}
    }
}
