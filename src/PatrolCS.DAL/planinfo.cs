/*
 * Writes patrol plan rows to the planinfo table through DbHelper. GetMaxID proposes the next
 * PlanID, Exists checks for a plan name within one route, and Add inserts a row with whatever
 * PlanID the caller put in the model, so callers fetch an ID before adding.
 */
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:planinfo（巡检计划）
	/// </summary>
	public class planinfo
	{
		public planinfo()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			// MAX over an empty table yields NULL, which reads back as an empty string and gives
			// 1; a stored highest PlanID of 7 gives 8.
			string MaxID = DbHelper.Query("SELECT MAX(PlanID) AS MaxID FROM planinfo").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.planinfo model)
		{
			string strSql = "insert into planinfo(PlanID,RouteID,PlanName,StartDate,EndDate,PatrolModel,AllowErrorTime,LateErrorTime,PatrolUserModel) values (@PlanID,@RouteID,@PlanName,@StartDate,@EndDate,@PatrolModel,@AllowErrorTime,@LateErrorTime,@PatrolUserModel)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@PlanID", model.PlanID),
					new SQLiteParameter("@RouteID", model.RouteID),
					new SQLiteParameter("@PlanName", model.PlanName),
					new SQLiteParameter("@StartDate", model.StartDate),
					new SQLiteParameter("@EndDate", model.EndDate),
					new SQLiteParameter("@PatrolModel", model.PatrolModel),
					new SQLiteParameter("@AllowErrorTime", model.AllowErrorTime),
					new SQLiteParameter("@LateErrorTime", model.LateErrorTime),
					new SQLiteParameter("@PatrolUserModel", model.PatrolUserModel)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}

		/// <summary>
		/// 线路中是否已有同名计划
		/// </summary>
		public bool Exists(int RouteID, string PlanName)
		{
			// The match needs both route and name, so the same PlanName under another RouteID does
			// not count.
			return DbHelper.Query("SELECT 1 FROM planinfo WHERE RouteID = @RouteID AND PlanName = @PlanName", new SQLiteParameter("@RouteID", RouteID), new SQLiteParameter("@PlanName", PlanName)).Tables[0].Rows.Count > 0;
		}
	}
}
