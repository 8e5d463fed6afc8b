/*
 * Queries the cards table of address cards. It offers a listing filtered by raw WHERE text and the
 * list of live cards not yet bound to a given route.
 */
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:cards（地址卡）
	/// </summary>
	public class cards
	{
		public cards()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select ID,CardID,CardName,Removed,Comments FROM cards";
			// A null strWhere throws on Trim; a blank one returns all cards, removed ones
			// included.
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}

		/// <summary>
		/// 获得未绑定到某线路的地址卡
		/// </summary>
		public DataSet GetNotInRoute(int RouteID)
		{
			// Skips removed cards (Removed = 0) and any card whose ID already appears as a LocusID
			// of this route in routesetting. Each row also carries a constant text '0' IsChecked
			// column.
			string strSql = "SELECT '0' AS IsChecked, ID, CardID, CardName FROM cards WHERE Removed = 0 AND ID NOT IN (SELECT LocusID FROM routesetting WHERE RouteID = @RouteID) ORDER BY CardID";
			return DbHelper.Query(strSql, new SQLiteParameter("@RouteID", RouteID));
		}
	}
}
