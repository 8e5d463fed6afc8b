/*
 * Reads logic options (LogicID, LogicName, TeamID) from logictable, with optional WHERE text that
 * the caller writes and that is appended verbatim.
 */
using System.Data;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:logictable（逻辑选项）
	/// </summary>
	public class logictable
	{
		public logictable()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select LogicID,LogicName,TeamID FROM logictable";
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}
	}
}
