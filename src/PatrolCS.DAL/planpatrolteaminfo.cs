/*
 * Stores which patrol team is assigned to a plan time section, with its PatrolTimes and Orders.
 * Add inserts the caller's ID, usually taken from GetMaxID, which is computed over the whole table
 * rather than per plan.
 */
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:planpatrolteaminfo（计划时段的巡检班组）
	/// </summary>
	public class planpatrolteaminfo
	{
		public planpatrolteaminfo()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			string MaxID = DbHelper.Query("SELECT MAX(ID) AS MaxID FROM planpatrolteaminfo").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.planpatrolteaminfo model)
		{
			string strSql = "insert into planpatrolteaminfo(ID,PlanID,TimeSectionID,PatrolTeamID,PatrolTimes,Orders) values (@ID,@PlanID,@TimeSectionID,@PatrolTeamID,@PatrolTimes,@Orders)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", model.ID),
					new SQLiteParameter("@PlanID", model.PlanID),
					new SQLiteParameter("@TimeSectionID", model.TimeSectionID),
					new SQLiteParameter("@PatrolTeamID", model.PatrolTeamID),
					new SQLiteParameter("@PatrolTimes", model.PatrolTimes),
					new SQLiteParameter("@Orders", model.Orders)};
			// Success is judged only by ExecuteSql returning a positive value.
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}
	}
}
