/*
 * Reads operator records and checks menu and function permissions through DbHelper. GetModel maps
 * one operator row by hand, and GetList returns filtered operator rows. Both permission checks
 * count the grant rows that match the operator's ID.
 */
using System.Data;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:operators
	/// </summary>
	public class operators
	{
		public operators()
		{}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PatrolCS.Model.operators GetModel(int OperatorID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select OperatorID,OperatorName,OperatorCate from operators ");
			strSql.Append(" where OperatorID = @OperatorID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@OperatorID", DbType.Int32,4)			};
			parameters[0].Value = OperatorID;

			DataSet ds=DbHelper.Query(strSql.ToString(),parameters);
			// Returns null when no operator has this ID.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				PatrolCS.Model.operators model=new PatrolCS.Model.operators();
				// These values are parsed without checking for empty text, so a NULL OperatorID or
				// OperatorCate makes int.Parse throw a FormatException.
				model.OperatorID=int.Parse(row["OperatorID"].ToString());
				model.OperatorName=row["OperatorName"].ToString();
				model.OperatorCate=int.Parse(row["OperatorCate"].ToString());
				return model;
			}
			return null;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select OperatorID,OperatorName,PassWord,OperatorCate,CreatorID,Remarks ");
			strSql.Append(" FROM operators ");
			// A blank strWhere returns every operator; a null one makes Trim throw.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 操作员是否拥有某菜单的权限
		/// </summary>
		public bool HasMenuAuthority(int OperatorID, string MenuName)
		{
			// The operator's ID is matched against UserID in the grant table; the result is true
			// when at least one grant joins to a menu with this name.
			string strSql = "SELECT COUNT(1) FROM usermenuauthority AS UM INNER JOIN menuinfo AS M ON M.ID = UM.MenuID WHERE UM.UserID = @UserID AND M.MenuName = @MenuName";
			return int.Parse(DbHelper.Query(strSql, new SQLiteParameter("@UserID", OperatorID), new SQLiteParameter("@MenuName", MenuName)).Tables[0].Rows[0][0].ToString()) > 0;
		}

		/// <summary>
		/// 操作员是否拥有某菜单下某功能的权限
		/// </summary>
		public bool HasFunctionAuthority(int OperatorID, string MenuName, string ButtonID)
		{
			// The chain runs from grant to function to the function's menu, so a ButtonID counts
			// only when it sits under a menu with the given name; the same ButtonID under another
			// menu does not.
			string strSql = "SELECT COUNT(1) FROM userfunctionauthority AS UF INNER JOIN menufunctioninfo AS F ON F.ID = UF.FuncID INNER JOIN menuinfo AS M ON M.ID = F.MenuID WHERE UF.UserID = @UserID AND M.MenuName = @MenuName AND F.ButtonID = @ButtonID";
			return int.Parse(DbHelper.Query(strSql, new SQLiteParameter("@UserID", OperatorID), new SQLiteParameter("@MenuName", MenuName), new SQLiteParameter("@ButtonID", ButtonID)).Tables[0].Rows[0][0].ToString()) > 0;
		}
	}
}
