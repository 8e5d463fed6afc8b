/*
 * Supports saving patrol records to the origin table. It hands out the next batch number and runs
 * a batch of insert statements built by the caller. It also checks whether a device's record at a
 * given time already exists and looks up that record's UnsionID.
 */
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:origin（巡检记录）
	/// </summary>
	public class origin
	{
		public origin()
		{}

		/// <summary>
		/// 获取下一个批次号
		/// </summary>
		public int GetMaxBatchNo()
		{
			// IFNULL makes the first batch number 1; if the largest BatchNo is 41, the next is 42.
			return int.Parse(DbHelper.Query("SELECT IFNULL(MAX(BatchNo), 0) + 1 AS BatchNo FROM origin").Tables[0].Rows[0]["BatchNo"].ToString());
		}

		/// <summary>
		/// 执行多条插入语句，返回影响的记录数
		/// </summary>
		public int InsertMulSqlScript(string SQLString)
		{
			return DbHelper.ExecuteSql(SQLString);
		}

		/// <summary>
		/// 某巡检器某时间的记录是否已保存，返回记录数
		/// </summary>
		public int CheckIsExsit(string MeterID, string PatrolTime)
		{
			// Time is compared as text for equality, so PatrolTime must use the same format as the
			// stored value.
			return int.Parse(DbHelper.Query("SELECT COUNT(1) AS RecordCount FROM origin WHERE MeterID = @MeterID AND Time = @Time",
				new SQLiteParameter("@MeterID", MeterID), new SQLiteParameter("@Time", PatrolTime)).Tables[0].Rows[0]["RecordCount"].ToString());
		}

		/// <summary>
		/// 某巡检器某地址卡某时间的记录编号，没有时返回空
		/// </summary>
		public string GetUnsionID(string MeterID, string CardID, string PatrolTime)
		{
			DataTable dt = DbHelper.Query("SELECT UnsionID FROM origin WHERE MeterID = @MeterID AND CardID = @CardID AND Time = @Time",
				new SQLiteParameter("@MeterID", MeterID), new SQLiteParameter("@CardID", CardID), new SQLiteParameter("@Time", PatrolTime)).Tables[0];
			// When several rows match, the first row's UnsionID is returned; when none match, the
			// result is an empty string.
			return dt.Rows.Count > 0 ? dt.Rows[0]["UnsionID"].ToString() : "";
		}
	}
}
