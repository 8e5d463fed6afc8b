/*
 * Returns the UnitID, UnitName and TeamID of unit rows, adding strWhere as raw SQL after WHERE
 * when it is not blank.
 */
using System.Data;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:unittable（单位）
	/// </summary>
	public class unittable
	{
		public unittable()
		{}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			string strSql = "select UnitID,UnitName,TeamID FROM unittable";
			if (strWhere.Trim() != "")
			{
				strSql += " where " + strWhere;
			}
			return DbHelper.Query(strSql);
		}
	}
}
