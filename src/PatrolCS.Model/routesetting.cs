/*
 * Ties a RouteID to a LocusID, along with an Orders value and a fingerprint check setting. Every
 * field is nullable, so an unset value stays null rather than 0.
 */
using System;
namespace PatrolCS.Model
{
    [Serializable]
   public class routesetting
    {
       private int? _setid;
       private int? _routeid;
       private int? _locusid;
       private int? _orders;
       private int? _isfingercheck;

       public routesetting()
       {
       }
	public int? SetID
	{
		set{_setid=value;}
		get{return _setid;}
	}
	public int? RouteID
	{
		set{_routeid=value;}
		get{return _routeid;}
	}
	public int? LocusID
	{
		set{_locusid=value;}
		get{return _locusid;}
	}
	public int? Orders
	{
		set{_orders=value;}
		get{return _orders;}
	}
	/// <summary>
	/// This is an int? rather than a bool, so any integer value is accepted.
	/// </summary>
	public int? isFingerCheck
	{
		set{_isfingercheck=value;}
		get{return _isfingercheck;}
	}
    }
}
