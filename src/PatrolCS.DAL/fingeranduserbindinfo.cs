/*
 * Keeps track of which person is bound to each fingerprint slot of a patrol device, in the
 * fingeranduserbindinfo table, through DbHelper. Bind replaces any binding for a slot with a new
 * row, and UpdateFile then attaches the fingerprint file name to that row. Unbind removes one slot
 * or every slot of a device, and GetListByDevice reads the bindings back with the bound user's
 * name and card.
 */
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:fingeranduserbindinfo（巡检器指纹号与巡检人员的绑定）
	/// </summary>
	public class fingeranduserbindinfo
	{
		public fingeranduserbindinfo()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// The strWhere text is appended after " where " exactly as given, so a blank or
			// whitespace value returns the whole table, and a null value makes Trim throw.
			string strSql = "select ID,FingerIndex,UserID,DeviceID,FingerFileName,FingerID FROM fingeranduserbindinfo";
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}

		/// <summary>
		/// 获得某巡检器的指纹绑定及人员
		/// </summary>
		public DataSet GetListByDevice(string DeviceID)
		{
			// The LEFT JOIN keeps bindings whose UserID has no users row; for those rows UserName
			// and CardID are null.
			string strSql = "SELECT F.FingerIndex, F.UserID, U.UserName, U.CardID, F.FingerFileName FROM fingeranduserbindinfo AS F LEFT JOIN users AS U ON U.UserID = F.UserID WHERE F.DeviceID = @DeviceID ORDER BY F.FingerIndex";
			return DbHelper.Query(strSql, new SQLiteParameter("@DeviceID", DeviceID));
		}

		/// <summary>
		/// 把巡检器的指纹号绑定到巡检人员（替换原绑定）
		/// </summary>
		public bool Bind(string DeviceID, int FingerIndex, int UserID)
		{
			// The DELETE runs first so that a slot holds only one binding. The new ID is the
			// largest remaining ID plus one, or 1 on an empty table. FingerID receives the
			// FingerIndex value, and FingerFileName stays unset until UpdateFile is called.
			string strSql = "DELETE FROM fingeranduserbindinfo WHERE DeviceID = @DeviceID AND FingerIndex = @FingerIndex; " +
				"INSERT INTO fingeranduserbindinfo (ID, FingerIndex, UserID, DeviceID, FingerID) SELECT IFNULL(MAX(ID), 0) + 1, @FingerIndex, @UserID, @DeviceID, @FingerIndex FROM fingeranduserbindinfo";
			return DbHelper.ExecuteSql(strSql, new SQLiteParameter("@DeviceID", DeviceID), new SQLiteParameter("@FingerIndex", FingerIndex), new SQLiteParameter("@UserID", UserID)) > 0;
		}

		/// <summary>
		/// 解除绑定；FingerIndex小于0时解除该巡检器的全部绑定
		/// </summary>
		public bool Unbind(string DeviceID, int FingerIndex)
		{
			// A negative FingerIndex makes the OR true for every row of the device, so -1 removes
			// all of its bindings, while 3 removes only slot 3.
			string strSql = "DELETE FROM fingeranduserbindinfo WHERE DeviceID = @DeviceID AND (@FingerIndex < 0 OR FingerIndex = @FingerIndex)";
			return DbHelper.ExecuteSql(strSql, new SQLiteParameter("@DeviceID", DeviceID), new SQLiteParameter("@FingerIndex", FingerIndex)) > 0;
		}

		/// <summary>
		/// 记录指纹特征文件
		/// </summary>
		public bool UpdateFile(string DeviceID, int FingerIndex, string FingerFileName)
		{
			// This only changes an existing binding, so Bind has to run first; with no matching
			// device and slot it returns false.
			string strSql = "UPDATE fingeranduserbindinfo SET FingerFileName = @FileName WHERE DeviceID = @DeviceID AND FingerIndex = @FingerIndex";
			return DbHelper.ExecuteSql(strSql, new SQLiteParameter("@FileName", FingerFileName), new SQLiteParameter("@DeviceID", DeviceID), new SQLiteParameter("@FingerIndex", FingerIndex)) > 0;
		}
	}
}
