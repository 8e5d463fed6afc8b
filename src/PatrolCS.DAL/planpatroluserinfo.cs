/*
 * Ties individual patrol users to a plan's time section, with PatrolTimes and Orders, in the same
 * shape as the team table. IDs come from GetMaxID across the whole table and go into Add
 * unchanged.
 */
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:planpatroluserinfo（计划时段的巡检人员）
	/// </summary>
	public class planpatroluserinfo
	{
		public planpatroluserinfo()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			// NULL from MAX on an empty table becomes an empty string, giving 1; a highest ID of
			// 12 gives 13.
			string MaxID = DbHelper.Query("SELECT MAX(ID) AS MaxID FROM planpatroluserinfo").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.planpatroluserinfo model)
		{
			string strSql = "insert into planpatroluserinfo(ID,PlanID,TimeSectionID,PatrolUserID,PatrolTimes,Orders) values (@ID,@PlanID,@TimeSectionID,@PatrolUserID,@PatrolTimes,@Orders)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", model.ID),
					new SQLiteParameter("@PlanID", model.PlanID),
					new SQLiteParameter("@TimeSectionID", model.TimeSectionID),
					new SQLiteParameter("@PatrolUserID", model.PatrolUserID),
					new SQLiteParameter("@PatrolTimes", model.PatrolTimes),
					new SQLiteParameter("@Orders", model.Orders)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}
	}
}
