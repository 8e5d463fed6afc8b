/*
 * Adds and lists route check items. Each row links a route to a catalogue ItemID under a per-route
 * CheckTableID, and other classes renumber that CheckTableID when items are removed.
 */
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:checkitemsforroute（线路检查项目，CheckTableID为线路内从0开始的序号，即巡检器中的项目名称序号）
	/// </summary>
	public class checkitemsforroute
	{
		public checkitemsforroute()
		{}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.checkitemsforroute model)
		{
			string strSql = "insert into checkitemsforroute(CheckTableID,RouteID,ItemID) values (@CheckTableID,@RouteID,@ItemID)";
			// CheckTableID is written exactly as the model supplies it; nothing here picks or
			// checks the next number in the route's sequence.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@CheckTableID", model.CheckTableID),
					new SQLiteParameter("@RouteID", model.RouteID),
					new SQLiteParameter("@ItemID", model.ItemID)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select CheckTableID,RouteID,ItemID FROM checkitemsforroute";
			// A null strWhere throws on Trim; a blank one returns the items of all routes.
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}
	}
}
