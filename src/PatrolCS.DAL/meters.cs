/*
 * Reads and writes patrol device records in the meters table through DBUtility.DbHelper and maps
 * rows to PatrolCS.Model.meters. Add inserts the ID exactly as it is set on the model, and
 * GetMaxID supplies the next free value for it. GetModel loads a single row through
 * DataRowToModel. Several list, count and delete methods append WHERE or ORDER BY text written by
 * the caller, verbatim. GetMetersData builds a filtered, paged list joined to route with bound
 * parameters and returns the row and page counts through out values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace PatrolCS.DAL
{
    public class meters
    {
        public meters()
        { }
        public int GetMaxID()
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT MAX(ID) AS MaxID FROM meters");
            // MAX over an empty table is NULL, which reads back as an empty string, so the first
            // ID is 1; if the largest ID is 7, the result is 8.
            string MaxID = DBUtility.DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MaxID"].ToString();
            if (!string.IsNullOrEmpty(MaxID))
                return int.Parse(MaxID) + 1;
            else
                return 1;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(PatrolCS.Model.meters model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into meters(");
            strSql.Append("ID,DeviceRealID,MeterID,RouteID,SN,MeterType,Comments,TimeZone,CompanyName,ShortName,MeterImg,UserCardID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@DeviceRealID,@MeterID,@RouteID,@SN,@MeterType,@Comments,@TimeZone,@CompanyName,@ShortName,@MeterImg,@UserCardID)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4),
					new SQLiteParameter("@DeviceRealID", DbType.String,150),
					new SQLiteParameter("@MeterID", DbType.String,150),
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@SN", DbType.String),
					new SQLiteParameter("@MeterType", DbType.String,20),
					new SQLiteParameter("@Comments", DbType.String,50),
					new SQLiteParameter("@TimeZone", DbType.Int32,4),
					new SQLiteParameter("@CompanyName", DbType.String),
					new SQLiteParameter("@ShortName", DbType.String),
					new SQLiteParameter("@MeterImg", DbType.String),
					new SQLiteParameter("@UserCardID", DbType.Int32,4)};
            // The ID is inserted as given; nothing in this method generates it.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.DeviceRealID;
            parameters[2].Value = model.MeterID;
            parameters[3].Value = model.RouteID;
            parameters[4].Value = model.SN;
            parameters[5].Value = model.MeterType;
            parameters[6].Value = model.Comments;
            // The parameter is bound to null instead of the value only when model.TimeZone renders
            // as an empty string.
            if (!string.IsNullOrEmpty(model.TimeZone.ToString()))
                parameters[7].Value = model.TimeZone;
            else
                parameters[7].Value = null;
            parameters[8].Value = model.CompanyName;
            parameters[9].Value = model.ShortName;
            parameters[10].Value = model.MeterImg;
            parameters[11].Value = model.UserCardID;

            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Update(PatrolCS.Model.meters model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update meters set ");
            strSql.Append("DeviceRealID=@DeviceRealID,");
            strSql.Append("MeterID=@MeterID,");
            strSql.Append("RouteID=@RouteID,");
            strSql.Append("SN=@SN,");
            strSql.Append("MeterType=@MeterType,");
            strSql.Append("Comments=@Comments,");
            strSql.Append("TimeZone=@TimeZone,");
            strSql.Append("CompanyName=@CompanyName,");
            strSql.Append("ShortName=@ShortName,");
            strSql.Append("MeterImg=@MeterImg,");
            strSql.Append("UserCardID=@UserCardID");
            // Every column except ID is written from the model, and the row is chosen by ID, so
            // false means no row has that ID.
            strSql.Append(" where ID=@ID");
            // The order of this array must match the index assignments below, with @ID last for
            // the where clause.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@DeviceRealID", DbType.String,150),
					new SQLiteParameter("@MeterID", DbType.String,150),
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@SN", DbType.String),
					new SQLiteParameter("@MeterType", DbType.String),
					new SQLiteParameter("@Comments", DbType.String),
					new SQLiteParameter("@TimeZone", DbType.Int32,4),
					new SQLiteParameter("@CompanyName", DbType.String),
					new SQLiteParameter("@ShortName", DbType.String),
					new SQLiteParameter("@MeterImg", DbType.String),
					new SQLiteParameter("@UserCardID", DbType.Int32,4),
					new SQLiteParameter("@ID", DbType.Int32,4)};
            parameters[0].Value = model.DeviceRealID;
            parameters[1].Value = model.MeterID;
            parameters[2].Value = model.RouteID;
            parameters[3].Value = model.SN;
            parameters[4].Value = model.MeterType;
            parameters[5].Value = model.Comments;
            parameters[6].Value = model.TimeZone;
            parameters[7].Value = model.CompanyName;
            parameters[8].Value = model.ShortName;
            parameters[9].Value = model.MeterImg;
            parameters[10].Value = model.UserCardID;
            parameters[11].Value = model.ID;

            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Delete(int MeterID)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from meters ");
            // The parameter is compared with the numeric ID key; the text MeterID column plays no
            // part here.
            strSql.Append(" where ID = @ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = MeterID;

            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString(), parameters);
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
        /// 批量删除数据
        /// </summary>
        public bool Delete(string sqlWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from meters ");
            // A null or empty sqlWhere leaves no where clause, so every row of meters is deleted.
            if(!string.IsNullOrEmpty(sqlWhere))
                strSql.Append(" where " + sqlWhere);
            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PatrolCS.Model.meters GetModel(int MeterID)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select ID,DeviceRealID,MeterID,RouteID,SN,MeterType,Comments,TimeZone,CompanyName,ShortName,MeterImg,UserCardID from meters ");
            strSql.Append(" where ID = @ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = MeterID;

            DataSet ds = DBUtility.DbHelper.Query(strSql.ToString(), parameters);
            // Returns null when no row has this ID.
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
        public PatrolCS.Model.meters DataRowToModel(DataRow row)
        {
            PatrolCS.Model.meters model = new PatrolCS.Model.meters();
            // A database NULL comes back as DBNull, whose text is empty. Numeric fields are
            // therefore parsed only when their text is non-empty and otherwise keep the model's
            // default, while string fields receive an empty string. A null row yields an empty
            // model rather than null.
            if (row != null)
            {
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["DeviceRealID"] != null)
                {
                    model.DeviceRealID = row["DeviceRealID"].ToString();
                }
                if (row["MeterID"] != null)
                {
                    model.MeterID = row["MeterID"].ToString();
                }
                if (row["RouteID"] != null && row["RouteID"].ToString() != "")
                {
                    model.RouteID = int.Parse(row["RouteID"].ToString());
                }
                if (row["SN"] != null)
                {
                    model.SN = row["SN"].ToString();
                }
                if (row["MeterType"] != null)
                {
                    model.MeterType = row["MeterType"].ToString();
                }
                if (row["Comments"] != null)
                {
                    model.Comments = row["Comments"].ToString();
                }
                if (row["TimeZone"] != null && row["TimeZone"].ToString() != "")
                {
                    model.TimeZone = int.Parse(row["TimeZone"].ToString());
                }
                if (row["CompanyName"] != null)
                {
                    model.CompanyName = row["CompanyName"].ToString();
                }
                if (row["ShortName"] != null)
                {
                    model.ShortName = row["ShortName"].ToString();
                }
                if (row["MeterImg"] != null)
                {
                    model.MeterImg = row["MeterImg"].ToString();
                }
                if (row["UserCardID"] != null && row["UserCardID"].ToString() != "")
                {
                    model.UserCardID = int.Parse(row["UserCardID"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select ID,DeviceRealID,MeterID,RouteID,SN,MeterType,Comments,TimeZone,CompanyName,ShortName,MeterImg,UserCardID ");
            strSql.Append(" FROM meters ");
            // A blank strWhere returns all meters; a null one makes Trim throw.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DBUtility.DbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) AS MCount FROM meters ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // COUNT always returns exactly one row, so Rows[0] is always present.
            return Convert.ToInt32(DBUtility.DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["MCount"].ToString());
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            // Rows of the filtered set are numbered from 1 in the given order, which defaults to
            // ID descending, and the BETWEEN keeps the numbers inclusively; 11 and 20 give the
            // second page of ten. Because orderby is prefixed with "T.", it must start with a
            // meters column name.
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from meters T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DBUtility.DbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 更新设备线路名称
        /// </summary>
        public bool UpdateDeviceRoute(PatrolCS.Model.meters model, int newRouteId)
        {
            // Only model.ID is read from the model; both values are integers written into the
            // text.
            string strSql = string.Format("update meters set RouteID={0} where ID={1}",
                newRouteId,
                model.ID);

            int rows = DBUtility.DbHelper.ExecuteSql(strSql);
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
         /// Returns one page of meters joined to their route, filtered by substring matches on
         /// device number, route name and meter type, and reports TotalCount and PageCount; any
         /// exception yields null with both counts set to zero.
         /// </summary>
         public DataSet GetMetersData(string DeviceNo, string RouteName, string MeterType, int CurrentPage, int PageSize, out int PageCount, out int TotalCount,int LanguageType)
        {
            try
            {
                #region "验证参数"
                string whereDevice = "";
                string whereRoute = "";
                string whereMeterType = "";
                // The filter parameters are shared by the count query, the main query and the skip
                // subquery, all of which repeat the same filter text.
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();

                if (!string.IsNullOrEmpty(DeviceNo))
                {
                    // Each filter is a LIKE with % on both sides, so "12" matches any DeviceRealID
                    // that contains 12.
                    whereDevice = " AND M.DeviceRealID LIKE @DeviceNo ";
                    parameters.Add(new SQLiteParameter("@DeviceNo", "%" + DeviceNo + "%"));
                }
                if (!string.IsNullOrEmpty(RouteName))
                {
                    whereRoute = " AND R.RouteName LIKE @RouteName ";
                    parameters.Add(new SQLiteParameter("@RouteName", "%" + RouteName + "%"));
                }
                if (!string.IsNullOrEmpty(MeterType))
                {
                    whereMeterType = " AND M.MeterType LIKE @MeterType ";
                    parameters.Add(new SQLiteParameter("@MeterType", "%" + MeterType + "%"));
                }
                #endregion

                // Because of the inner join, a meter whose RouteID has no route row is neither
                // counted nor listed.
                TotalCount = Convert.ToInt32(DBUtility.DbHelper.Query("SELECT COUNT(1) FROM meters AS M INNER JOIN route AS R ON M.RouteID = R.RouteID WHERE 1=1 " + whereDevice + whereRoute + whereMeterType, parameters.ToArray()).Tables[0].Rows[0][0]);
                // This is ceiling division: 25 rows with a PageSize of 10 give (25 + 9) / 10 = 3
                // pages, and a PageSize of 0 or less gives 0 pages.
                PageCount = PageSize > 0 ? (TotalCount + PageSize - 1) / PageSize : 0;
                // These are added only after the count query has run, so that query receives just
                // the filter parameters. For page 3 with a size of 10, @Skip is 20.
                parameters.Add(new SQLiteParameter("@PageSize", PageSize));
                parameters.Add(new SQLiteParameter("@Skip", (CurrentPage - 1) * PageSize));



                StringBuilder sbSQL = new StringBuilder();

                sbSQL.Append("SELECT  0 AS IsChecked, M.ID, M.DeviceRealID, M.MeterType, R.RouteID, ");
                // A LanguageType of 1 selects the Chinese label for route 1, and any other value
                // selects the English one; every other route keeps its stored name.
                if (LanguageType == 1)
                    sbSQL.Append("(CASE WHEN R.RouteID = 1 THEN '巡检线路' ELSE R.RouteName END) AS RouteName ");
                else
                    sbSQL.Append("(CASE WHEN R.RouteID = 1 THEN 'All Lines' ELSE R.RouteName END) AS RouteName ");
                sbSQL.Append("FROM meters AS M INNER JOIN route AS R ON M.RouteID = R.RouteID ");
                sbSQL.Append("WHERE 1=1 " + whereDevice + whereRoute + whereMeterType);

                // Pages after the first exclude the first @Skip IDs of the same filtered set in
                // ascending order and then take @PageSize of what remains. Page 3 with a size of
                // 10 drops the first 20 IDs and returns those ranked 21 to 30, while page 1 needs
                // no subquery.
                if (CurrentPage > 1)
                {
                    sbSQL.Append(" AND M.ID NOT IN (SELECT M.ID ");
                    sbSQL.Append("FROM meters AS M INNER JOIN route AS R ON M.RouteID = R.RouteID ");
                    sbSQL.Append("WHERE 1=1 " + whereDevice + whereRoute + whereMeterType);
                    sbSQL.Append(" ORDER BY M.ID ASC LIMIT @Skip) ");
                }

                sbSQL.Append(" ORDER BY M.ID ASC LIMIT @PageSize ");


                return DBUtility.DbHelper.Query(sbSQL.ToString(), parameters.ToArray());
            }
            catch (Exception)
            {
                PageCount = 0;
                TotalCount = 0;
                return null;
            }


        }

         /// <summary>
         /// 获得设备 线路信息
         /// </summary>
         public DataSet GetMeterRouteInfo(string sqlWhere)
         {
             System.Text.StringBuilder strSql = new System.Text.StringBuilder();

             // M.ID is aliased as MeterTableID to keep it apart from the MeterID column. The
             // sqlWhere text is appended verbatim and may use the M and R aliases.
             strSql.Append("SELECT M.ID AS MeterTableID, M.DeviceRealID, R.RouteName, R.RouteID, M.MeterID FROM meters AS M ");
             strSql.Append("INNER JOIN route AS R ON M.RouteID = R.RouteID ");

             if (!string.IsNullOrEmpty(sqlWhere))
                 strSql.Append(" WHERE " + sqlWhere);

             return DBUtility.DbHelper.Query(strSql.ToString());

         }
         

      


         /// <summary>
         /// 获得某设备的线路信息（设备编号 = 机型编号 + 设备号）
         /// </summary>
         public DataSet GetMeterRouteInfoByMeterID(string MeterID)
         {
             // The lookup is on the MeterID column, not the ID key, and the value is bound as a
             // parameter; the inner join returns nothing when the route row is missing.
             string strSql = "SELECT M.ID AS MeterTableID, M.DeviceRealID, R.RouteName, R.RouteID, M.MeterID FROM meters AS M INNER JOIN route AS R ON M.RouteID = R.RouteID WHERE M.MeterID = @MeterID";
             return DBUtility.DbHelper.Query(strSql, new SQLiteParameter("@MeterID", MeterID));
         }

        /// <returns>
        /// 根据线路获得设备列表
        /// </returns>
        public DataTable GetMeterInfoByRoute(string sqlWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Only meter columns are selected, but sqlWhere may filter on route columns through
            // the R alias.
            strSql.Append("SELECT M.ID, M.DeviceRealID, M.MeterID, M.RouteID, M.SN, M.MeterType, M.Comments, M.TimeZone, M.CompanyName,");
            strSql.Append("M.ShortName, M.MeterImg, M.UserCardID FROM meters AS M ");
            strSql.Append("INNER JOIN route AS R ON M.RouteID = R.RouteID ");

            if (!string.IsNullOrEmpty(sqlWhere))
                strSql.Append(" WHERE " + sqlWhere);

            // Only the first table of the result is returned.
            return DBUtility.DbHelper.Query(strSql.ToString()).Tables[0];
        }
    }
}
