/*
 * Maps rows of the metersfinger SQLite table, which pairs a MeterID string with a FingerDataID
 * integer under an integer ID, to and from PatrolCS.Model.metersfinger objects. Add, Update and
 * Delete build parameterized statements and return true only when DBUtility.DbHelper.ExecuteSql
 * reports at least one affected row. GetModel fetches one row by ID and converts it with
 * DataRowToModel. GetList, GetRecordCount and GetListByPage append caller-supplied filter and
 * ordering text verbatim into the SQL, so that text must be valid SQL for this table.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace PatrolCS.DAL
{
    public class metersfinger
    {
        public metersfinger()
        { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(PatrolCS.Model.metersfinger model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into metersfinger(");
            strSql.Append("ID,MeterID,FingerDataID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@MeterID,@FingerDataID)");
            // Parameter sizes follow the column types: 4 bytes for the integers and up to 150
            // characters for MeterID.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4),
					new SQLiteParameter("@MeterID", DbType.String,150),
					new SQLiteParameter("@FingerDataID", DbType.Int32,4)};
            // Values are assigned by array position, so the order here must match the parameter
            // array above.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.MeterID;
            parameters[2].Value = model.FingerDataID;

            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString(), parameters);
            // An insert that affects no rows yields false rather than throwing.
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
        public bool Update(PatrolCS.Model.metersfinger model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update metersfinger set ");
            // ID is set to its own value, so the key never changes; changing a row's ID needs a
            // Delete followed by an Add.
            strSql.Append("ID=@ID,");
            strSql.Append("MeterID=@MeterID,");
            strSql.Append("FingerDataID=@FingerDataID");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4),
					new SQLiteParameter("@MeterID", DbType.String,150),
					new SQLiteParameter("@FingerDataID", DbType.Int32,4)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.MeterID;
            parameters[2].Value = model.FingerDataID;

            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString(), parameters);
            // False means no row had model.ID, not necessarily a database error.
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
        public bool Delete(int ID)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from metersfinger ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)};
            parameters[0].Value = ID;

            int rows = DBUtility.DbHelper.ExecuteSql(strSql.ToString(), parameters);
            // Deleting the same ID twice returns true the first time and false the second.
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
        /// 得到一个对象实体
        /// </summary>
        public PatrolCS.Model.metersfinger GetModel(int ID)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select ID,MeterID,FingerDataID from metersfinger ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)};
            parameters[0].Value = ID;

            DataSet ds = DBUtility.DbHelper.Query(strSql.ToString(), parameters);
            // Only the first row is used; a missing ID gives null rather than an empty model.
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
        public PatrolCS.Model.metersfinger DataRowToModel(DataRow row)
        {
            // A null row returns this default model, with ID and FingerDataID 0 and MeterID unset.
            PatrolCS.Model.metersfinger model = new PatrolCS.Model.metersfinger();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is empty, so this check leaves
                // the default 0 instead of letting int.Parse throw.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                // MeterID has no empty check, so a NULL column becomes an empty string rather than
                // staying unset.
                if (row["MeterID"] != null)
                {
                    model.MeterID = row["MeterID"].ToString();
                }
                if (row["FingerDataID"] != null && row["FingerDataID"].ToString() != "")
                {
                    model.FingerDataID = int.Parse(row["FingerDataID"].ToString());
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
            strSql.Append("select ID,MeterID,FingerDataID ");
            strSql.Append(" FROM metersfinger ");
            // strWhere must not be null because Trim is called on it; an empty or whitespace-only
            // value means no filter.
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
            strSql.Append("select count(1) FROM metersfinger ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DBUtility.DbHelper.GetSingle(strSql.ToString());
            // A null scalar is reported as zero records.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so pass a column and optional direction such as
            // "MeterID asc"; an empty value falls back to newest ID first. A null value throws.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from metersfinger T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and BETWEEN is inclusive, so startIndex 1 and endIndex 10
            // return ten rows and 11 to 20 the next page; each result row also carries the extra
            // Row column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DBUtility.DbHelper.Query(strSql.ToString());
        }

    }
}
