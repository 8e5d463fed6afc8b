/*
 * Maintains each route's unit list, where RouteUnitID is a 0-based per-route sequence that
 * checkitemforspot rows also store. SaveUnit returns the existing number for a unit or appends a
 * new one. DeleteRouteAppUnit removes unused units and renumbers later ones in both tables so the
 * numbers stay contiguous. GetRouteUnit lists units for several routes with their names from
 * unittable.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:routeunit（线路单位，RouteUnitID为线路内从0开始的连续序号，即巡检器中的单位序号）
	/// </summary>
	public class routeunit
	{
		public routeunit()
		{}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.routeunit model)
		{
			string strSql = "insert into routeunit(RouteUnitID,UnitID,Orders,RouteID) values (@RouteUnitID,@UnitID,@Orders,@RouteID)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteUnitID", model.RouteUnitID),
					new SQLiteParameter("@UnitID", model.UnitID),
					new SQLiteParameter("@Orders", model.Orders),
					new SQLiteParameter("@RouteID", model.RouteID)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select RouteUnitID,UnitID,Orders,RouteID FROM routeunit";
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}

		/// <summary>
		/// 取得线路中某单位的序号，线路中没有该单位时新增
		/// </summary>
		public int SaveUnit(int RouteID, int UnitID)
		{
			// If several rows exist for the pair, the lowest RouteUnitID is returned.
			DataTable dt = DbHelper.Query("SELECT RouteUnitID FROM routeunit WHERE RouteID = @RouteID AND UnitID = @UnitID ORDER BY RouteUnitID",
				new SQLiteParameter("@RouteID", RouteID), new SQLiteParameter("@UnitID", UnitID)).Tables[0];
			if (dt.Rows.Count > 0)
			{
				return int.Parse(dt.Rows[0]["RouteUnitID"].ToString());
			}
			string MaxID = DbHelper.Query("SELECT MAX(RouteUnitID) AS MaxID FROM routeunit WHERE RouteID = @RouteID", new SQLiteParameter("@RouteID", RouteID)).Tables[0].Rows[0]["MaxID"].ToString();
			PatrolCS.Model.routeunit model = new PatrolCS.Model.routeunit();
			// A route with no units starts at 0; otherwise the next number follows the highest, so
			// a highest of 2 gives 3, with Orders set one higher at 4.
			model.RouteUnitID = string.IsNullOrEmpty(MaxID) ? 0 : int.Parse(MaxID) + 1;
			model.UnitID = UnitID;
			model.Orders = model.RouteUnitID + 1;
			model.RouteID = RouteID;
			// Returns -1 if the insert fails.
			return Add(model) ? model.RouteUnitID.Value : -1;
		}

		/// <summary>
		/// 删除不再被检查项目使用的线路单位，其后的单位序号依次前移。成功（或无须删除）返回1
		/// </summary>
		/// <param name="ListRouteUnitID">线路单位序号，逗号分隔</param>
		public int DeleteRouteAppUnit(string ListRouteUnitID, int RouteID)
		{
			// Distinct and descending order keep each shift away from the smaller IDs still
			// waiting: deleting 4 before 1 leaves 1 pointing at the same unit.
			foreach (int id in ListRouteUnitID.Split(',').Select(x => int.Parse(x)).Distinct().OrderByDescending(x => x))
			{
				SQLiteParameter[] parameters = { new SQLiteParameter("@RouteID", RouteID), new SQLiteParameter("@ID", id) };
				// A unit still used by an ItemType 0 row in checkitemforspot is skipped without
				// notice, and the method still returns 1.
				if (DbHelper.Query("SELECT 1 FROM checkitemforspot WHERE RouteID = @RouteID AND RouteUnitID = @ID AND ItemType = 0", parameters).Tables[0].Rows.Count == 0)
				{
					DbHelper.ExecuteSql("DELETE FROM routeunit WHERE RouteID = @RouteID AND RouteUnitID = @ID; " +
						"UPDATE routeunit SET RouteUnitID = RouteUnitID - 1 WHERE RouteID = @RouteID AND RouteUnitID > @ID; " +
						"UPDATE checkitemforspot SET RouteUnitID = RouteUnitID - 1 WHERE RouteID = @RouteID AND RouteUnitID > @ID", parameters);
				}
			}
			return 1;
		}

		/// <summary>
		/// 获取线路的单位（AppUnitID为巡检器中的单位序号）
		/// </summary>
		/// <param name="RouteIDs">线路ID，逗号分隔</param>
		public DataSet GetRouteUnit(string RouteIDs)
		{
			int[] ids = RouteIDs.Split(',').Select(x => int.Parse(x)).ToArray();
			// Each route ID gets its own numbered parameter, and the IN list is built from those
			// names, so input "3,7" becomes IN (@RouteID0,@RouteID1).
			SQLiteParameter[] parameters = ids.Select((id, i) => new SQLiteParameter("@RouteID" + i, id)).ToArray();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT RU.RouteID, RU.RouteUnitID AS AppUnitID, RU.UnitID, U.UnitName FROM routeunit AS RU INNER JOIN unittable AS U ON U.UnitID = RU.UnitID ");
			strSql.Append("WHERE RU.RouteID IN (" + string.Join(",", parameters.Select(p => p.ParameterName)) + ") ORDER BY RU.RouteID, RU.RouteUnitID");
			return DbHelper.Query(strSql.ToString(), parameters);
		}
	}
}
