/*
 * Adds patrol pictures to patrolrecordpictures and skips any picture name that is already stored
 * for the same device.
 */
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:patrolrecordpictures（巡检图片）
	/// </summary>
	public class patrolrecordpictures
	{
		public patrolrecordpictures()
		{}

		/// <summary>
		/// 增加一条数据（同一巡检器的同名图片不重复增加），编号自动取最大值加一
		/// </summary>
		public bool Add(PatrolCS.Model.patrolrecordpictures model)
		{
			// One statement both numbers the row as the largest OriginPicID plus one (1 on an
			// empty table) and inserts nothing when the DeviceID and PictureName pair already
			// exists, so a repeated call returns false.
			string strSql = "INSERT INTO patrolrecordpictures (OriginPicID, UnsionID, PictureName, DeviceID, TakeTime) " +
				"SELECT IFNULL((SELECT MAX(OriginPicID) FROM patrolrecordpictures), 0) + 1, @UnsionID, @PictureName, @DeviceID, @TakeTime " +
				"WHERE NOT EXISTS (SELECT 1 FROM patrolrecordpictures WHERE DeviceID = @DeviceID AND PictureName = @PictureName)";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@UnsionID", model.UnsionID),
					new SQLiteParameter("@PictureName", model.PictureName),
					new SQLiteParameter("@DeviceID", model.DeviceID),
					new SQLiteParameter("@TakeTime", model.TakeTime.ToString("yyyy-MM-dd HH:mm:ss"))};
			return DbHelper.ExecuteSql(strSql, parameters) > 0;
		}
	}
}
