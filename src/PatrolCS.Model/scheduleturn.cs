/*
 * A named shift within a schedule, linked to it by ScheduleID and given an Orders value.
 * scheduledetails refers back to it through a ScheduleTurnID property of the same type.
 */
using System;

namespace PatrolCS.Model
{
    [Serializable]
   public class scheduleturn
    {
       private int? _scheduleturnid;
       private string _scheduleturnname;
       private int? _scheduleid;
       private int? _orders;

       public scheduleturn()
       { }
	public int? ScheduleTurnID
	{
		set{_scheduleturnid=value;}
		get{return _scheduleturnid;}
	}
	public string ScheduleTurnName
	{
		set{_scheduleturnname=value;}
		get{return _scheduleturnname;}
	}
	public int? ScheduleID
	{
		set{_scheduleid=value;}
		get{return _scheduleid;}
	}
	public int? Orders
	{
		set{_orders=value;}
		get{return _orders;}
	}
    }
}
