/*
 * Pairs a RouteID with the path of its map image in PicMapPath; each property only stores and
 * returns its field, with no checks.
 */
using System;
namespace PatrolCS.Model
{
    [Serializable]
   public class routepicmapfileinfo
    {
       private int? _id;
       private int? _routeid;
       private string _picmappath;

       public routepicmapfileinfo()
       {
       }
	public int? ID
	{
		set{_id=value;}
		get{return _id;}
	}
	public int? RouteID
	{
		set{_routeid=value;}
		get{return _routeid;}
	}
	public string PicMapPath
	{
		set{_picmappath=value;}
		get{return _picmappath;}
	}
    }
}
