/*
 * Manages the check items attached to a patrol spot on a route, and links them to route-level
 * items (checkitemsforroute) and the item catalogue (checkitems). Add writes RouteCheckItemID
 * explicitly, so a new row's ID comes from GetMaxID first. CheckTableID is a per-route sequence
 * shared by checkitemsforroute, checkitemforspot and spotoptionitemgroup. DeleteArscardItem keeps
 * that sequence gap-free by shifting later numbers down whenever a route item stops being used.
 * The single-field updates are keyed on RouteCheckItemID and report false when no row matches.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using PatrolCS.DBUtility;
namespace PatrolCS.DAL
{
	/// <summary>
	/// 数据访问类:checkitemforspot（巡更点的检查项目）
	/// </summary>
	public class checkitemforspot
	{
		public checkitemforspot()
		{}

		/// <summary>
		/// 获取最大编号
		/// </summary>
		public int GetMaxID()
		{
			// MAX over an empty table yields NULL, which renders as empty text, so the first ID is
			// 1. Otherwise the result is the highest ID plus one: a highest of 7 gives 8.
			string MaxID = DbHelper.Query("SELECT MAX(RouteCheckItemID) AS MaxID FROM checkitemforspot").Tables[0].Rows[0]["MaxID"].ToString();
			if (!string.IsNullOrEmpty(MaxID))
			{
				return int.Parse(MaxID) + 1;
			}
			return 1;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(PatrolCS.Model.checkitemforspot model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into checkitemforspot(RouteCheckItemID,RouteID,LocusID,CheckTableID,ItemType,Comments,DefaultValue,MaxValue,MinValue,RouteUnitID,Orders,ReferenceValue)");
			strSql.Append(" values (@RouteCheckItemID,@RouteID,@LocusID,@CheckTableID,@ItemType,@Comments,@DefaultValue,@MaxValue,@MinValue,@RouteUnitID,@Orders,@ReferenceValue)");
			// Unset nullable fields are stored as 0, not NULL. An item added without a unit
			// therefore gets RouteUnitID 0, and one without an order gets Orders 0.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@RouteCheckItemID", model.RouteCheckItemID),
					new SQLiteParameter("@RouteID", model.RouteID),
					new SQLiteParameter("@LocusID", model.LocusID),
					new SQLiteParameter("@CheckTableID", model.CheckTableID),
					new SQLiteParameter("@ItemType", model.ItemType),
					new SQLiteParameter("@Comments", model.Comments),
					new SQLiteParameter("@DefaultValue", model.DefaultValue ?? 0),
					new SQLiteParameter("@MaxValue", model.MaxValue ?? 0),
					new SQLiteParameter("@MinValue", model.MinValue ?? 0),
					new SQLiteParameter("@RouteUnitID", model.RouteUnitID ?? 0),
					new SQLiteParameter("@Orders", model.Orders ?? 0),
					new SQLiteParameter("@ReferenceValue", model.ReferenceValue ?? 0)};
			// Reports success when at least one row was inserted.
			return DbHelper.ExecuteSql(strSql.ToString(), parameters) > 0;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select RouteCheckItemID,RouteID,LocusID,CheckTableID,ItemType,Comments,DefaultValue,MaxValue,MinValue,RouteUnitID,Orders,ReferenceValue FROM checkitemforspot ");
			// A null strWhere throws on Trim; a blank one returns every spot item of every route.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 设置逻辑项目的默认选项（DefaultValue存放默认选项的RouteLogicItemID）
		/// </summary>
		public bool SetDefaultLogic(int RouteCheckItemID, int RouteLogicItemID)
		{
			// Only DefaultValue changes; the item's type is not checked here. Returns false when
			// no row has that RouteCheckItemID.
			return DbHelper.ExecuteSql("UPDATE checkitemforspot SET DefaultValue = @DefaultValue WHERE RouteCheckItemID = @ID",
				new SQLiteParameter("@DefaultValue", RouteLogicItemID), new SQLiteParameter("@ID", RouteCheckItemID)) > 0;
		}

		/// <summary>
		/// 更新排序号
		/// </summary>
		public bool UpdateOrder(int RouteCheckItemID, int Orders)
		{
			return DbHelper.ExecuteSql("UPDATE checkitemforspot SET Orders = @Orders WHERE RouteCheckItemID = @ID",
				new SQLiteParameter("@Orders", Orders), new SQLiteParameter("@ID", RouteCheckItemID)) > 0;
		}

		/// <summary>
		/// 更新数值型项目的最大值、最小值、默认值和线路单位
		/// </summary>
		public bool UpdateNumeric(int RouteCheckItemID, double MaxValue, double MinValue, double DefaultValue, int RouteUnitID)
		{
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@MaxValue", MaxValue),
					new SQLiteParameter("@MinValue", MinValue),
					new SQLiteParameter("@DefaultValue", DefaultValue),
					new SQLiteParameter("@RouteUnitID", RouteUnitID),
					new SQLiteParameter("@ID", RouteCheckItemID)};
			// All four columns are overwritten together, so a caller changing only the maximum
			// must pass the current minimum, default and unit too.
			return DbHelper.ExecuteSql("UPDATE checkitemforspot SET MaxValue = @MaxValue, MinValue = @MinValue, DefaultValue = @DefaultValue, RouteUnitID = @RouteUnitID WHERE RouteCheckItemID = @ID", parameters) > 0;
		}

		/// <summary>
		/// 获取数值型项目的最大值、最小值、默认值及单位
		/// </summary>
		public DataSet GetArscardItemNumeric(int RouteCheckItemID)
		{
			StringBuilder strSql = new StringBuilder();
			// Both joins are inner. An item whose RouteID and RouteUnitID pair has no routeunit
			// row, or whose unit has no unittable row, returns no rows at all. An item stored with
			// the default RouteUnitID 0 also returns no rows unless routeunit has a row with unit
			// 0 for that route.
			strSql.Append("SELECT CS.RouteID, CS.MaxValue, CS.MinValue, CS.DefaultValue, U.UnitID, U.UnitName FROM checkitemforspot AS CS ");
			strSql.Append("INNER JOIN routeunit AS RU ON RU.RouteID = CS.RouteID AND RU.RouteUnitID = CS.RouteUnitID ");
			strSql.Append("INNER JOIN unittable AS U ON U.UnitID = RU.UnitID WHERE CS.RouteCheckItemID = @ID");
			return DbHelper.Query(strSql.ToString(), new SQLiteParameter("@ID", RouteCheckItemID));
		}

		/// <summary>
		/// 获取线路的检查项目（AppItemID为巡检器中的项目名称序号）
		/// </summary>
		public DataSet GetRouteItemData(int RouteID)
		{
			StringBuilder strSql = new StringBuilder();
			// Ordering by CheckTableID puts the rows in the same sequence as the route's item
			// numbers. For example, row 0 is AppItemID 0.
			strSql.Append("SELECT CR.CheckTableID AS AppItemID, CR.ItemID, I.ItemName, I.ItemType FROM checkitemsforroute AS CR ");
			strSql.Append("INNER JOIN checkitems AS I ON I.ItemID = CR.ItemID WHERE CR.RouteID = @RouteID ORDER BY CR.CheckTableID ASC");
			return DbHelper.Query(strSql.ToString(), new SQLiteParameter("@RouteID", RouteID));
		}

		/// <summary>
		/// 获取巡更点的检查项目（按排序号）
		/// </summary>
		public DataSet GetArscardItem(int RouteID, int SpotID)
		{
			StringBuilder strSql = new StringBuilder();
			// Matches each spot item to the route item with the same CheckTableID and RouteID to
			// get its ItemID and catalogue name. RouteCheckItemID is exposed as ArscardItemID, and
			// every row gets a constant '0' IsCheck column.
			strSql.Append("SELECT '0' AS IsCheck, CS.RouteCheckItemID AS ArscardItemID, CS.CheckTableID, CS.ItemType, CS.Orders, CR.ItemID, I.ItemName, CS.RouteUnitID ");
			strSql.Append("FROM checkitemforspot AS CS INNER JOIN checkitemsforroute AS CR ON CR.CheckTableID = CS.CheckTableID AND CR.RouteID = CS.RouteID ");
			strSql.Append("INNER JOIN checkitems AS I ON I.ItemID = CR.ItemID WHERE CS.RouteID = @RouteID AND CS.LocusID = @SpotID ORDER BY CS.Orders ASC");
			return DbHelper.Query(strSql.ToString(), new SQLiteParameter("@RouteID", RouteID), new SQLiteParameter("@SpotID", SpotID));
		}

		/// <summary>
		/// 删除巡更点的检查项目；其他点也不再使用的线路项目一并删除，其后的项目序号依次前移。成功返回1
		/// </summary>
		/// <param name="ListCheckTableID">线路项目序号（CheckTableID），逗号分隔</param>
		public int DeleteArscardItem(string ListCheckTableID, int RouteID, int SpotID)
		{
			int rows = 0;
			// Parses the comma list, drops duplicates and processes the highest CheckTableID
			// first. Any blank or non-numeric entry, such as the trailing one in "3,", makes
			// int.Parse throw before anything is deleted. Descending order matters because
			// removing a route item renumbers every higher ID. For "2,5", ID 5 is handled first.
			// In ascending order, deleting 2 would turn the old 5 into 4, and the next step would
			// then hit the item that was 6.
			foreach (int id in ListCheckTableID.Split(',').Select(x => int.Parse(x)).Distinct().OrderByDescending(x => x))
			{
				// The same parameter array serves all three statements. The existence check reads
				// only @RouteID and @ID, so it looks at every spot on the route.
				SQLiteParameter[] parameters = { new SQLiteParameter("@RouteID", RouteID), new SQLiteParameter("@SpotID", SpotID), new SQLiteParameter("@ID", id) };
				// Only deletions from this spot are counted toward the result.
				rows += DbHelper.ExecuteSql("DELETE FROM checkitemforspot WHERE RouteID = @RouteID AND LocusID = @SpotID AND CheckTableID = @ID", parameters);
				// Route-level cleanup runs only when no spot on this route still uses the item.
				if (DbHelper.Query("SELECT 1 FROM checkitemforspot WHERE RouteID = @RouteID AND CheckTableID = @ID", parameters).Tables[0].Rows.Count == 0)
				{
					// Removes the route item and moves every later CheckTableID in the three
					// tables down by one. For example, with route items 0 to 4, removing 2 turns 3
					// and 4 into 2 and 3.
					DbHelper.ExecuteSql("DELETE FROM checkitemsforroute WHERE RouteID = @RouteID AND CheckTableID = @ID; " +
						"UPDATE checkitemsforroute SET CheckTableID = CheckTableID - 1 WHERE RouteID = @RouteID AND CheckTableID > @ID; " +
						"UPDATE checkitemforspot SET CheckTableID = CheckTableID - 1 WHERE RouteID = @RouteID AND CheckTableID > @ID; " +
						"UPDATE spotoptionitemgroup SET CheckTableID = CheckTableID - 1 WHERE RouteID = @RouteID AND CheckTableID > @ID", parameters);
				}
			}
			// Returns 1 if any spot row was deleted, otherwise -1, whether or not route-level
			// cleanup ran.
			return rows > 0 ? 1 : -1;
		}
	}
}
