/*
 * Attaches one inspection item group to a checkpoint on a route. It is keyed by
 * SpotOptionItemGroupID, points at a CheckTableID and a RouteLogicItemID, and carries an Orders
 * value. All properties are nullable and only store what they are given.
 */
using System;
namespace PatrolCS.Model
{
    [Serializable]
   public class spotoptionitemgroup
    {
       private int? _spotoptionitemgroupid;
       private int? _checktableid;
       private int? _spotid;
       private int? _routeid;
       private int? _orders;
       private int? _routelogicitemid;

       public spotoptionitemgroup()
       { }

	public int? SpotOptionItemGroupID
	{
		set{_spotoptionitemgroupid=value;}
		get{return _spotoptionitemgroupid;}
	}
	public int? CheckTableID
	{
		set{_checktableid=value;}
		get{return _checktableid;}
	}
	public int? SpotID
	{
		set{_spotid=value;}
		get{return _spotid;}
	}
	public int? RouteID
	{
		set{_routeid=value;}
		get{return _routeid;}
	}
	public int? Orders
	{
		set{_orders=value;}
		get{return _orders;}
	}
	public int? RouteLogicItemID
	{
		set{_routelogicitemid=value;}
		get{return _routelogicitemid;}
	}
    }
}
