/*
 * Provides create, read, update and delete access to the eventcardinfo table. Add, Update,
 * Delete(int) and GetModel bind their values as parameters. GetModel turns the single matching row
 * into a model through DataRowToModel. GetList, GetRecordCount, GetListByPage and Delete(string)
 * splice caller-supplied WHERE and ORDER BY text into the SQL. Add leaves ID out of the insert, so
 * the stored ID comes from the table itself, and Add does not use GetMaxID's result.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;//Please add references
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:eventcardinfo
	/// </summary>
	public class eventcardinfo
	{
        public eventcardinfo()
		{}

        #region BasicMethod

        public int GetMaxID()
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select max(ID) AS MaxID from eventcardinfo");
            string strID = DbHelper.Query(sbSql.ToString()).Tables[0].Rows[0]["MaxID"].ToString();
            // Returns one more than the largest ID: a highest of 12 gives 13. An empty table gives
            // NULL, which renders as empty text, so the result is 1.
            if (!string.IsNullOrEmpty(strID)) return int.Parse(strID) + 1; else return 1;
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.eventcardinfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into eventcardinfo(");
            strSql.Append("EventCardNo,EventCardName,DelFlag,Remarks)");
            strSql.Append(" values (");
            strSql.Append("@EventCardNo,@EventCardName,@DelFlag,@Remarks)");
            // The parameters are created with type and size and filled by index afterwards. Their
            // array order must therefore match the assignments to indexes 0 to 3 below.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@EventCardNo", DbType.String,48),
					new SQLiteParameter("@EventCardName", DbType.String,60),
					new SQLiteParameter("@DelFlag", DbType.Int32,4),
					new SQLiteParameter("@Remarks", DbType.String,0)};
            parameters[0].Value = model.EventCardNo;
            parameters[1].Value = model.EventCardName;
            parameters[2].Value = model.DelFlag;
            parameters[3].Value = model.Remarks;

            int rows = DbHelper.ExecuteSql(strSql.ToString(), parameters);
            // Success means at least one row was inserted.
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
		public bool Update(PatrolCS.Model.eventcardinfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update eventcardinfo set ");
            strSql.Append("EventCardNo=@EventCardNo,");
            strSql.Append("EventCardName=@EventCardName,");
            strSql.Append("DelFlag=@DelFlag,");
            strSql.Append("Remarks=@Remarks");
            strSql.Append(" where ");
            strSql.Append("ID=@ID");
            // Every column is overwritten from the model, not only the changed ones. A model
            // loaded through GetModel and then edited keeps the other values intact.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@EventCardNo", DbType.String,48),
					new SQLiteParameter("@EventCardName", DbType.String,60),
					new SQLiteParameter("@DelFlag", DbType.Int32,4),
					new SQLiteParameter("@Remarks", DbType.String,0),
					new SQLiteParameter("@ID", DbType.Int32,4)};
            parameters[0].Value = model.EventCardNo;
            parameters[1].Value = model.EventCardName;
            parameters[2].Value = model.DelFlag;
            parameters[3].Value = model.Remarks;
            // The ID fills the WHERE clause; when no row has that ID, nothing changes and the
            // method returns false.
            parameters[4].Value = model.ID;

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
		public bool Delete(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from eventcardinfo ");
            strSql.Append(" where ID = @ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,11)			};
            parameters[0].Value = ID;

            // Returns false when no row has that ID.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from eventcardinfo ");
            // A null or empty sqlWhere adds no WHERE clause and deletes every row in the table.
            if (!string.IsNullOrEmpty(sqlWhere)) strSql.Append(" where " + sqlWhere);
            int rows = DbHelper.ExecuteSql(strSql.ToString());
            if (rows > 0) return true; else return false;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PatrolCS.Model.eventcardinfo GetModel(int ID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,EventCardNo,EventCardName,DelFlag,Remarks from eventcardinfo ");
			strSql.Append(" where ID = @ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            DataSet ds = DbHelper.Query(strSql.ToString(), parameters);
			// Returns null when no row has that ID; otherwise the first row is mapped.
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
		public PatrolCS.Model.eventcardinfo DataRowToModel(DataRow row)
		{
            // Never returns null; a null row yields a model with default field values.
            PatrolCS.Model.eventcardinfo model = new PatrolCS.Model.eventcardinfo();
            if (row != null)
            {
                // The DataRow indexer gives DBNull rather than null for a stored NULL, and DBNull
                // renders as empty text. The extra empty check keeps int.Parse from throwing on a
                // NULL ID or DelFlag, while NULL text columns become empty strings.
                if (row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["EventCardNo"] != null)
                {
                    model.EventCardNo = row["EventCardNo"].ToString();
                }
                if (row["EventCardName"] != null)
                {
                    model.EventCardName = row["EventCardName"].ToString();
                }
                if (row["DelFlag"] != null && row["DelFlag"].ToString() != "")
                {
                    model.DelFlag = int.Parse(row["DelFlag"].ToString());
                }
                if (row["Remarks"] != null)
                {
                    model.Remarks = row["Remarks"].ToString();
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
            strSql.Append("select ID,EventCardNo,EventCardName,DelFlag,Remarks ");
            strSql.Append(" FROM eventcardinfo ");
            // A null strWhere throws on Trim; a blank one returns all event cards.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelper.Query(strSql.ToString());
		}

        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) AS ECount FROM eventcardinfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) always returns exactly one row, so reading row 0 cannot go out of range.
            return Convert.ToInt32(DbHelper.Query(strSql.ToString()).Tables[0].Rows[0]["ECount"].ToString());
        }
        /// <summary>
        /// Numbers the rows with ROW_NUMBER over the given ordering, falling back to ID descending,
        /// and keeps the rows whose number falls in the inclusive range. The count starts at 1, so
        /// startIndex 11 and endIndex 20 return up to 10 rows. The orderby text is appended after
        /// "T.", so it must start with a column name, such as "EventCardNo asc". A null orderby or
        /// strWhere throws on Trim.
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
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from eventcardinfo T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelper.Query(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
