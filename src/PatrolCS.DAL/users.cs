/*
 * Returns user rows with UserID, CardID, UserName, Remark, Removed and Comments, adding strWhere
 * as raw SQL after WHERE when it is not blank.
 */
using System.Data;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:users（巡检人员）
	/// </summary>
	public class users
	{
		public users()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select UserID,CardID,UserName,Remark,Removed,Comments FROM users";
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}
	}
}
