/*
 * One staff assignment within a schedule. Its ScheduleID, ScheduleTurnID and ScheduleListID are
 * named like the ID properties of schedule, scheduleturn and schedulelist, so a single row can be
 * matched to a schedule, a shift and a time window. Nothing here checks that these IDs agree with
 * each other.
 */
using System;

namespace PatrolCS.Model
{
    [Serializable]
   public class scheduledetails
    {
       private int? _scheduledetailsid;
       private int? _schedulelistid;
       private int? _teammemberid;
       private int? _teammembertype;
       private int? _orders;
       private int? _scheduleturnid;
       private int? _scheduleid;

       public scheduledetails()
       { }
	public int? ScheduleDetailsID
	{
		set{_scheduledetailsid=value;}
		get{return _scheduledetailsid;}
	}
	public int? ScheduleListID
	{
		set{_schedulelistid=value;}
		get{return _schedulelistid;}
	}
	public int? TeamMemberID
	{
		set{_teammemberid=value;}
		get{return _teammemberid;}
	}
	public int? TeamMemberType
	{
		set{_teammembertype=value;}
		get{return _teammembertype;}
	}
	public int? Orders
	{
		set{_orders=value;}
		get{return _orders;}
	}
	public int? ScheduleTurnID
	{
		set{_scheduleturnid=value;}
		get{return _scheduleturnid;}
	}
	public int? ScheduleID
	{
		set{_scheduleid=value;}
		get{return _scheduleid;}
	}
    }
}
