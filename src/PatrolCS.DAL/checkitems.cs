/*
 * Lists the checkitems catalogue of check items, optionally filtered by raw WHERE text that must
 * not be null.
 */
using System.Data;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:checkitems（检查项目）
	/// </summary>
	public class checkitems
	{
		public checkitems()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select ItemID,ItemName,ItemType,Comments FROM checkitems";
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}
	}
}
