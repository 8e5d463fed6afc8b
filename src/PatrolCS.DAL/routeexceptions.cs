/*
 * Keeps each route's exception list, where RouteExceptionID is a per-route sequence starting at 0
 * that spotexceptions also references. GetMaxID hands out the next number and Add stores it.
 * Delete removes entries and shifts later numbers down in both tables, so the sequence has no
 * gaps. Both list methods share one query that joins exceptiontable for the name.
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
	/// 数据访问类:routeexceptions（线路事件，RouteExceptionID为线路内从0开始的连续序号，即巡检器中的事件序号）
	/// </summary>
	public class routeexceptions
	{
		public routeexceptions()
		{}

		/// <summary>
		/// 获取线路中下一个事件序号
		/// </summary>
		public int GetMaxID(int RouteID)
		{
			string MaxID = DbHelper.Query("SELECT MAX(RouteExceptionID) AS MaxID FROM routeexceptions WHERE RouteID = @RouteID", new SQLiteParameter("@RouteID", RouteID)).Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			// Unlike the table-wide counters, an empty route starts at 0, matching the 0-based
			// sequence.
			return 0;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.routeexceptions model)
		{
			string strSql = "insert into routeexceptions(RouteExceptionID,RouteID,ExceptionID) values (@RouteExceptionID,@RouteID,@ExceptionID)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteExceptionID", model.RouteExceptionID),
					new SQLiteParameter("@RouteID", model.RouteID),
					new SQLiteParameter("@ExceptionID", model.ExceptionID)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}

		/// <summary>
		/// 删除线路事件及各点位对它的绑定，其后的事件序号依次前移
		/// </summary>
		public bool Delete(string ListRouteExceptionID, int RouteID)
		{
			// IDs are processed highest first. Removing 5 and 2 from 0..6 works in that order
			// because deleting 5 does not shift 2; deleting 2 first would turn the old 5 into 4,
			// and the old 6 would be deleted instead. Non-numeric input makes int.Parse throw.
			int[] ids = ListRouteExceptionID.Split(',').Select(x => int.Parse(x)).OrderByDescending(x => x).ToArray();
			StringBuilder strSql = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				strSql.AppendFormat("DELETE FROM spotexceptions WHERE RouteID = @RouteID AND RouteExceptionID = @ID{0}; ", i);
				strSql.AppendFormat("DELETE FROM routeexceptions WHERE RouteID = @RouteID AND RouteExceptionID = @ID{0}; ", i);
				// Spot bindings shift together with the route list, so they keep pointing at the
				// same exception; each ID gets its own @ID0, @ID1 parameter while @RouteID is
				// shared.
				strSql.AppendFormat("UPDATE spotexceptions SET RouteExceptionID = RouteExceptionID - 1 WHERE RouteID = @RouteID AND RouteExceptionID > @ID{0}; ", i);
				strSql.AppendFormat("UPDATE routeexceptions SET RouteExceptionID = RouteExceptionID - 1 WHERE RouteID = @RouteID AND RouteExceptionID > @ID{0}; ", i);
			}
			SQLiteParameter[] parameters = new SQLiteParameter[ids.Length + 1];
			parameters[0] = new SQLiteParameter("@RouteID", RouteID);
			for (int i = 0; i < ids.Length; i++)
			{
				parameters[i + 1] = new SQLiteParameter("@ID" + i, ids[i]);
			}
			return ids.Length > 0 && DbHelper.ExecuteSql(strSql.ToString(), parameters) > 0;
		}

		/// <summary>
		/// 获得线路事件列表（别名：RE 线路事件，E 事件），按事件序号排序
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return Query(strWhere);
		}

		/// <summary>
		/// 获得某线路的事件列表，按事件序号排序
		/// </summary>
		public DataSet GetRouteList(int RouteID)
		{
			return Query("RE.RouteID = @RouteID", new SQLiteParameter("@RouteID", RouteID));
		}

		private DataSet Query(string strWhere, params SQLiteParameter[] parameters)
		{
			StringBuilder strSql = new StringBuilder();
			// IsChecked is a constant '0' on every row, and the inner join drops any entry whose
			// ExceptionID has no match in exceptiontable.
			strSql.Append("SELECT '0' AS IsChecked, RE.RouteExceptionID, RE.RouteID, RE.ExceptionID, E.ExceptionName FROM routeexceptions AS RE ");
			strSql.Append("INNER JOIN exceptiontable AS E ON E.ExceptionID = RE.ExceptionID ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ORDER BY RE.RouteExceptionID ASC");
			return DbHelper.Query(strSql.ToString(), parameters);
		}
	}
}
