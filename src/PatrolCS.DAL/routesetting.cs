/*
 * Manages the checkpoints placed on a route. Each routesetting row links a RouteID to a card
 * LocusID, with a table-wide SetID and a per-route Orders value that listings sort by. Add,
 * Delete, SwapOrders and UpdateFingerCheck change rows, and Delete also clears the point's
 * exceptions, items and options. BindRouteData builds one WHERE clause and parameter list, runs it
 * first as a count and then as a paged select joined to cards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:routesetting（线路中的巡更点）
	/// </summary>
	public class routesetting
	{
		public routesetting()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			string MaxID = DbHelper.Query("SELECT MAX(SetID) AS MaxID FROM routesetting").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 获取线路的最大排序号
		/// </summary>
		public int GetMaxOrders(int RouteID)
		{
			// Unlike SetID, Orders restarts per route: a route with no points gives 1, and one
			// whose highest Orders is 4 gives 5.
			string MaxOrders = DbHelper.Query("SELECT MAX(Orders) AS MaxOrders FROM routesetting WHERE RouteID = @RouteID", new SQLiteParameter("@RouteID", RouteID)).Tables[0].Rows[0]["MaxOrders"].ToString();
			if (!string.IsNullOrEmpty(MaxOrders))
			{
				return int.Parse(MaxOrders) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.routesetting model)
		{
			string strSql = "insert into routesetting(SetID,RouteID,LocusID,Orders,isFingerCheck) values (@SetID,@RouteID,@LocusID,@Orders,@isFingerCheck)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SetID", model.SetID),
					new SQLiteParameter("@RouteID", model.RouteID),
					new SQLiteParameter("@LocusID", model.LocusID),
					new SQLiteParameter("@Orders", model.Orders),
					new SQLiteParameter("@isFingerCheck", model.isFingerCheck ?? 0)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}

		/// <summary>
		/// 从线路中删除巡更点，连同该点的事件、项目和选项
		/// </summary>
		public bool Delete(int SetID, int RouteID, int LocusID)
		{
			StringBuilder strSql = new StringBuilder();
			// Dependent rows are matched by route plus LocusID, so the same card on another route
			// keeps its exceptions, items and options; only the routesetting row is matched by
			// SetID.
			strSql.Append("DELETE FROM spotexceptions WHERE RouteID = @RouteID AND SpotID = @LocusID; ");
			strSql.Append("DELETE FROM spotoptionitemgroup WHERE RouteID = @RouteID AND SpotID = @LocusID; ");
			strSql.Append("DELETE FROM checkitemforspot WHERE RouteID = @RouteID AND LocusID = @LocusID; ");
			strSql.Append("DELETE FROM routesetting WHERE SetID = @SetID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteID", RouteID),
					new SQLiteParameter("@LocusID", LocusID),
					new SQLiteParameter("@SetID", SetID)};
			return DbHelper.ExecuteSql(strSql.ToString(), parameters) > 0;
		}

		/// <summary>
		/// 交换两个巡更点的排序号
		/// </summary>
		public bool SwapOrders(int SetID1, int SetID2)
		{
			string strSql = "SELECT SetID, Orders FROM routesetting WHERE SetID IN (@SetID1, @SetID2)";
			DataTable dt = DbHelper.Query(strSql, new SQLiteParameter("@SetID1", SetID1), new SQLiteParameter("@SetID2", SetID2)).Tables[0];
			// Both rows must exist. A missing SetID, or the same SetID passed twice, yields one
			// row, and the method returns false without updating.
			if (dt.Rows.Count != 2) return false;
			strSql = "UPDATE routesetting SET Orders = @Orders WHERE SetID = @SetID; UPDATE routesetting SET Orders = @Orders2 WHERE SetID = @SetID2";
			// Each row receives the other's Orders: if SetID 10 has Orders 3 and SetID 11 has
			// Orders 5, then 10 gets 5 and 11 gets 3. The row order of the SELECT does not matter,
			// because each SetID is read from the same row as its Orders.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Orders", dt.Rows[1]["Orders"]),
					new SQLiteParameter("@SetID", dt.Rows[0]["SetID"]),
					new SQLiteParameter("@Orders2", dt.Rows[0]["Orders"]),
					new SQLiteParameter("@SetID2", dt.Rows[1]["SetID"])};
			// Success requires ExecuteSql to report 2, one for each update in the batch.
			return DbHelper.ExecuteSql(strSql, parameters) == 2;
		}

		/// <summary>
		/// 设置巡更点是否指纹验证，成功返回1
		/// </summary>
		public int UpdateFingerCheck(int SetID, int isFingerCheck)
		{
			int rows = DbHelper.ExecuteSql("UPDATE routesetting SET isFingerCheck = @isFingerCheck WHERE SetID = @SetID", new SQLiteParameter("@isFingerCheck", isFingerCheck), new SQLiteParameter("@SetID", SetID));
			// Returns -1 when no row has that SetID, and 1 otherwise.
			return rows > 0 ? 1 : -1;
		}

		/// <summary>
		/// 分页获取线路中的巡更点（按排序号）
		/// </summary>
		/// <param name="RouteID">线路ID</param>
		/// <param name="CardID">卡号（模糊查询，空为全部）</param>
		/// <param name="CardName">地址（模糊查询，空为全部）</param>
		/// <param name="isFingerCheck">是否指纹验证：0 否，1 是，2 全部</param>
		/// <param name="CurrentPage">当前页（从1开始）</param>
		/// <param name="PageSize">每页条数</param>
		/// <param name="TotalCount">总条数</param>
		/// <param name="PageCount">总页数</param>
		public DataSet BindRouteData(int RouteID, string CardID, string CardName, int isFingerCheck, int CurrentPage, int PageSize, out int TotalCount, out int PageCount)
		{
			StringBuilder strWhere = new StringBuilder(" WHERE RS.RouteID = @RouteID ");
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			parameters.Add(new SQLiteParameter("@RouteID", RouteID));
			if (!string.IsNullOrEmpty(CardID))
			{
				strWhere.Append("AND C.CardID LIKE @CardID ");
				// The text is wrapped in % for a contains match and passed as a parameter.
				parameters.Add(new SQLiteParameter("@CardID", "%" + CardID + "%"));
			}
			if (!string.IsNullOrEmpty(CardName))
			{
				strWhere.Append("AND C.CardName LIKE @CardName ");
				parameters.Add(new SQLiteParameter("@CardName", "%" + CardName + "%"));
			}
			// Any other value, such as 2, leaves the flag unfiltered.
			if (isFingerCheck == 0 || isFingerCheck == 1)
			{
				strWhere.Append("AND RS.isFingerCheck = @isFingerCheck ");
				parameters.Add(new SQLiteParameter("@isFingerCheck", isFingerCheck));
			}
			string strFrom = " FROM routesetting AS RS INNER JOIN cards AS C ON RS.LocusID = C.ID " + strWhere;
			TotalCount = int.Parse(DbHelper.Query("SELECT COUNT(1) AS Total" + strFrom, parameters.ToArray()).Tables[0].Rows[0]["Total"].ToString());
			// Ceiling division: 25 rows at 10 per page gives (25+9)/10 = 3 pages, and a PageSize
			// of 0 or less gives 0 pages.
			PageCount = PageSize > 0 ? (TotalCount + PageSize - 1) / PageSize : 0;

			StringBuilder strSql = new StringBuilder();
			// ItemNum and ExceptionNum count the point's checkitemforspot and spotexceptions rows
			// on the same route.
			strSql.Append("SELECT '0' AS IsChecked, C.CardID, RS.SetID, C.CardName, CAST(RS.isFingerCheck AS TEXT) AS isFingerCheck, ");
			strSql.Append("(SELECT COUNT(1) FROM checkitemforspot WHERE RouteID = RS.RouteID AND LocusID = RS.LocusID) AS ItemNum, ");
			strSql.Append("(SELECT COUNT(1) FROM spotexceptions WHERE RouteID = RS.RouteID AND SpotID = RS.LocusID) AS ExceptionNum, C.ID");
			strSql.Append(strFrom);
			strSql.Append("ORDER BY RS.Orders ASC LIMIT @PageSize OFFSET @Offset");
			parameters.Add(new SQLiteParameter("@PageSize", PageSize));
			// Page numbers below 1 fall back to the first page: page 3 at 10 per page skips 20
			// rows, and page 0 skips none.
			parameters.Add(new SQLiteParameter("@Offset", Math.Max(CurrentPage - 1, 0) * PageSize));
			return DbHelper.Query(strSql.ToString(), parameters.ToArray());
		}

		/// <summary>
		/// 按条件获取线路中的巡更点（别名：RS 线路设置，C 地址卡，R 线路）
		/// </summary>
		public DataSet GetRouteCardByCondition(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT RS.SetID, RS.RouteID, RS.LocusID, RS.Orders, RS.isFingerCheck, C.ID, C.CardID AS CardNo, C.CardName, R.RouteName, R.ParentID ");
			strSql.Append("FROM routesetting AS RS INNER JOIN cards AS C ON RS.LocusID = C.ID INNER JOIN route AS R ON R.RouteID = RS.RouteID ");
			// strWhere is raw SQL that may use the aliases RS, C and R; a blank string returns
			// every placed point.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" WHERE " + strWhere);
			}
			return DbHelper.Query(strSql.ToString());
		}
	}
}
