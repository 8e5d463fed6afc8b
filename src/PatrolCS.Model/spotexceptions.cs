/*
 * Links a checkpoint on a route to a route exception through RouteID, SpotID and RouteExceptionID,
 * with an Orders value. It has no separate key property of its own.
 */
using System;
namespace PatrolCS.Model
{
    [Serializable]
   public class spotexceptions
    {
       private int? _routeid;
       private int? _spotid;
       private int? _routeexceptionid;
       private int? _orders;

       public spotexceptions()
       { }

	public int? RouteID
	{
		set{_routeid=value;}
		get{return _routeid;}
	}
	public int? SpotID
	{
		set{_spotid=value;}
		get{return _spotid;}
	}
	public int? RouteExceptionID
	{
		set{_routeexceptionid=value;}
		get{return _routeexceptionid;}
	}
	public int? Orders
	{
		set{_orders=value;}
		get{return _orders;}
	}
    }
}
