/*
 * Reads and writes the spotexceptions rows that attach a route's exception entries to a spot. Each
 * row is keyed by RouteID, SpotID and RouteExceptionID, and Orders gives its display order at the
 * spot. GetMaxOrders yields the next Orders value for a route and spot, which a new row passed to
 * Add can use. GetArsCardException joins the rows with routeexceptions and exceptiontable to list
 * a spot's exceptions by name. Deleting by list also removes route exception entries that no other
 * spot of the route still uses, and closes the gap this leaves in RouteExceptionID in both tables.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
using PatrolCS.Model;

namespace PatrolCS.DAL
{
    public class spotexceptions
    {
        #region 构造函数
        public spotexceptions() 
        {
        }
        #endregion

        #region //得到最大排序
        /// <summary>
        /// 得到最大排序
        /// </summary>
        /// <param name="RouteID">趟次ID</param>
        /// <param name="ArsCardID">点位ID</param>
        /// <returns></returns>
        public int GetMaxOrders(int RouteID, int ArsCardID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT MAX(Orders) AS MaxOrders FROM spotexceptions ");
            strSql.Append(string.Format(" WHERE RouteID = {0} AND SpotID = {1} ", RouteID, ArsCardID));
            // MAX over no rows gives one NULL row, and its DBNull value prints as an empty string,
            // so the first row at a spot gets 1. Otherwise the result is one above the highest:
            // Orders 1, 2 and 4 give 5, because gaps are not filled.
            string str = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MaxOrders"].ToString();
            if (!string.IsNullOrEmpty(str))
                return int.Parse(str) + 1;
            return 1;
        }
        #endregion

        #region //增加一条数据
        public bool Add(PatrolCS.Model.spotexceptions model)
        {
            // Inserts one row from all four model fields, storing Orders as given. Returns true
            // only when the helper reports at least one affected row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into spotexceptions(");
            strSql.Append("RouteID,SpotID,RouteExceptionID,Orders)");
            strSql.Append(" values (");
            strSql.Append("@RouteID,@SpotID,@RouteExceptionID,@Orders)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@SpotID", DbType.Int32,4),
					new SQLiteParameter("@RouteExceptionID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4)};
            parameters[0].Value = model.RouteID;
            parameters[1].Value = model.SpotID;
            parameters[2].Value = model.RouteExceptionID;
            parameters[3].Value = model.Orders;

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
        #endregion

        #region //修改一条数据
        public bool Update(PatrolCS.Model.spotexceptions model)
        {
            // Only Orders is changed. RouteID, SpotID and RouteExceptionID together pick the row,
            // so a model whose key matches no row yields false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update spotexceptions set ");
            strSql.Append("Orders = @Orders");
            strSql.Append(" where RouteID = @RouteID AND SpotID = @SpotID AND RouteExceptionID = @RouteExceptionID ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@SpotID", DbType.Int32,4),
					new SQLiteParameter("@RouteExceptionID", DbType.Int32,4)};
            parameters[0].Value = model.Orders;
            parameters[1].Value = model.RouteID;
            parameters[2].Value = model.SpotID;
            parameters[3].Value = model.RouteExceptionID;

            int rows = DbHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region //删除一条数据(根据条件)
        public bool Delete(string SqlWhere)
        {
            // SqlWhere is pasted in after WHERE as raw SQL. When it is null or empty, the WHERE is
            // left out and every row of the table is deleted. Returns false when nothing was
            // removed.
            string sql = "DELETE FROM spotexceptions ";
            if (!string.IsNullOrEmpty(SqlWhere))
                sql += "WHERE " + SqlWhere;
            int rows = DbHelper.ExecuteSql(sql);
            if (rows > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region //删除
        public bool Delete(string ListRouteExceptionID, int RouteID, int ArsCardID)
        {
            // Ids are sorted ascending by integer value, and the renumbering below depends on this
            // order. Entries that do not parse sort as 0 and are skipped in the loop. A null list
            // throws at Split.
            string[] arrException = ListRouteExceptionID.Split(',').OrderBy(x => { int id; int.TryParse(x, out id); return id; }).ToArray();

            string strSql = "DELETE FROM spotexceptions WHERE RouteID = {0} AND SpotID = {1} AND RouteExceptionID = {2} ";
            string deleteSql = "";

            // Renumbering statements are collected separately so that they run only after every
            // delete in deleteSql has run.
            string renumberSql = "";
            // Counts the route exception entries already scheduled for removal. Each renumber
            // statement runs after the earlier ones have shifted IDs down, so it uses exceptionID
            // minus this count.
            int deletedCount = 0;

            // Stays 1 unless the delete batch reports no affected rows.
            int result = 1;

            for (int i = 0; i < arrException.Length; i++)
            {
                int exceptionID;
                if (!int.TryParse(arrException[i], out exceptionID))
                    continue;
                deleteSql += string.Format(strSql, RouteID, ArsCardID, exceptionID) + "; ";
                // Counts rows at other spots of the same route that still use this exception
                // entry. The deletes are only batched at this point, so the table is read as it
                // was on entry. That is why this spot is excluded with SpotID <>.
                int count = GetRecordCount(string.Format(" RouteID = {0} AND SpotID <> {1} AND RouteExceptionID = {2} ", RouteID, ArsCardID, exceptionID));
                if (count == 0)
                {
                    deleteSql += string.Format("DELETE FROM routeexceptions WHERE RouteExceptionID = {0} AND RouteID = {1}; ", exceptionID, RouteID);
                    // Example with entries 3 and 5 both unused elsewhere: the first pass lowers
                    // IDs above 3 (4 becomes 3, 6 becomes 5). The second lowers IDs above 5 - 1 =
                    // 4 (the former 6 becomes 4), leaving 1, 2, 3, 4. Both tables shift across all
                    // spots of the route so their joins still match.
                    renumberSql += string.Format("UPDATE routeexceptions SET RouteExceptionID = RouteExceptionID - 1 WHERE RouteID = {0} AND RouteExceptionID > {1}; ", RouteID, exceptionID - deletedCount);
                    renumberSql += string.Format("UPDATE spotexceptions SET RouteExceptionID = RouteExceptionID - 1 WHERE RouteID = {0} AND RouteExceptionID > {1}; ", RouteID, exceptionID - deletedCount);
                    deletedCount++;
                }
            }

            // An empty or wholly unparseable list leaves deleteSql empty, so nothing runs and the
            // method returns true.
            if (result == 1 && deleteSql != "")
            {
                int rows = DbHelper.ExecuteSql(deleteSql);
                if (rows > 0)
                    result = 1;
                else
                    result = -1;
            }

            // Renumbering runs only after the deletes reported affected rows, and its own row
            // count is not checked.
            if (result == 1 && !string.IsNullOrEmpty(renumberSql))
            {
                DbHelper.ExecuteSql(renumberSql);
            }

            if (result == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region //得到一个对象实体
        public PatrolCS.Model.spotexceptions GetModel(int RouteID, int SpotID, int RouteExceptionID)
        {
            // Looks up one row by its full three-part key and returns null when it is absent.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select RouteID,SpotID,RouteExceptionID,Orders from spotexceptions ");
            strSql.Append(" where RouteID = @RouteID AND SpotID = @SpotID AND RouteExceptionID = @RouteExceptionID ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@SpotID", DbType.Int32,4),
					new SQLiteParameter("@RouteExceptionID", DbType.Int32,4)};
            parameters[0].Value = RouteID;
            parameters[1].Value = SpotID;
            parameters[2].Value = RouteExceptionID;
            DataSet ds = DbHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        public PatrolCS.Model.spotexceptions DataRowToModel(DataRow row)
        {
            // A null row, or a column holding DBNull or empty text, leaves that field at its
            // default. int.Parse throws on non-numeric text.
            PatrolCS.Model.spotexceptions model = new PatrolCS.Model.spotexceptions();
            if (row != null)
            {
                if (row["RouteID"] != null && row["RouteID"].ToString() != "")
                {
                    model.RouteID = int.Parse(row["RouteID"].ToString());
                }
                if (row["SpotID"] != null && row["SpotID"].ToString() != "")
                {
                    model.SpotID = int.Parse(row["SpotID"].ToString());
                }
                if (row["RouteExceptionID"] != null && row["RouteExceptionID"].ToString() != "")
                {
                    model.RouteExceptionID = int.Parse(row["RouteExceptionID"].ToString());
                }
                if (row["Orders"] != null && row["Orders"].ToString() != "")
                {
                    model.Orders = int.Parse(row["Orders"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            // strWhere is appended raw after WHERE. A blank condition returns all rows; a null one
            // throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select RouteID,SpotID,RouteExceptionID,Orders ");
            strSql.Append(" FROM spotexceptions ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据条件判断数据库中是否存在记录
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) AS NUM FROM spotexceptions ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) returns one row even when nothing matches, and that row holds 0.
            string str = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["NUM"].ToString();
            if (string.IsNullOrEmpty(str))
                return 0;
            return int.Parse(str);
        }
        #endregion

        #region //分页获取数据列表
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER in the requested order, or by
            // RouteExceptionID descending when orderby is blank. It keeps the rows whose 1-based
            // number lies between startIndex and endIndex inclusive, so 11 and 20 give the second
            // page of ten. orderby is prefixed with T., so it must start with a column of this
            // table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.RouteExceptionID desc");
            }
            strSql.Append(")AS Row, T.*  from spotexceptions T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelper.Query(strSql.ToString());
        }
        #endregion

        public DataSet GetArsCardException(int RouteID, int ArsCardID)
        {
            StringBuilder strSql = new StringBuilder();
            // IsChecked is a constant 0 column added to every row. The join with routeexceptions
            // also matches RouteID, because RouteExceptionID values are numbered within a route,
            // as the renumbering in Delete shows.
            strSql.Append("SELECT 0 AS IsChecked, E.ExceptionID, E.ExceptionName, CE.RouteExceptionID, CE.SpotID, CE.RouteID, CE.Orders FROM spotexceptions AS CE ");
            strSql.Append("INNER JOIN routeexceptions AS RE ON RE.RouteExceptionID = CE.RouteExceptionID AND RE.RouteID = CE.RouteID ");
            strSql.Append("INNER JOIN exceptiontable AS E ON RE.ExceptionID = E.ExceptionID ");
            strSql.Append(string.Format("WHERE CE.RouteID = {0} AND CE.SpotID = {1}", RouteID, ArsCardID));
            strSql.Append(" ORDER BY CE.Orders ASC ");
            return DbHelper.Query(strSql.ToString());
        }
    }
}
