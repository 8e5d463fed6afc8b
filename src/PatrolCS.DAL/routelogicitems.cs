/*
 * Stores a route's logic items, one row per RouteLogicItemID and LogicID pair. Add takes the
 * per-route RouteLogicItemID from the caller, and GetList returns rows filtered by raw SQL text.
 */
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:routelogicitems（线路逻辑选项，RouteLogicItemID为线路内从0开始的序号）
	/// </summary>
	public class routelogicitems
	{
		public routelogicitems()
		{}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.routelogicitems model)
		{
			string strSql = "insert into routelogicitems(RouteLogicItemID,RouteID,LogicID) values (@RouteLogicItemID,@RouteID,@LogicID)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteLogicItemID", model.RouteLogicItemID),
					new SQLiteParameter("@RouteID", model.RouteID),
					new SQLiteParameter("@LogicID", model.LogicID)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select RouteLogicItemID,RouteID,LogicID FROM routelogicitems";
			// A blank strWhere returns every row across all routes.
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}
	}
}
