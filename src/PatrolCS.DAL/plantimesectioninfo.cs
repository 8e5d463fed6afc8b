/*
 * Records plan time sections, each tied to a PlanID and a SpecificDayID with start, end, work and
 * rest times. The caller supplies the ID, normally from GetMaxID.
 */
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:plantimesectioninfo（计划时段）
	/// </summary>
	public class plantimesectioninfo
	{
		public plantimesectioninfo()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			// Numbering is table-wide: an empty table gives 1, otherwise the highest ID plus one.
			string MaxID = DbHelper.Query("SELECT MAX(ID) AS MaxID FROM plantimesectioninfo").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.plantimesectioninfo model)
		{
			// All seven columns, ID included, come straight from the model with no conversion
			// here.
			string strSql = "insert into plantimesectioninfo(ID,PlanID,SpecificDayID,StartTime,EndTime,WorkTime,RestTime) values (@ID,@PlanID,@SpecificDayID,@StartTime,@EndTime,@WorkTime,@RestTime)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", model.ID),
					new SQLiteParameter("@PlanID", model.PlanID),
					new SQLiteParameter("@SpecificDayID", model.SpecificDayID),
					new SQLiteParameter("@StartTime", model.StartTime),
					new SQLiteParameter("@EndTime", model.EndTime),
					new SQLiteParameter("@WorkTime", model.WorkTime),
					new SQLiteParameter("@RestTime", model.RestTime)};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}
	}
}
