/*
 * Reads and writes rows of the patrolteammember table, which ties a team (PatrolTeamID) to a user
 * and gives each link an Orders sort key. The join queries match this table's CardID column
 * against users.UserID, so that column holds a user ID. Add inserts whatever PatrolTeamMemberID
 * the model carries, so a new key and position come from GetMaxID and GetMaxOrders before the
 * call. Single-row methods bind SQLiteParameter values. The list, count and delete-by-condition
 * methods append the caller's SQL fragment verbatim after WHERE. Results come back from DbHelper
 * as DataSets, and DataRowToModel turns one row into a model.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:patrolteammember
	/// </summary>
	public class patrolteammember
	{
		public patrolteammember()
		{}

        /// <summary>
        /// 获取最大部门人员编号
        /// </summary>
        /// <returns>最大部门人员编号</returns>
        public int GetMaxID()
        {
            // MAX over an empty table yields NULL, which reads back as an empty string, so the
            // first key handed out is 1. Otherwise the largest existing ID plus one is returned:
            // with IDs 3, 9 and 41 the result is 42.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT MAX(PatrolTeamMemberID) AS MaxID FROM patrolteammember");
            string MaxID = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MaxID"].ToString();
            if (!string.IsNullOrEmpty(MaxID))
                return int.Parse(MaxID) + 1;
            return 1;
        }

        /// <summary>
        /// 获取某个部门的最大排序号
        /// </summary>
        /// <param name="TeamID">部门编号</param>
        /// <returns>部门人员最大排序号</returns>
        public int GetMaxOrders(int TeamID)
        {
            StringBuilder strSql = new StringBuilder();
            // The maximum is taken only among rows of the given team, so each team numbers its
            // members separately. A team with Orders 1, 2 and 5 yields 6, and a team with no
            // members yields 1.
            strSql.Append("SELECT MAX(Orders) AS MaxOrders FROM patrolteammember WHERE PatrolTeamID = " + TeamID);
            string MaxID = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MaxOrders"].ToString();
            if (!string.IsNullOrEmpty(MaxID))
                return int.Parse(MaxID) + 1;
            return 1;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.patrolteammember model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into patrolteammember(");
			strSql.Append("PatrolTeamMemberID,PatrolTeamID,Orders,CardID)");
			strSql.Append(" values (");
			strSql.Append("@PatrolTeamMemberID,@PatrolTeamID,@Orders,@CardID)");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@PatrolTeamMemberID", DbType.Int32,4),
					new SQLiteParameter("@PatrolTeamID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@CardID", DbType.Int32,4)};
			// The indexes follow the order of the parameter array above, so reordering the
			// declarations without the assignments would put values into the wrong columns.
			parameters[0].Value = model.PatrolTeamMemberID;
			parameters[1].Value = model.PatrolTeamID;
			parameters[2].Value = model.Orders;
			parameters[3].Value = model.CardID;

			// Exceptions from DbHelper are not caught here and reach the caller. A completed
			// insert that reports no affected rows returns false.
			int rows=DbHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(PatrolCS.Model.patrolteammember model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update patrolteammember set ");
			// The same @PatrolTeamMemberID value feeds both SET and WHERE, so this method cannot
			// change a row's key. It rewrites the other three columns of the row that already has
			// that key, and returns false when no such row exists.
			strSql.Append("PatrolTeamMemberID=@PatrolTeamMemberID,");
			strSql.Append("PatrolTeamID=@PatrolTeamID,");
			strSql.Append("Orders=@Orders,");
			strSql.Append("CardID=@CardID");
			strSql.Append(" where ");
			strSql.Append("PatrolTeamMemberID=@PatrolTeamMemberID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@PatrolTeamMemberID", DbType.Int32,4),
					new SQLiteParameter("@PatrolTeamID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@CardID", DbType.Int32,4)};
			parameters[0].Value = model.PatrolTeamMemberID;
			parameters[1].Value = model.PatrolTeamID;
			parameters[2].Value = model.Orders;
			parameters[3].Value = model.CardID;

			int rows=DbHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int PatrolTeamMemberID)
		{
			
			// Returns false when no row has the given ID, so deleting an already removed member is
			// reported rather than thrown.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from patrolteammember ");
			strSql.Append(" where PatrolTeamMemberID = @PatrolTeamMemberID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@PatrolTeamMemberID", DbType.Int32,4)			};
			parameters[0].Value = PatrolTeamMemberID;

			int rows=DbHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// 删除部门人员信息
        /// </summary>
        /// <param name="sqlWhere">条件</param>
        /// <returns></returns>
        public bool Delete(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from patrolteammember ");
            // With a null or empty sqlWhere no WHERE clause is added and every row in the table is
            // deleted. The fragment is used as written, so it must be valid SQL over this table's
            // columns.
            if (!string.IsNullOrEmpty(sqlWhere))
                strSql.Append(" where " + sqlWhere);
            int rows = DbHelper.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public PatrolCS.Model.patrolteammember GetModel(int PatrolTeamMemberID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select PatrolTeamMemberID,PatrolTeamID,Orders,CardID from patrolteammember ");
			strSql.Append(" where PatrolTeamMemberID = @PatrolTeamMemberID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@PatrolTeamMemberID", DbType.Int32,4)			};
			parameters[0].Value = PatrolTeamMemberID;
			

			// Only the first returned row is used; null signals that the ID was not found.
			DataSet ds=DbHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
        /// 得到一个对象实体
		/// </summary>
		public PatrolCS.Model.patrolteammember DataRowToModel(DataRow row)
		{
			PatrolCS.Model.patrolteammember model=new PatrolCS.Model.patrolteammember();
			// A null row gives a model with default field values. A DBNull column turns into an
			// empty string and is skipped, keeping the default. Non-integer text makes int.Parse
			// throw.
			if (row != null)
			{
				if(row["PatrolTeamMemberID"]!=null && row["PatrolTeamMemberID"].ToString()!="")
				{
					model.PatrolTeamMemberID=int.Parse(row["PatrolTeamMemberID"].ToString());
				}
				if(row["PatrolTeamID"]!=null && row["PatrolTeamID"].ToString()!="")
				{
					model.PatrolTeamID=int.Parse(row["PatrolTeamID"].ToString());
				}
				if(row["Orders"]!=null && row["Orders"].ToString()!="")
				{
					model.Orders=int.Parse(row["Orders"].ToString());
				}
				if(row["CardID"]!=null && row["CardID"].ToString()!="")
				{
					model.CardID=int.Parse(row["CardID"].ToString());
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select PatrolTeamMemberID,PatrolTeamID,Orders,CardID ");
			strSql.Append(" FROM patrolteammember ");
			// strWhere must not be null because Trim is called on it; an empty or blank string
			// returns all rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 返回记录数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>记录数</returns>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) AS MCount FROM patrolteammember ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) always returns exactly one row, so Rows[0] is present even when no record
            // matches and the result is then 0.
            return Convert.ToInt32(DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MCount"].ToString());
        }

        /// <summary>
        /// 返回记录数
        /// </summary>
        /// <param name="TeamID">部门编号</param>
        /// <returns>记录数</returns>
        public int GetRecordCount(int TeamID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts members of the given team plus those of teams whose ParentID equals it, one
            // level down only. For team 3 with child teams 7 and 8, members of 3, 7 and 8 are
            // counted, but not members of a team under 7.
            strSql.Append("SELECT COUNT(1) AS MCount FROM patrolteammember WHERE PatrolTeamID ");
            strSql.Append("IN (SELECT TeamID FROM patrolteam WHERE TeamID = @TeamID OR ParentID = @ParentID);");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@TeamID", DbType.Int32, 4),
                     new SQLiteParameter("@ParentID", DbType.Int32, 4)
                    
				};
            // Both parameters receive the same value, because the team is matched both as itself
            // and as a parent.
            parameters[0].Value = TeamID;
            parameters[1].Value = TeamID;

            return Convert.ToInt32(DbHelper.Query(strSql.ToString(), parameters).Tables[0].Rows[0]["MCount"].ToString());
        }
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// The orderby text is prefixed with "T.", so it must start with a column of this
			// table, optionally followed by ASC or DESC. Without it, rows are numbered by newest
			// ID first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.PatrolTeamMemberID desc");
			}
			strSql.Append(")AS Row, T.*  from patrolteammember T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
            strSql.Append(" ) TT");
            // Row numbers start at 1 and BETWEEN includes both ends: startIndex 11 and endIndex 20
            // return the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取部门绑定人员信息
        /// </summary>
        /// <param name="TeamID">部门编号</param>
        /// <param name="UserCardID">用户卡号</param>
        /// <param name="UserName">用户姓名</param>
        /// <param name="CurrentPage">当前页码</param>
        /// <param name="PageSize">每页显示记录数</param>
        /// <param name="IsFingerDevice">是否是指纹设备</param>
        /// <param name="PageCount">总页数</param>
        /// <param name="TotalCount">总记录数</param>
        /// <returns></returns>
        public DataSet GetTeamUsers(int TeamID, string UserCardID, string UserName, int CurrentPage, int PageSize, bool IsFingerDevice, out int PageCount, out int TotalCount)
        {
            try
            {
                string sqlWhere = "";
                string sqlUserName = "";
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                // Card number and name filters use LIKE with the input wrapped in %, so they match
                // anywhere in the value: "12" finds both 1234 and 9912. The values are bound as
                // parameters, and only the filters that were given are added.
                if (UserCardID != "")
                {
                    sqlWhere = " AND U.CardID LIKE @UserCardID ";
                    parameters.Add(new SQLiteParameter("@UserCardID", "%" + UserCardID + "%"));
                }
                if (!string.IsNullOrEmpty(UserName))
                {
                    sqlUserName = " AND U.UserName LIKE @UserName ";
                    parameters.Add(new SQLiteParameter("@UserName", "%" + UserName + "%"));
                }
                TotalCount = 0;
                PageCount = 0;


                StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT  0 AS IsChecked, M.PatrolTeamMemberID, U.UserName, U.CardID, M.Orders ");
                 // FingerNum is always part of the result, so callers see the same columns either
                 // way. For fingerprint devices it is the number of State = 1 UserFingerInfo rows
                 // for the user. The LEFT JOIN leaves users without prints as NULL, and IFNULL
                 // turns that into 0.
                 if (IsFingerDevice) strSql.Append(", IFNULL(UF.FingerNum, 0) AS FingerNum ");
                 else strSql.Append(", 0 AS FingerNum ");
                 strSql.Append("FROM users AS U ");
                // The inner join drops membership rows whose CardID has no matching users.UserID.
                strSql.Append("INNER JOIN patrolteammember AS M ON U.UserID = M.CardID ");
                if (IsFingerDevice) strSql.Append("LEFT JOIN (SELECT UserID, COUNT(ID) AS FingerNum FROM UserFingerInfo WHERE State = 1 GROUP BY UserID) AS UF ON U.UserID = UF.UserID ");
                // Only direct members of this team are returned, unlike GetRecordCount(int), which
                // also counts child teams.
                strSql.Append("WHERE M.PatrolTeamID = " + TeamID);
                strSql.Append(sqlWhere + sqlUserName);
                strSql.Append(" ORDER BY Orders ASC ");



                return DbHelper.Query(strSql.ToString(), parameters.ToArray());
            }
            catch (Exception)
            {
                // Any failure comes back as a null DataSet with zeroed outputs, so callers need a
                // null check before reading Tables.
                PageCount = 0;
                TotalCount = 0;
                return null;
            }
        }

        /// <summary>
        /// 获取未绑定人员没有绑定到班组的人员集合
        /// </summary>
        /// <param name="CardID">用户卡号</param>
        /// <param name="CardName">姓名</param>
        /// <param name="CurrentPage">当前页码</param>
        /// <param name="PageSize">每页显示记录数</param>
        /// <param name="PageCount">总页数</param>
        /// <param name="TotalCount">总记录数</param>
        /// <returns></returns>
        public DataSet NotBindTeamUsers(string CardID, string CardName, int CurrentPage, int PageSize, out int PageCount, out int TotalCount)
        {
            try
            {
                string sqlWhere = "";
                string sqlCardName = "";
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                if (!string.IsNullOrEmpty(CardID))
                {
                    sqlWhere = " AND U.CardID LIKE @CardID ";
                    parameters.Add(new SQLiteParameter("@CardID", "%" + CardID + "%"));
                }

                if (!string.IsNullOrEmpty(CardName))
                {
                    sqlCardName = " AND U.UserName LIKE @CardName ";
                    parameters.Add(new SQLiteParameter("@CardName", "%" + CardName + "%"));
                }

                TotalCount = 0;
                PageCount = 0;
                StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT  0 AS IsCheck, U.UserID, U.CardID, U.UserName FROM users AS U ");
                // The LEFT JOIN with IS NULL keeps only users who have no membership row in any
                // team. A user linked to team 2 is left out, and a user with no link appears once.
                strSql.Append("LEFT JOIN patrolteammember AS TU ON U.UserID = TU.CardID WHERE TU.PatrolTeamMemberID IS NULL ");
                strSql.Append(sqlWhere + sqlCardName);
                strSql.Append(" ORDER BY U.UserID ASC ");
                return DbHelper.Query(strSql.ToString(), parameters.ToArray());
            }
            catch (Exception)
            {
                // As with GetTeamUsers, any failure returns null with both outputs set to 0.
                PageCount = 0;
                TotalCount = 0;
                return null;
            }
        }

        /// <summary>
        /// 获取部门人员信息
        /// </summary>
        /// <param name="sqlWhere">条件</param>
        /// <returns></returns>
        public DataSet GetTeamUsers(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns team ID and card number pairs. A condition can refer to the aliases TU and
            // U, and an empty condition lists every membership whose user exists.
            strSql.Append("SELECT TU.PatrolTeamID, U.CardID FROM patrolteammember AS TU INNER JOIN USERS AS U ON TU.CardID = U.UserID ");
            if (!string.IsNullOrEmpty(sqlWhere))
                strSql.Append("WHERE  " + sqlWhere);
            return DbHelper.Query(strSql.ToString());
        }
	}
}
