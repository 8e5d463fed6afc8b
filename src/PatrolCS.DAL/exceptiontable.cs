/*
 * Gives access to the exceptiontable table of event names. The constructor makes sure a row with
 * the given name exists, inserting one if needed, so each construction queries the database. Add
 * writes ExceptionID explicitly, which is why the constructor takes the next ID from GetMaxID.
 * Listing comes in three forms: raw WHERE text, ROW_NUMBER paging with raw ordering, and
 * LIMIT/OFFSET paging with a name search and page counts. GetNotInRouteOrCardEvent lists events
 * not yet attached to a route or to one spot on it.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;				//Please add references
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:exceptiontable
	/// </summary>
	public class exceptiontable
	{
        public exceptiontable(string normalname)
        {
            // Single quotes in the name are doubled so the name fits inside the SQL literal. A
            // null name is formatted as empty text, so the lookup matches ExceptionName = '' while
            // any inserted row stores the null name.
            DataTable dt = GetList(string.Format(" ExceptionName = '{0}' ", normalname == null ? null : normalname.Replace("'", "''"))).Tables[0];
            // A row is inserted only when no name matches, so constructing twice with the same
            // name adds one row at most.
            if (dt.Rows.Count == 0)
            {
                PatrolCS.Model.exceptiontable model = new Model.exceptiontable();
                // Takes the highest ExceptionID plus one: a highest of 4 gives 5, and an empty
                // table gives 1.
                model.ExceptionID = GetMaxID();
                model.ExceptionName = normalname;
                Add(model);
            }
        }
		#region  BasicMethod



        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxID()
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT MAX(ExceptionID) AS MaxExceptionID FROM exceptiontable");
            string strID = DbHelper.Query(sbSql.ToString()).Tables[0].Rows[0]["MaxExceptionID"].ToString();
            // MAX over an empty table gives NULL, which renders as empty text, so the first ID is
            // 1.
            if (!string.IsNullOrEmpty(strID)) return int.Parse(strID) + 1; else return 1;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.exceptiontable model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into exceptiontable(");
            strSql.Append("ExceptionID, ExceptionName)");
            strSql.Append(" values (");
            strSql.Append("@ExceptionID, @ExceptionName)");
            // Values are filled by index below, so this array order must match those assignments.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ExceptionID", DbType.Int32,4),
					new SQLiteParameter("@ExceptionName", DbType.String,0)};
            parameters[0].Value = model.ExceptionID;
            parameters[1].Value = model.ExceptionName;

            int rows = DbHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public bool Update(PatrolCS.Model.exceptiontable model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update exceptiontable set ");
            strSql.Append("ExceptionName=@ExceptionName");
            // Only the name changes; ExceptionID is the key and cannot be changed through this
            // method.
            strSql.Append(" where ExceptionID=@ExceptionID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ExceptionName", DbType.String,0),
					new SQLiteParameter("@ExceptionID", DbType.Int32,4)};
            parameters[0].Value = model.ExceptionName;
            parameters[1].Value = model.ExceptionID;

            int rows = DbHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public bool Delete(int exceptionID)
        {            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from exceptiontable ");
            strSql.Append(" where ExceptionID = @ExceptionID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ExceptionID", DbType.Int32,4)			};
            parameters[0].Value = exceptionID;

            // Returns false when no row has that ExceptionID.
            int rows = DbHelper.ExecuteSql(strSql.ToString(), parameters);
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
        /// 按条件删除数据
        /// </summary>
        public bool Delete(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from exceptiontable ");
            // A null or empty sqlWhere adds no WHERE clause and deletes every event.
            if (!string.IsNullOrEmpty(sqlWhere)) strSql.Append(" WHERE " + sqlWhere);
            int rows = DbHelper.ExecuteSql(strSql.ToString());
            if (rows > 0) return true; else return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PatrolCS.Model.exceptiontable GetModel(int ExceptionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ExceptionID,ExceptionName from exceptiontable ");
            strSql.Append(" where ExceptionID = @ExceptionID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ExceptionID", DbType.Int32,4)			};
            parameters[0].Value = ExceptionID;

            DataSet ds = DbHelper.Query(strSql.ToString(), parameters);
            // Returns null when no row has that ExceptionID.
            if (ds.Tables[0].Rows.Count > 0)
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
        public PatrolCS.Model.exceptiontable DataRowToModel(DataRow row)
        {
            // Never returns null; a null row gives a model with default values.
            PatrolCS.Model.exceptiontable model = new PatrolCS.Model.exceptiontable();
            if (row != null)
            {
                // A NULL ExceptionID renders as empty text through DBNull, and the empty check
                // keeps int.Parse from throwing on it.
                if (row["ExceptionID"] != null && row["ExceptionID"].ToString() != "")
                {
                    model.ExceptionID = int.Parse(row["ExceptionID"].ToString());
                }
                if (row["ExceptionName"] != null)
                {
                    model.ExceptionName = row["ExceptionName"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ExceptionID,ExceptionName ");
            strSql.Append(" FROM exceptiontable ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.Query(strSql.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) AS Num FROM exceptiontable ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The count arrives as text, and empty text falls back to 0 before parsing.
            string strNum = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["Num"].ToString();
            if (!string.IsNullOrEmpty(strNum)) return int.Parse(strNum); else return 0;
        }
        /// <summary>
        /// Numbers the rows with ROW_NUMBER, starting at 1, over the given ordering or ExceptionID
        /// descending, and keeps the inclusive startIndex to endIndex range. For example, 1 to 10
        /// gives the first page. The orderby text follows "T.", so it must start with a column
        /// name. A null orderby or strWhere throws on Trim.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ExceptionID desc");
            }
            strSql.Append(")AS Row, T.*  from exceptiontable T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取巡检事件列表
        /// </summary>
        public DataSet GetListByPage(string EventName, int PageIndex, int PageSize, out int PageNum, out int TotalNum)
        {
            // Any exception is caught and turned into a null result with both counts set to 0, so
            // a null return means the queries failed.
            try
            {
                string strWhere = "";
                // A null EventName passes this test and becomes empty text below. The filter is
                // then LIKE '%%', which matches every non-null name.
                if(EventName != "")
                {
                    strWhere =" AND ExceptionName LIKE '%"+ (EventName ?? "").Replace("'", "''") +"%' ";
                 }
                StringBuilder sbsql = new StringBuilder();
                // The {0} slot receives the name filter through string.Format; only the page size
                // and offset are bound as parameters.
                sbsql.Append("SELECT 0 AS IsChecked, exceptiontable.* FROM exceptiontable WHERE 1=1 {0} ORDER BY ExceptionID ASC LIMIT @PageSize OFFSET @Offset");
                // The total uses the same filter as the page query, so the page count agrees with
                // the rows being paged.
                TotalNum = Convert.ToInt32(DbHelper.GetSingle("SELECT COUNT(1) FROM exceptiontable WHERE 1=1 " + strWhere));
                // Uses ceiling division: 23 matches with PageSize 10 gives (23+9)/10 = 3 pages. A
                // PageSize of 0 or less gives 0 pages.
                PageNum = PageSize > 0 ? (TotalNum + PageSize - 1) / PageSize : 0;
                // PageIndex starts at 1, so page 3 of size 10 skips the first 20 rows.
                SQLiteParameter[] parameters = { new SQLiteParameter("@PageSize", PageSize), new SQLiteParameter("@Offset", (PageIndex - 1) * PageSize) };
                return DbHelper.Query(string.Format(sbsql.ToString(), strWhere), parameters);
            }
            catch (Exception)
            {
                PageNum = 0;
                TotalNum = 0;
                return null;
            }
        }
        /// <summary>
        /// 获得所有没加入本路线的事件
        /// </summary>
        /// <param name="ExceptionName">事件名称</param>
        /// <param name="RouteID">路线ID</param>
        /// <returns>符合条件的事件列表</returns>
        public DataSet GetNotInRouteOrCardEvent(string ExceptionName, int RouteID, int ArsCardID=0)
        {
            
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(@"SELECT 0 AS IsCheck, ExceptionID, ExceptionName FROM exceptiontable ");
            sbSql.Append("WHERE 1=1 ");
            // With RouteID 0, ArsCardID 0 and no name, no condition is added and every event is
            // returned. If only a name is given, the route exclusion below still runs with RouteID
            // 0.
            if (RouteID != 0 || ArsCardID != 0 || !string.IsNullOrEmpty(ExceptionName))
            {
                if (!string.IsNullOrEmpty(ExceptionName)) {
                    sbSql.Append(string.Format(@" AND ExceptionName LIKE '%{0}%' ", ExceptionName.Replace("'", "''")));
                }

                // Exactly one exclusion applies. Without a spot, the list drops events already
                // linked to the route in routeexceptions.
                if (ArsCardID == 0)
                {
                    sbSql.Append(string.Format(@" AND ExceptionID NOT IN (SELECT ExceptionID FROM routeexceptions WHERE RouteID = {0}) ", RouteID.ToString()));
                }

                // With a spot, the list drops only the events already attached to that spot on
                // this route. A spot's event is found through spotexceptions joined to
                // routeexceptions on RouteExceptionID and RouteID, so events on the route but not
                // on the spot stay listed.
                if (ArsCardID != 0) {
                    sbSql.Append(string.Format(@" AND ExceptionID NOT IN (SELECT RE.ExceptionID FROM spotexceptions AS CE " +
                                           "INNER JOIN routeexceptions AS RE ON RE.RouteExceptionID = CE.RouteExceptionID " +
                                           "AND RE.RouteID = CE.RouteID WHERE CE.RouteID = {0} AND CE.SpotID = {1}) ", RouteID, ArsCardID));
                }
            }
            
            return DbHelper.Query(sbSql.ToString());
        }

		#endregion  BasicMethod
	}
}
