/*
 * Stores and reads crash records of patrol devices. A record is identified by the pair of DeviceID
 * and CrashTime text.
 */
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:crashrecordlist（巡检器异常记录）
	/// </summary>
	public class crashrecordlist
	{
		public crashrecordlist()
		{}

		/// <summary>
		/// 增加一条数据（已保存的不重复增加）
		/// </summary>
		public bool Add(PatrolCS.Model.crashrecordlist model)
		{
			// The INSERT ... SELECT ... WHERE NOT EXISTS form inserts nothing when the same
			// DeviceID and CrashTime are already stored, so reading the same device again adds no
			// duplicates.
			string strSql = "INSERT INTO crashrecordlist (DeviceID, CrashTime) SELECT @DeviceID, @CrashTime WHERE NOT EXISTS (SELECT 1 FROM crashrecordlist WHERE DeviceID = @DeviceID AND CrashTime = @CrashTime)";
			// CrashTime must have a value, because .Value throws otherwise. The fixed yyyy-MM-dd
			// HH:mm:ss text makes the duplicate check exact to the second and lets ORDER BY
			// CrashTime sort in time order.
			DbHelper.ExecuteSql(strSql, new SQLiteParameter("@DeviceID", model.DeviceID), new SQLiteParameter("@CrashTime", model.CrashTime.Value.ToString("yyyy-MM-dd HH:mm:ss")));
			// Returns true whether or not a row was inserted.
			return true;
		}

		/// <summary>
		/// 获得某巡检器的异常记录
		/// </summary>
		public DataSet GetList(string DeviceID)
		{
			return DbHelper.Query("SELECT DeviceID, CrashTime FROM crashrecordlist WHERE DeviceID = @DeviceID ORDER BY CrashTime", new SQLiteParameter("@DeviceID", DeviceID));
		}
	}
}
