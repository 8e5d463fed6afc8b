/*
 * Maintains the department tree in patrolteam, where each team has a ParentID and an Orders value
 * that ranks it among its siblings. It also answers which teams an operator may manage. Add stores
 * TeamID and Orders exactly as given, so callers take them from GetMaxID and GetMaxOrders.
 * GetTeamInfo and GetTeamPermission first read the operator's OperatorCate through
 * operators.GetList: category 0 sees every team, and any other category sees only the teams
 * granted in userpatrolteamauthority. Those two methods and GetPlanTeamInfo catch every exception
 * and return null.
 */
using System.Data;
using System.Text;
using System;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:patrolteam
	/// </summary>
	public class patrolteam
	{
		public patrolteam()
		{}

		/// <summary>
		/// 获取最大部门编号
		/// </summary>
		/// <returns>最大部门编号</returns>
        public int GetMaxID()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT MAX(TeamID) AS MaxID FROM patrolteam");
            // An empty table gives 1; if the largest TeamID is 12, the result is 13.
            string MaxID = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MaxID"].ToString();
            if (!string.IsNullOrEmpty(MaxID))
            {
                return int.Parse(MaxID) + 1;
            }
            return 1;
        }
        
        /// <summary>
        /// 获取某个部门的最大排序号
        /// </summary>
        /// <param name="ParentID">父级部门编号</param>
        /// <returns>部门最大编号</returns>
        public int GetMaxOrders(int ParentID)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the children of ParentID are considered, so a parent with no children gives 1,
            // and one whose children go up to Orders 4 gives 5.
            strSql.Append("SELECT MAX(Orders) AS MaxOrders FROM patrolteam WHERE ParentID = " + ParentID);
            string MaxID = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MaxOrders"].ToString();
            if (!string.IsNullOrEmpty(MaxID))
            {
                return int.Parse(MaxID) + 1;
            }
            return 1;
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.patrolteam model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into patrolteam(");
			strSql.Append("TeamID,TeamName,ParentID,Orders,Remark)");
			strSql.Append(" values (");
			strSql.Append("@TeamID,@TeamName,@ParentID,@Orders,@Remark)");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@TeamID", DbType.Int32,4),
					new SQLiteParameter("@TeamName", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@Remark", DbType.String)};
			// TeamID is stored as set on the model, so two Adds with the same value collide.
			parameters[0].Value = model.TeamID;
			parameters[1].Value = model.TeamName;
			parameters[2].Value = model.ParentID;
			parameters[3].Value = model.Orders;
			parameters[4].Value = model.Remark;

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
		public bool Update(PatrolCS.Model.patrolteam model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update patrolteam set ");
			strSql.Append("TeamName=@TeamName,");
			strSql.Append("ParentID=@ParentID,");
			strSql.Append("Orders=@Orders,");
			strSql.Append("Remark=@Remark");
			strSql.Append(" where ");
			// All four columns are overwritten for the matching TeamID; false means no team has
			// that ID.
			strSql.Append("TeamID=@TeamID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@TeamName", DbType.String),
					new SQLiteParameter("@ParentID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@TeamID", DbType.Int32,4)};

			parameters[0].Value = model.TeamName;
			parameters[1].Value = model.ParentID;
			parameters[2].Value = model.Orders;
			parameters[3].Value = model.Remark;
			parameters[4].Value = model.TeamID;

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
		public bool Delete(int TeamID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from patrolteam ");
			strSql.Append(" where TeamID = @TeamID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@TeamID", DbType.Int32,4)			};
			parameters[0].Value = TeamID;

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
        public bool Delete(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM patrolteam ");
            // An empty sqlWhere deletes every team.
            if (!string.IsNullOrEmpty(sqlWhere))
            {
                strSql.Append("WHERE " + sqlWhere);
            }
            int rows = DbHelper.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public PatrolCS.Model.patrolteam GetModel(int TeamID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select TeamID,TeamName,ParentID,Orders,Remark from patrolteam ");
			strSql.Append(" where TeamID = @TeamID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@TeamID", DbType.Int32,4)			};
			parameters[0].Value = TeamID;

			DataSet ds=DbHelper.Query(strSql.ToString(),parameters);
			// Returns null when no team has this TeamID.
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
		public PatrolCS.Model.patrolteam DataRowToModel(DataRow row)
		{
			PatrolCS.Model.patrolteam model=new PatrolCS.Model.patrolteam();
			// A NULL column reads back as an empty string, so the numeric fields keep the model's
			// defaults; a null row yields an empty model.
			if (row != null)
			{
				if(row["TeamID"]!=null && row["TeamID"].ToString()!="")
				{
					model.TeamID=int.Parse(row["TeamID"].ToString());
				}
				if(row["TeamName"]!=null)
				{
					model.TeamName=row["TeamName"].ToString();
				}
				if(row["ParentID"]!=null && row["ParentID"].ToString()!="")
				{
					model.ParentID=int.Parse(row["ParentID"].ToString());
				}
				if(row["Orders"]!=null && row["Orders"].ToString()!="")
				{
					model.Orders=int.Parse(row["Orders"].ToString());
				}
				if(row["Remark"]!=null)
				{
					model.Remark=row["Remark"].ToString();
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
			strSql.Append("select TeamID,TeamName,ParentID,Orders,Remark ");
			strSql.Append(" FROM patrolteam ");
			// A blank strWhere returns all teams; a null one makes Trim throw.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelper.Query(strSql.ToString());
		}
        /// <summary>
        /// 返回部门记录数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>部门记录数</returns>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) AS TeamCount FROM patrolteam ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // COUNT always returns one row, so the parse sees a number.
            return int.Parse(DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["TeamCount"].ToString());
        }

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			// Rows are numbered in the given order, which defaults to TeamID descending, and kept
			// inclusively from startIndex to endIndex; orderby must start with a patrolteam column
			// name because it is prefixed with "T.".
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.TeamID desc");
			}
			strSql.Append(")AS Row, T.*  from patrolteam T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取当前操作人员有权限操作的部门信息
        /// </summary>
        /// <param name="OperaterID">当前操作人员编号</param>
        /// <param name="sqlWhere">条件</param>
        /// <returns></returns>
        public DataSet GetTeamInfo(int OperaterID, string sqlWhere = "")
        {
            try
            {
                // If no operator has this ID, Rows[0] throws and the catch turns that into null.
                operators bll = new operators();
                DataSet ds = bll.GetList(string.Format(" OperatorID = {0}", OperaterID));
                int OperatorCate = int.Parse(ds.Tables[0].Rows[0]["OperatorCate"].ToString());
                StringBuilder strSql = new StringBuilder();
                // Category 0 lists every team. Because sqlWhere follows "WHERE 1=1 ", it must
                // start with a connective such as "AND".
                if (OperatorCate == 0)
                {
                    strSql.Append("SELECT TeamID, TeamName, ParentID, Orders FROM patrolteam WHERE 1=1 ");
                    strSql.Append(sqlWhere);
                }
                else
                {
                    strSql.Append("SELECT T.TeamID, T.TeamName, T.ParentID, T.Orders FROM userpatrolteamauthority AS UT ");
                    strSql.Append("INNER JOIN patrolteam AS T ON UT.PatrolTeamID = T.TeamID ");
                    // Here sqlWhere follows the ID digits directly, so it must begin with a space
                    // and a connective, for example " AND T.ParentID = 2", and it may use the T
                    // alias.
                    strSql.Append("WHERE UT.UserID = " + OperaterID);
                    strSql.Append(sqlWhere);
                }
                return DbHelper.Query(strSql.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 获取当前操作人员有权限操作的部门信息
        /// </summary>
        /// <param name="LoginUserID">当前登录操作人员编号</param>
        /// <param name="OpeUserID">要操作的操作人员编号</param>
        /// <returns></returns>
        public DataSet GetTeamPermission(int LoginUserID, int OpeUserID)
        {
            try
            {
                operators bll = new operators();
               string loginUserCate= bll.GetList(string.Format(" OperatorID = {0} ", LoginUserID)).Tables[0].Rows[0]["OperatorCate"].ToString();
               string opeUserCate = "";
               // A value of -1 skips the second lookup; since "-1" is not "0", table B is then
               // built from grants stored under UserID -1.
               if (OpeUserID == -1) opeUserCate = "-1";
               else opeUserCate = bll.GetList(string.Format(" OperatorID = {0} ", OpeUserID)).Tables[0].Rows[0]["OperatorCate"].ToString();

               

                // A holds the teams the logged-in operator may manage, and B holds the teams the
                // target operator has. The LEFT JOIN keeps every A row and leaves OpeID and
                // OpeName null where the target lacks that team. For example, if the login
                // operator sees teams 1, 2 and 3 and the target holds team 2, only row 2 carries
                // OpeID 2.
                string sqlstr = "SELECT * FROM (";
                if (loginUserCate == "0")
                    sqlstr += "SELECT TeamID, TeamName, ParentID, Orders FROM patrolteam ";
                else
                {
                    sqlstr += "SELECT T.TeamID, T.TeamName, T.ParentID, T.Orders FROM userpatrolteamauthority AS UT INNER JOIN patrolteam AS T ON UT.PatrolTeamID = T.TeamID WHERE UT.UserID = "+LoginUserID;
                }
                sqlstr += ") AS A ";
                if (opeUserCate == "0")
                    sqlstr += "LEFT JOIN (SELECT TeamID AS OpeID, TeamName AS OpeName FROM patrolteam) AS B ON A.TeamID = B.OpeID ";
                else
                {
                    sqlstr += "LEFT JOIN (SELECT patrolteam.TeamID AS OpeID, patrolteam.TeamName AS OpeName FROM userpatrolteamauthority INNER JOIN patrolteam ON userpatrolteamauthority.PatrolTeamID = patrolteam.TeamID WHERE userpatrolteamauthority.UserID = " + OpeUserID + ") AS B ON A.TeamID = B.OpeID ";
                }
                
                return DbHelper.Query(sqlstr);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取某个计划涉及的部门班次信息
        /// </summary>
        /// <param name="PlanID">计划编号</param>
        /// <returns></returns>
        public DataSet GetPlanTeamInfo(int PlanID)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Returns one row per day, time section and assigned team of the plan, ordered by
                // DayNo; the inner joins drop days without sections and sections without teams.
                // NotOpe is a constant 0, and TimeSecID is the time section's ID.
                strSql.Append("SELECT D.ID, D.DayNo, T.StartTime, T.EndTime, patrolteam.TeamName, 0 AS NotOpe, T.ID AS TimeSecID ");
                strSql.Append("FROM planpatroldaydetail AS D ");
                strSql.Append("INNER JOIN plantimesectioninfo AS T ON D.ID = T.SpecificDayID ");
                strSql.Append("INNER JOIN planpatrolteaminfo AS TM ON TM.TimeSectionID = T.ID ");
                strSql.Append("INNER JOIN patrolteam ON TM.PatrolTeamID = patrolteam.TeamID ");
                strSql.Append("WHERE D.PlanID = " + PlanID.ToString() + " ORDER BY D.DayNo ASC ");
                return DbHelper.Query(strSql.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }
	}
}
