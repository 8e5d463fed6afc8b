/*
 * Places one unit on a route by pairing UnitID and RouteID with an Orders value, under its own
 * RouteUnitID key. No ordering or uniqueness rule is enforced here.
 */
using System;
namespace PatrolCS.Model
{
    [Serializable]
   public class routeunit
    {
       private int? _routeunitid;
       private int? _unitid;
       private int? _orders;
       private int? _routeid;

       public routeunit()
       {
       }
	public int? RouteUnitID
	{
		set{_routeunitid=value;}
		get{return _routeunitid;}
	}
	public int? UnitID
	{
		set{_unitid=value;}
		get{return _unitid;}
	}
	public int? Orders
	{
		set{_orders=value;}
		get{return _orders;}
	}
	public int? RouteID
	{
		set{_routeid=value;}
		get{return _routeid;}
	}
    }
}
