/*
 * Reads and writes spotoptionitemgroup rows, each linking a route logic item to a check table at a
 * spot of a route, with its own SpotOptionItemGroupID and an Orders value. The insert writes the
 * ID explicitly, and GetMaxID gives the next free one. DeleteItemLogic removes a spot's links to a
 * set of logic items, then deletes each logic item that no row of the route still refers to. It
 * then shifts the higher RouteLogicItemID values down in routelogicitems and in this table, and
 * lowers matching default values in checkitemforspot. ToIdList reduces comma-separated id text to
 * integers before it is placed in IN lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:spotoptionitemgroup
	/// </summary>
	public class spotoptionitemgroup
	{
		public spotoptionitemgroup()
		{}

        #region //得到最大ID
        public int GetMaxID()
        {
            // An empty table gives a NULL maximum, which prints as an empty string, so the first
            // ID is 1. Otherwise the result is the highest ID plus one, so 7 gives 8.
            string sql = "SELECT MAX(SpotOptionItemGroupID) FROM spotoptionitemgroup ";
            string str = DbHelper.Query(sql).Tables[0].Rows[0][0].ToString();
            if (string.IsNullOrEmpty(str))
            {
                return 1;
            }
            else
            {
                return int.Parse(str) + 1;
            }
        }
        #endregion
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.spotoptionitemgroup model)
		{
			// SpotOptionItemGroupID is written from the model rather than generated by the
			// database, so the caller must supply a free one, for example from GetMaxID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into spotoptionitemgroup(");
			strSql.Append("SpotOptionItemGroupID,CheckTableID,SpotID,RouteID,Orders,RouteLogicItemID)");
			strSql.Append(" values (");
			strSql.Append("@SpotOptionItemGroupID,@CheckTableID,@SpotID,@RouteID,@Orders,@RouteLogicItemID)");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SpotOptionItemGroupID", DbType.Int32,4),
					new SQLiteParameter("@CheckTableID", DbType.Int32,4),
					new SQLiteParameter("@SpotID", DbType.Int32,4),
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@RouteLogicItemID", DbType.Int32,4)};
			parameters[0].Value = model.SpotOptionItemGroupID;
			parameters[1].Value = model.CheckTableID;
			parameters[2].Value = model.SpotID;
			parameters[3].Value = model.RouteID;
			parameters[4].Value = model.Orders;
			parameters[5].Value = model.RouteLogicItemID;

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
		public bool Update(PatrolCS.Model.spotoptionitemgroup model)
		{
			// Rewrites every column of the row found by SpotOptionItemGroupID. The ID is set to
			// its own value, so it cannot be changed here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update spotoptionitemgroup set ");
			strSql.Append("SpotOptionItemGroupID=@SpotOptionItemGroupID,");
			strSql.Append("CheckTableID=@CheckTableID,");
			strSql.Append("SpotID=@SpotID,");
			strSql.Append("RouteID=@RouteID,");
			strSql.Append("Orders=@Orders,");
			strSql.Append("RouteLogicItemID=@RouteLogicItemID");
			strSql.Append(" where SpotOptionItemGroupID=@SpotOptionItemGroupID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SpotOptionItemGroupID", DbType.Int32,4),
					new SQLiteParameter("@CheckTableID", DbType.Int32,4),
					new SQLiteParameter("@SpotID", DbType.Int32,4),
					new SQLiteParameter("@RouteID", DbType.Int32,4),
					new SQLiteParameter("@Orders", DbType.Int32,4),
					new SQLiteParameter("@RouteLogicItemID", DbType.Int32,4)};
			parameters[0].Value = model.SpotOptionItemGroupID;
			parameters[1].Value = model.CheckTableID;
			parameters[2].Value = model.SpotID;
			parameters[3].Value = model.RouteID;
			parameters[4].Value = model.Orders;
			parameters[5].Value = model.RouteLogicItemID;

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
		public bool Delete(int SpotOptionItemGroupID)
		{
			// Removes at most the row with this ID, returning false when none matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from spotoptionitemgroup ");
			strSql.Append(" where SpotOptionItemGroupID = @SpotOptionItemGroupID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SpotOptionItemGroupID", DbType.Int32,4)			};
			parameters[0].Value = SpotOptionItemGroupID;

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
        public bool Delete(string sqlWhere)
        {
            // A null or empty condition leaves out WHERE, so every row of the table is deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from spotoptionitemgroup ");
            if (!string.IsNullOrEmpty(sqlWhere))
            {
                strSql.Append("where " + sqlWhere);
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
		public PatrolCS.Model.spotoptionitemgroup GetModel(int SpotOptionItemGroupID)
		{
			// Returns null when no row has this ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SpotOptionItemGroupID,CheckTableID,SpotID,RouteID,Orders,RouteLogicItemID from spotoptionitemgroup ");
			strSql.Append(" where SpotOptionItemGroupID = @SpotOptionItemGroupID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SpotOptionItemGroupID", DbType.Int32,4)			};
			parameters[0].Value = SpotOptionItemGroupID;
			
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
		public PatrolCS.Model.spotoptionitemgroup DataRowToModel(DataRow row)
		{
			// A null row, or a column holding DBNull or empty text, leaves the defaults of a new
			// model; non-numeric text makes int.Parse throw.
			PatrolCS.Model.spotoptionitemgroup model=new PatrolCS.Model.spotoptionitemgroup();
			if (row != null)
			{
				if(row["SpotOptionItemGroupID"]!=null && row["SpotOptionItemGroupID"].ToString()!="")
				{
					model.SpotOptionItemGroupID=int.Parse(row["SpotOptionItemGroupID"].ToString());
				}
				if(row["CheckTableID"]!=null && row["CheckTableID"].ToString()!="")
				{
					model.CheckTableID=int.Parse(row["CheckTableID"].ToString());
				}
				if(row["SpotID"]!=null && row["SpotID"].ToString()!="")
				{
					model.SpotID=int.Parse(row["SpotID"].ToString());
				}
				if(row["RouteID"]!=null && row["RouteID"].ToString()!="")
				{
					model.RouteID=int.Parse(row["RouteID"].ToString());
				}
				if(row["Orders"]!=null && row["Orders"].ToString()!="")
				{
					model.Orders=int.Parse(row["Orders"].ToString());
				}
				if(row["RouteLogicItemID"]!=null && row["RouteLogicItemID"].ToString()!="")
				{
					model.RouteLogicItemID=int.Parse(row["RouteLogicItemID"].ToString());
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// A blank condition lists every row; a null one throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SpotOptionItemGroupID,CheckTableID,SpotID,RouteID,Orders,RouteLogicItemID ");
			strSql.Append(" FROM spotoptionitemgroup ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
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
            strSql.Append("select count(1) FROM spotoptionitemgroup ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Reads the first column by position, because count(1) has no alias here.
            string str = DbHelper.Query(strSql.ToString()).Tables[0].Rows[0][0].ToString();
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(str);
            }
        }
		#endregion  BasicMethod
		#region  ExtensionMethod
        #region 分页获取数据列表
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered from 1 in the given order, or by SpotOptionItemGroupID descending
            // when orderby is blank. Those numbered from startIndex to endIndex inclusive are
            // returned, so 1 and 10 give the first ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.SpotOptionItemGroupID desc");
            }
            strSql.Append(")AS Row, T.*  from spotoptionitemgroup T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelper.Query(strSql.ToString());
        }
        #endregion

        /// <summary>
        /// Keeps only entries that parse as int and writes each back in plain form, so "3, x,05"
        /// becomes "3,5" and only digits and commas reach the SQL. Null or empty input gives an
        /// empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return string.Empty;
            List<string> list = new List<string>();
            foreach (string item in ids.Split(','))
            {
                int id;
                if (int.TryParse(item, out id))
                    list.Add(id.ToString());
            }
            return string.Join(",", list);
        }

        public DataSet GetItemLogic(int RouteID, int ArsCardID, int AppItemID)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists the logic items linked to one check table at a spot, with names and link IDs,
            // in Orders order. The routelogicitems join also matches RouteID, because
            // RouteLogicItemID values are numbered within a route.
            strSql.Append("SELECT 0 AS IsChecked, L.LogicID, L.LogicName, RL.RouteLogicItemID, IL.Orders, IL.SpotOptionItemGroupID ");
            strSql.Append("FROM spotoptionitemgroup AS IL ");
            strSql.Append("INNER JOIN routelogicitems AS RL ON IL.RouteLogicItemID = RL.RouteLogicItemID AND IL.RouteID = RL.RouteID ");
            strSql.Append("INNER JOIN logictable AS L ON L.LogicID = RL.LogicID ");
            strSql.AppendFormat("WHERE IL.RouteID = {0} AND IL.SpotID = {1} AND IL.CheckTableID = {2} ", RouteID, ArsCardID, AppItemID);
            strSql.Append("ORDER BY IL.Orders ASC ");
            return DbHelper.Query(strSql.ToString());
        }
        public DataSet GetRouteLogicData(string RouteID)
        {
            StringBuilder strSql = new StringBuilder();
            // RouteID may hold several comma-separated route IDs, which ToIdList filters before
            // they go into the IN list. RouteLogicItemID is returned under the name AppLogicID.
            strSql.Append("SELECT RL.RouteLogicItemID AS AppLogicID, L.LogicID, L.LogicName FROM routelogicitems AS RL ");
            strSql.Append("INNER JOIN logictable AS L ON RL.LogicID = L.LogicID ");
            strSql.AppendFormat("WHERE RL.RouteID in ({0}) ", ToIdList(RouteID));
            strSql.Append(" ORDER BY RL.RouteLogicItemID ASC ");
            return DbHelper.Query(strSql.ToString());
        }
        public int DeleteItemLogic(int AppItemID, int RouteID, int ArsCardID, string lstAppLogicID)
        {
            int result = 1;

            // The placeholders do not follow argument order: {2} is the filtered id list and {3}
            // is ArsCardID. If no link was removed, result becomes -1 and nothing else runs.
            string strSql = string.Format("DELETE FROM spotoptionitemgroup WHERE CheckTableID = {0} AND RouteID = {1} AND SpotID = {3} AND RouteLogicItemID IN ({2}) ", AppItemID, RouteID, ToIdList(lstAppLogicID), ArsCardID);
            if (DbHelper.ExecuteSql(strSql) > 0)
                result = 1;
            else
                result = -1;

            if (result == 1)
            {
                // The renumbering below needs ascending order. This runs only after the first
                // delete removed rows, so the filtered list is not empty here.
                string[] arrLogicID = ToIdList(lstAppLogicID).Split(',').OrderBy(x => int.Parse(x)).ToArray();

                string deleteSql = string.Empty;
                string renumberSql = string.Empty;

                int deletedCount = 0;
                List<int> lstRenumbered = new List<int>();//其后的选项序号前移，逻辑项目的默认选项随之前移

                for (int i = 0; i < arrLogicID.Length; i++)
                {
                    int logicID;
                    if (!int.TryParse(arrLogicID[i], out logicID))
                        continue;
                    // Counts rows anywhere in the route, at any spot or check table, that still
                    // refer to this logic item. The link delete has already run, so the removed
                    // links are not counted.
                    int count = GetRecordCount(string.Format(" RouteID = {0} AND RouteLogicItemID = {2} ", RouteID, AppItemID, logicID));
                    if (count == 0)
                    {
                        deleteSql += string.Format("DELETE FROM routelogicitems WHERE RouteLogicItemID = {0} AND RouteID = {1}; ", logicID, RouteID);
                        // Each statement runs after earlier ones have already lowered IDs once per
                        // removed item, so the threshold is logicID minus deletedCount. Removing
                        // items 2 and 4 gives thresholds 2 and 3, turning 3, 5 and 6 into 2, 3 and
                        // 4.
                        renumberSql += string.Format("UPDATE routelogicitems SET RouteLogicItemID = RouteLogicItemID - 1 WHERE RouteLogicItemID > {0} AND RouteID = {1}; ", logicID - deletedCount, RouteID);
                        renumberSql += string.Format("UPDATE spotoptionitemgroup SET RouteLogicItemID = RouteLogicItemID - 1 WHERE RouteLogicItemID > {0} AND RouteID = {1}; ", logicID - deletedCount, RouteID);
                        // The adjusted thresholds are kept so that default values can be shifted
                        // in the same steps below.
                        lstRenumbered.Add(logicID - deletedCount);
                        deletedCount++;
                    }
                }

                if (result == 1 && !string.IsNullOrEmpty(deleteSql))
                {
                    int rows = DbHelper.ExecuteSql(deleteSql);
                    if (rows > 0)
                        result = 1;
                    else
                        result = -1;
                }

                if (result == 1 && !string.IsNullOrEmpty(renumberSql))
                {
                    DbHelper.ExecuteSql(renumberSql);
                    // For checkitemforspot rows with ItemType 1, DefaultValue is shifted in step
                    // with RouteLogicItemID. Each threshold in turn lowers the route's higher
                    // defaults, so with thresholds 2 and 3 a default of 5 becomes 4 and then 3.
                    foreach (int renumbered in lstRenumbered)
                        DbHelper.ExecuteSql("UPDATE checkitemforspot SET DefaultValue = DefaultValue - 1 WHERE ItemType = 1 AND DefaultValue > @RouteLogicItemID AND RouteID = @RouteID",
                            new SQLiteParameter("@RouteLogicItemID", renumbered), new SQLiteParameter("@RouteID", RouteID));
                }
            }
            // Returns 1 on success and -1 when the link delete or the logic item delete removed
            // nothing. The row counts of the renumbering statements are not checked.
            return result;
        }
        public bool UpdateOrder(int ID, int Orders)
        {
            // Sets Orders for one row by ID and returns true when a row changed.
            string strSql = string.Format("UPDATE spotoptionitemgroup SET Orders = {0} WHERE SpotOptionItemGroupID = {1} ", Orders, ID);
            if (DbHelper.ExecuteSql(strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		#endregion  ExtensionMethod
	}
}
