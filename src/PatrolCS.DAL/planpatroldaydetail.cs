/*
 * Stores the plan patrol day rows, each linking a PlanID to a DayNo; Add takes its ID from the
 * caller, normally the value GetMaxID returned.
 */
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:planpatroldaydetail（计划巡检日）
	/// </summary>
	public class planpatroldaydetail
	{
		public planpatroldaydetail()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			// An empty table gives an empty MaxID, so numbering starts at 1; otherwise the result
			// is the highest ID plus one.
			string MaxID = DbHelper.Query("SELECT MAX(ID) AS MaxID FROM planpatroldaydetail").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.planpatroldaydetail model)
		{
			string strSql = "insert into planpatroldaydetail(ID,PlanID,DayNo) values (@ID,@PlanID,@DayNo)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", model.ID),
					new SQLiteParameter("@PlanID", model.PlanID),
					new SQLiteParameter("@DayNo", model.DayNo)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}
	}
}
