/*
 * Manages patrol routes in the route table: numbering, insert, rename or reparent, cascading
 * delete, filtered listing and counting, and an operator-scoped query. Delete clears nine related
 * tables in one batch before removing the route row itself. GetRouteInfo loads the operator
 * through the operators class and narrows the result unless that operator's OperatorCate is 0.
 */
using System.Data;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:route
	/// </summary>
	public class route
	{
		public route()
		{}

		/// <summary>
		/// 获取最大线路编号
		/// </summary>
		public int GetMaxID()
		{
			string MaxID = DbHelper.Query("SELECT MAX(RouteID) AS MaxID FROM route").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.route model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into route(RouteID,RouteName,ParentID,Removed,Comments,Version)");
			// Removed and Version are written as literal 0, so every new route starts with both at
			// 0; only four values come from the model.
			strSql.Append(" values (@RouteID,@RouteName,@ParentID,0,@Comments,0)");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@RouteName", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,4),
					new SQLiteParameter("@Comments", DbType.String)};
			parameters[0].Value = model.RouteID;
			parameters[1].Value = model.RouteName;
			parameters[2].Value = model.ParentID;
			parameters[3].Value = model.Comments;
			return DbHelper.ExecuteSql(strSql.ToString(),parameters) > 0;
		}

		/// <summary>
		/// 更新线路名称和上级线路
		/// </summary>
		public bool Update(PatrolCS.Model.route model)
		{
			string strSql = "update route set RouteName=@RouteName,ParentID=@ParentID where RouteID=@RouteID";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteName", model.RouteName),
					new SQLiteParameter("@ParentID", model.ParentID),
					new SQLiteParameter("@RouteID", model.RouteID)};
			return DbHelper.ExecuteSql(strSql,parameters) > 0;
		}

		/// <summary>
		/// 删除线路及其点位绑定、点位事件、项目、选项和线路设置
		/// </summary>
		public bool Delete(int RouteID)
		{
			StringBuilder strSql=new StringBuilder();
			// Child tables are cleared first and the route row last, all in one batch sharing
			// @RouteID; the result reflects the single value ExecuteSql returns for the whole
			// batch.
			foreach (string table in new string[] { "routesetting", "spotexceptions", "routeexceptions", "checkitemforspot", "checkitemsforroute", "spotoptionitemgroup", "routelogicitems", "routeunit", "DeviceRouteVersion" })
			{
				strSql.Append("DELETE FROM " + table + " WHERE RouteID = @RouteID; ");
			}
			strSql.Append("DELETE FROM route WHERE RouteID = @RouteID");
			return DbHelper.ExecuteSql(strSql.ToString(), new SQLiteParameter("@RouteID", RouteID)) > 0;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RouteID,RouteName,ParentID,Removed,Comments,Version FROM route ");
			// strWhere is appended as raw SQL after WHERE, and a blank string lists every route;
			// it must not be null, since Trim is called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得线路记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) AS RouteCount FROM route ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(1) always yields one row, so Rows[0] exists even when nothing matches and the
			// count is 0.
			return int.Parse(DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["RouteCount"].ToString());
		}

		/// <summary>
		/// 获取当前操作人员有权限操作的线路（管理员为全部线路，其他操作员为授权线路及根节点）
		/// </summary>
		/// <param name="OperaterID">当前操作人员编号</param>
		/// <param name="strWhere">条件（线路别名R）</param>
		public DataSet GetRouteInfo(int OperaterID, string strWhere)
		{
			operators bll = new operators();
			PatrolCS.Model.operators ope = bll.GetModel(OperaterID);
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT R.RouteID, R.RouteName, R.ParentID FROM route AS R WHERE 1=1 ");
			// A missing operator is treated like any non-zero category: only root routes (ParentID
			// 0) and routes granted in userrouteauthority are kept. Category 0 skips this filter
			// and sees every route.
			if (ope == null || ope.OperatorCate != 0)
			{
				strSql.Append("AND (R.ParentID = 0 OR R.RouteID IN (SELECT RouteID FROM userrouteauthority WHERE UserID = @UserID)) ");
			}
			if (strWhere.Trim() != "")
			{
				// Extra conditions must use the alias R and are joined with AND after the WHERE
				// 1=1 base.
				strSql.Append("AND " + strWhere);
			}
			strSql.Append(" ORDER BY R.RouteID");
			return DbHelper.Query(strSql.ToString(), new SQLiteParameter("@UserID", OperaterID));
		}
	}
}
