/*
 * Reads and bulk-inserts rows of the unknowncards table, which holds card numbers met while
 * reading records. Both methods build SQL text and pass it to DbHelper.
 */
using System.Collections.Generic;
using System.Data;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:unknowncards（读取记录时遇到的未知卡号）
	/// </summary>
	public class UnknownCards
	{
		public UnknownCards()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "SELECT ID, CardNo FROM unknowncards";
			// Trim is called on strWhere, so a null filter throws; a blank or whitespace-only
			// filter returns every row.
			if (strWhere.Trim() != "")
			{
				strSql += " WHERE " + strWhere;
			}
			return DbHelper.Query(strSql);
		}

		/// <summary>
		/// 批量增加，每项为 ('卡号')
		/// </summary>
		public bool InsertSqlList(List<string> lstValues)
		{
			// Each entry is joined as ready-made SQL, so it must already be a quoted,
			// parenthesised tuple: ["('A1')", "('B2')"] becomes VALUES ('A1'),('B2').
			return DbHelper.ExecuteSql("INSERT INTO unknowncards (CardNo) VALUES " + string.Join(",", lstValues)) > 0;
		}
	}
}
