/*
 * Reads and writes the DeviceRouteVersion table, whose rows hold a RouteID, a MeterID and old and
 * new version numbers. Constructing an instance first makes sure the table exists, creating it in
 * MySQL or SQLite syntax according to DbHelper.SqlType. Add, Update, DeleteByMeterID and
 * Delete(int) bind their values as parameters, while GetList, GetModel, GetRecordCount,
 * Delete(string) and Update(string) append the caller's text to the SQL as is. Writes report
 * success when at least one row was affected, and GetModel maps the first result row through
 * DataRowToModel.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;//Please add references
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:DeviceRouteVersion
	/// </summary>
	public class DeviceRouteVersion
	{
        /// <summary>
        /// Any exception from the probe, not only a missing table, leads to a CREATE TABLE attempt.
        /// </summary>
        public DeviceRouteVersion()
        {
            string sqlstr = "";
            try
            {
                // LIMIT 0, 1 means offset 0 and count 1, so the probe reads at most one row.
                sqlstr = "SELECT * FROM DeviceRouteVersion LIMIT 0, 1";
                DbHelper.Query(sqlstr);
            }
            catch (Exception)
            {
                StringBuilder strSql = new StringBuilder();
                // Any SqlType other than "mysql", including the default "sqlite", takes the SQLite
                // form below.
                if (DbHelper.SqlType == "mysql")
                {
                    strSql.Append("CREATE TABLE `DeviceRouteVersion` (");
                    strSql.Append("`ID`  INT(11) NOT NULL AUTO_INCREMENT ,");
                    strSql.Append("`RouteID`  INT(11) NOT NULL ,");
                    strSql.Append("`MeterID`  VARCHAR(50) NOT NULL ,");
                    strSql.Append("`OldVersion`  INT(11) NOT NULL ,");
                    strSql.Append("`NewVersion`  INT(11) NOT NULL ,");
                    strSql.Append("PRIMARY KEY (`ID`));");
                }
                else
                {
                    strSql.Append("CREATE TABLE DeviceRouteVersion (");
                    // ID autoincrements, which is why Add never supplies it.
                    strSql.Append("ID  INTEGER PRIMARY KEY ASC AUTOINCREMENT,");
                    strSql.Append("RouteID  INTEGER NOT NULL ,");
                    strSql.Append("MeterID  VARCHAR(50) NOT NULL ,");
                    strSql.Append("OldVersion  INTEGER NOT NULL ,");
                    strSql.Append("NewVersion  INTEGER NOT NULL);");
                }

                // If this statement throws, the exception leaves the constructor and no object is
                // created.
                DbHelper.ExecuteSql(strSql.ToString());
            }
        }
		#region  BasicMethod
		/// <summary>
		/// 删除某设备的线路版本记录
		/// </summary>
		public bool DeleteByMeterID(string MeterID)
		{
			// Deleting a meter that has no rows returns false rather than raising an error.
			return DbHelper.ExecuteSql("DELETE FROM DeviceRouteVersion WHERE MeterID = @MeterID", new SQLiteParameter("@MeterID", MeterID)) > 0;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.DeviceRouteVersion model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into DeviceRouteVersion(");
            strSql.Append("RouteID,MeterID,OldVersion,NewVersion)");
            strSql.Append(" values (");
            strSql.Append("@RouteID, @MeterID, @OldVersion, @NewVersion)");
            // Values are assigned by array index below, so this order must match those
            // assignments.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@MeterID", DbType.String,50),
					new SQLiteParameter("@OldVersion", DbType.Int32,4),
					new SQLiteParameter("@NewVersion", DbType.Int32,4)};
            parameters[0].Value = model.RouteID;
            parameters[1].Value = model.MeterID;
            parameters[2].Value = model.OldVersion;
            parameters[3].Value = model.NewVersion;

            // Returns true only when the insert reports at least one affected row.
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
		public bool Update(PatrolCS.Model.DeviceRouteVersion model)
        {
            // Rows are matched by MeterID, not ID, so every row of that meter receives the new
            // RouteID and versions. When no row matches, the method returns false and inserts
            // nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update DeviceRouteVersion set ");
            strSql.Append("RouteID = @RouteID, ");
            strSql.Append("OldVersion = @OldVersion, ");
            strSql.Append("NewVersion = @NewVersion ");
            strSql.Append(" where ");
            strSql.Append("MeterID = @MeterID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@OldVersion", DbType.Int32,4),
					new SQLiteParameter("@NewVersion", DbType.Int32,4),
					new SQLiteParameter("@MeterID", DbType.String,50)};
            parameters[0].Value = model.RouteID;
            parameters[1].Value = model.OldVersion;
            parameters[2].Value = model.NewVersion;
            parameters[3].Value = model.MeterID;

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
        /// Runs the caller's statement verbatim; null or empty input returns false without touching
        /// the database.
        /// </summary>
        public bool Update(string sqlstr)
        {
            bool blnok = false;
            if (!string.IsNullOrEmpty(sqlstr))
            {
                int rows = DbHelper.ExecuteSql(sqlstr);
                if (rows > 0) blnok = true;
            }
            return blnok;
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
        {
            // Removes a row by its primary key and returns false when no row has that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from DeviceRouteVersion ");
            strSql.Append(" where ID = @ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,11)			};
            parameters[0].Value = ID;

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

        public bool Delete(string sqlWhere)
        {
            string sqlstr = "delete from DeviceRouteVersion ";
            // An empty condition leaves out the WHERE clause, so every row is deleted; the result
            // only says whether any row was removed.
            if (!string.IsNullOrEmpty(sqlWhere)) sqlstr += " where " + sqlWhere;
            int rows = DbHelper.ExecuteSql(sqlstr);
            if (rows > 0) return true; else return false;
        }

        public int GetRecordCount(string sqlWhere)
        {
            string strSql = "SELECT COUNT(1) AS NUM FROM DeviceRouteVersion ";
            if (!string.IsNullOrEmpty(sqlWhere))
            {
                strSql += " WHERE " + sqlWhere;
            }

            // COUNT returns one row even for an empty table, so Rows[0][0] exists; for example, no
            // matches gives 0.
            return int.Parse(DbHelper.Query(strSql).Tables[0].Rows[0][0].ToString());
        }

		public DataSet GetList(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RouteID,MeterID,OldVersion,NewVersion ");
            strSql.Append(" FROM DeviceRouteVersion ");
            // Whitespace-only conditions are ignored here, while GetModel and GetRecordCount skip
            // only null or empty strings.
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
        public PatrolCS.Model.DeviceRouteVersion GetModel(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RouteID,MeterID,OldVersion,NewVersion ");
            strSql.Append(" FROM DeviceRouteVersion ");
            if (!string.IsNullOrEmpty(sqlWhere))
            {
                strSql.Append(" where " + sqlWhere);
            }

            DataSet ds = DbHelper.Query(strSql.ToString());
            // Only the first row is mapped; further matches are ignored, and no match gives null.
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
        public PatrolCS.Model.DeviceRouteVersion DataRowToModel(DataRow row)
        {
            PatrolCS.Model.DeviceRouteVersion model = new PatrolCS.Model.DeviceRouteVersion();
            // A null row yields a model with default values rather than an exception.
            if (row != null)
            {
                // A NULL cell prints as an empty string, so ID and the two version fields keep the
                // model's defaults in that case.
                if (!string.IsNullOrEmpty(row["ID"].ToString()))
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["RouteID"] != null)
                {
                    model.RouteID = int.Parse(row["RouteID"].ToString());
                }
                if (row["MeterID"] != null)
                {
                    // A NULL MeterID becomes an empty string.
                    model.MeterID = row["MeterID"].ToString();
                }
                if (!string.IsNullOrEmpty(row["OldVersion"].ToString()))
                {
                    model.OldVersion = int.Parse(row["OldVersion"].ToString());
                }
                if (!string.IsNullOrEmpty(row["NewVersion"].ToString()))
                {
                    model.NewVersion = int.Parse(row["NewVersion"].ToString());
                }

            }
            return model;
        }
		#endregion  BasicMethod
	}
}
