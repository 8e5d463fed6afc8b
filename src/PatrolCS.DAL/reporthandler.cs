/*
 * Turns patrol check-in rows from the origin table, together with route, card, user, team and plan
 * tables, into report data for a UI, mostly by raising events with batches of models and then null
 * to mark the end. Most reports raise GetDataReportTotalRecordNumbersEvent first, then the data
 * events. Several call GetPlanTimeSections to expand plans into concrete time windows carrying
 * seconds-since-1970 values, then match origin rows, whose Timespan column SQL computes the same
 * way, against each window widened by the plan's allowed and late minutes. User and team tables
 * are cached on the instance by SetUserAndTeamDataTable for the name helpers. Callers must
 * subscribe to the events a method raises, because they are invoked without null checks.
 */
using PatrolCS.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using PatrolCS.Model;
using System.Text;

namespace PatrolCS.DAL
{
    /// <summary>
    /// 报表数据处理类
    /// </summary>
    public class reporthandler
    {
        #region 数据访问对象

        /// <summary>
        /// Card access shared by the origin reports for card-name lookups; it is built with false,
        /// as is every cards instance created in this class.
        /// </summary>
        private cards dalCard = new cards(false);
        /// <summary>
        /// Used by the origin and summary reports for user lookups and to turn user IDs into card
        /// numbers; bllUser below is a second instance of the same type, read only by the cache
        /// loader.
        /// </summary>
        private users dalUser = new users();
        /// <summary>
        /// Route table source: reports load the whole list and look route names up by RouteID in
        /// memory.
        /// </summary>
        private route dalRoute = new route();
        /// <summary>
        /// Read once per time section by GetPlanPatrolUserName to find the user assigned to that
        /// section in per-person plans.
        /// </summary>
        private planpatroluserinfo bllPlanUser = new planpatroluserinfo();
        /// <summary>
        /// Read once per time section for team assignments, both for the team name and by
        /// GetPlanPatrolTeamUserNames for the member names.
        /// </summary>
        private planpatrolteaminfo bllPlanTeam = new planpatrolteaminfo();
        /// <summary>
        /// Source of the team-member cache dtAllTeamUsers.
        /// </summary>
        private patrolteammember bllTeamUser = new patrolteammember();
        private users bllUser = new users();
        /// <summary>
        /// Source of the team cache dtAllTeams.
        /// </summary>
        private patrolteam bllTeam = new patrolteam();
        /// <summary>
        /// Gives a route's cards by condition for IntegratedSearch,
        /// GetPatrolRcordCheckResultByPlanTwo and GetRawData; the condition text is pasted into its
        /// query.
        /// </summary>
        private routesetting dalRouteSetting = new routesetting();
        /// <summary>
        /// Lazy caches filled on first use by SetUserAndTeamDataTable and kept for the instance's
        /// lifetime, so changes to users or teams made after the first load are not seen by the
        /// same instance. GetPatrolRecordOrigin and GetOriginMoreRoute declare a local dtAllUsers
        /// that hides this field inside them.
        /// </summary>
        private DataTable dtAllUsers = null;
        private DataTable dtAllTeams = null;
        private DataTable dtAllTeamUsers = null;

        #endregion 数据访问对象

        #region 委托事件声明

        /// <summary>
        /// 原始数据处理后委托
        /// </summary>
        public event DelDataOriginReportBackPost DataOriginReportEvent;

        /// <summary>
        /// 巡更统计数据处理后的异步处理事件
        /// </summary>
        public event DelDataSummaryReportBackPost DataSummaryReportEvent;

        /// <summary>
        /// 查询表数据处理后的异步处理事件
        /// </summary>
        public event DelDataSearchReportBackPost DataSearchReportEvent;

        /// <summary>
        /// 统计报表数据处理后的异步处理事件
        /// </summary>
        public event DelDataCountReportBackPost DataCountReportEvent;

        /// <summary>
        /// Raised by GetPatrolRcordCheckResultByPlanTwo once with the full list when any
        /// section-card pairs exist, and then always with null.
        /// </summary>
        public event DelDataBatchReportBackPostTwo DataBatchReportBackPostTwo;

        /// <summary>
        /// 读取数据报表，记录总量事件
        /// </summary>
        public event DelGetDataReportTotalRecordNumbers GetDataReportTotalRecordNumbersEvent;

        /// <summary>
        /// Raised by GetDataBatchInfo with one list per batch and card (found rows or a missing
        /// placeholder, depending on ResultType), then with null.
        /// </summary>
        public event DelDataBatchReportBackPost DataBatchReportEvent;

        /// <summary>
        /// Raised by GetAlarmInfo with chunks of at most 100 alarms and then null; it is not raised
        /// at all when the alarm count is zero.
        /// </summary>
        public event DelDataAlarmReportBackPost DataAlarmReportEvent;

        /// <summary>
        /// Raised exactly once by GetUserStatistic, with totals summed over all routes.
        /// </summary>
        public event DelDataUserStatisticBackPost DataUserStatisticEvent;

        /// <summary>
        /// Raised by GetException with one list per route that has cards, then with null.
        /// </summary>
        public event DelDataExceptionBackPost DelExcptionEvent;

        /// <summary>
        /// Raised by GetUserStatistic with a route's absence entries when that route has any, and
        /// with null at the very end of the report.
        /// </summary>
        public event DelDataAbsenteeism DelAbsenteeismEvent;

        /// <summary>
        /// Raised by IntegratedSearch once per route card with its counts and rates, then with
        /// null.
        /// </summary>
        public event DelDataIntegratedSearch DelIntegratedSearchEvent;

        /// <summary>
        /// Raised by GetFourSectionReport once per block of slots for a card, then with null.
        /// </summary>
        public event DelDataFourSection DelDataFourSectionEvent;

        /// <summary>
        /// Multi-route counterpart of DataOriginReportEvent, raised by GetOriginMoreRoute once per
        /// page of up to 50 rows and then with null.
        /// </summary>
        public event DelDataOriginMoreRoute DelDataOriginMoreRouteEvent;

        #endregion 委托事件声明

        #region --获取案件记录--

        /// <summary>
        /// 从案件记录表中查询数据
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="routeId">线路编号</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns></returns>
        public DataTable GetPatrolRecordCrash(string startTime, string endTime, int routeId, int pageIndex, int pageSize, out int recordCount)
        {
            // The table stays empty and recordCount stays 0 unless the queries return data.
            DataTable dtResult = new DataTable();
            recordCount = 0;
            try
            {
                //然后根据线路ID、开始时间和结束时间查询相关数据
                StringBuilder strWhere = new StringBuilder();
                // Shared by the page query and the count query so both see the same rows. Because
                // the filter tests meters.routeid, crash rows whose device has no matching meter
                // are not returned.
                strWhere.AppendFormat(" where crashrecordlist.crashtime between '{0}' and '{1}' and meters.routeid={2}", startTime, endTime, routeId);

                StringBuilder strRecord = new StringBuilder();
                // Paging happens inside the derived table A, so only the rows of one page are
                // joined to route for the route name.
                strRecord.Append("select B.routename,A.* from ");
                strRecord.AppendFormat(" (select  meters.devicerealid,meters.metertype,meters.routeid,crashrecordlist.crashtime ");
                strRecord.Append(" from crashrecordlist left join meters ");
                strRecord.Append(" on crashrecordlist.deviceid=meters.meterid");
                strRecord.Append(strWhere);
                // LIMIT offset, count with a 1-based pageIndex: pageIndex 3 and pageSize 20 give
                // limit 40, 20, i.e. the 41st to 60th rows in crash-time order.
                strRecord.Append(" order by crashtime asc limit " + ((pageIndex - 1) * pageSize) + ", " + pageSize);
                strRecord.Append(" ) as A ");
                strRecord.Append(" left join route as B ");
                strRecord.Append(" on A.routeid=B.routeid");

                StringBuilder strCount = new StringBuilder();
                // Counts every matching row, not only the page, so the caller can size its pager.
                strCount.AppendFormat("select count(*) from crashrecordlist left join meters on crashrecordlist.deviceid=meters.meterid {0}", strWhere.ToString());

                object oCount = DbHelper.GetSingle(strCount.ToString());
                if (oCount != null)
                {
                    // The count arrives as a database numeric object and is parsed through its
                    // string form; a null result leaves recordCount at 0.
                    recordCount = int.Parse(oCount.ToString());
                }

                dtResult = DbHelper.Query(strRecord.ToString()).Tables[0];
                // A.* brings routeid along only for the join; it is dropped so the caller sees
                // route name, device number, meter type and crash time.
                dtResult.Columns.Remove(dtResult.Columns["routeid"]);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return dtResult;
        }
        /// <summary>
        /// 从案件记录表中查询数据多路线
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="RouteIDs">线路编号</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns></returns>
        public DataTable GetCrashRecordMoreRoute(string startTime, string endTime, string RouteIDs, int pageIndex, int pageSize, out int recordCount)
        {
            DataTable dtResult = new DataTable();
            recordCount = 0;
            try
            {
                //然后根据线路ID、开始时间和结束时间查询相关数据
                StringBuilder strWhere = new StringBuilder();
                // Same filter as GetPatrolRecordCrash, except RouteIDs is pasted into IN (...) as
                // given, so it must already be a comma-separated list of numeric IDs such as
                // 1,4,7.
                strWhere.AppendFormat(" where crashrecordlist.crashtime between '{0}' and '{1}' and meters.routeid IN ({2}) ", startTime, endTime, RouteIDs);

                StringBuilder strRecord = new StringBuilder();
                strRecord.Append("select B.routename,A.* from ");
                strRecord.AppendFormat(" (select  meters.devicerealid,meters.metertype,meters.routeid,crashrecordlist.crashtime ");
                strRecord.Append(" from crashrecordlist left join meters ");
                strRecord.Append(" on crashrecordlist.deviceid=meters.meterid");
                strRecord.Append(strWhere);
                // Same 1-based paging as the single-route version: offset (pageIndex - 1) *
                // pageSize, then pageSize rows.
                strRecord.Append(" order by crashtime asc limit " + ((pageIndex - 1) * pageSize) + ", " + pageSize);
                strRecord.Append(" ) as A ");
                strRecord.Append(" left join route as B ");
                strRecord.Append(" on A.routeid=B.routeid");
              

                StringBuilder strCount = new StringBuilder();
                strCount.AppendFormat("select count(*) from crashrecordlist left join meters on crashrecordlist.deviceid=meters.meterid {0}", strWhere.ToString());

                object oCount = DbHelper.GetSingle(strCount.ToString());
                if (oCount != null)
                {
                    recordCount = int.Parse(oCount.ToString());
                }

                dtResult = DbHelper.Query(strRecord.ToString()).Tables[0];
                // routeid is needed only for the join to route and is removed before the table is
                // returned.
                dtResult.Columns.Remove(dtResult.Columns["routeid"]);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return dtResult;
        }
        #endregion --获取案件记录--

        #region --读取原始数据报表--

        /// <summary>
        /// 读取原始数据报表（完整开启新线程执行读取数据用于报表形式显示：不同的是此方法返回连接符分割的数据，不是真正的由单个单个数据组成）
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="routeId">线路ID</param>
        /// <param name="addressNos">地址卡卡号连接字符串</param>
        /// <param name="userCardNos">人员卡卡号连接字符串</param>
        /// <param name="UnknownArsCardName">未知的地址卡名</param>
        /// <param name="UnknownUserCardName">未知的人员卡名</param>
        /// <param name="MeterType">事件类型</param>
        public void GetPatrolRecordOrigin(string startTime, string endTime, int routeId, string addressNos, string userCardNos, string UnknownArsCardName, string UnknownUserCardName, int MeterType)
        {
            //先查询是否有增加列
            try
            {
                // Probe query: if selecting EventName fails, the column is taken to be absent and
                // is added, so the row query below, which reads EventName, can run.
                string strSQl1 = "SELECT EventName FROM origin limit 0, 1; ";
                DbHelper.Query(strSQl1);
            }
            catch (Exception)
            {
                //执行SQL
                DbHelper.ExecuteSql("ALTER TABLE origin ADD COLUMN EventName VARCHAR(1000); ");
            }

            // Rows reach the UI in pages of this size through DataOriginReportEvent.
            int PageSize = 50;
            StringBuilder sbCondition = new StringBuilder();
            StringBuilder sbSqlAll = new StringBuilder();
            StringBuilder sbSqlTotalNums = new StringBuilder();

            // Matches the given route and every route whose ParentID is that route, so a parent
            // route's report includes its child routes.
            sbCondition.AppendFormat(" where  Time between '{0}' and '{1}' and RouteID in (select RouteID from route where RouteID = {2} or ParentID = {3}) ",
                startTime, endTime, routeId, routeId);
            sbSqlAll.AppendFormat("select UnsionID, CardID, PatrolMan, Time, MeterID, RouteID, EventName, isAgent from origin ");
            // The count query carries the same filters in its own builder; each condition added to
            // sbCondition below is added here too, so the announced total and the rows read agree.
            sbSqlTotalNums.AppendFormat("select count(*) as nums from origin where Time between '{0}' and '{1}' and RouteID in (select RouteID from route where RouteID = {2} or ParentID = {3}) ",
                startTime, endTime, routeId, routeId);
            //先根据地址卡数量添加查询条件
            if (!string.IsNullOrEmpty(addressNos) && addressNos.Contains(","))
            {
                // A list containing a comma becomes IN ('a','b',...); empty pieces, such as the
                // one after a trailing comma in A1,A2, are skipped.
                sbCondition.Append(" and CardID in (");
                sbSqlTotalNums.Append(" and CardID in (");

                string[] allAddressCards = addressNos.Split(',');
                foreach (string addressNo in allAddressCards)
                {
                    if (!string.IsNullOrEmpty(addressNo))
                    {
                        sbCondition.AppendFormat("'{0}',", addressNo);
                        sbSqlTotalNums.AppendFormat("'{0}',", addressNo);
                    }
                }

                // Replaces the whole text with itself minus the comma left after the last item,
                // then closes the parenthesis; the same is done for the count query.
                sbCondition = sbCondition.Replace(sbCondition.ToString(), sbCondition.ToString().TrimEnd(','));
                sbCondition.Append(")");
                sbSqlTotalNums = sbSqlTotalNums.Replace(sbSqlTotalNums.ToString(), sbSqlTotalNums.ToString().TrimEnd(','));
                sbSqlTotalNums.Append(")");
            }
            else if (!string.IsNullOrEmpty(addressNos))
            {
                // A single card number without a comma becomes an equality test instead of a list.
                sbCondition.Append(string.Format(" AND CardID = '{0}' ", addressNos));
                sbSqlTotalNums.Append(string.Format(" AND CardID = '{0}' ", addressNos));
            }

            //再根据人员卡数量添加查询条件
            if (!string.IsNullOrEmpty(userCardNos) && userCardNos.Contains(","))
            {
                // Same list handling as for address cards, applied to PatrolMan, which holds the
                // person's card number.
                sbCondition.Append(" and PatrolMan in (");
                sbSqlTotalNums.Append(" and PatrolMan in (");
                string[] allUserCards = userCardNos.Split(',');
                foreach (string userCard in allUserCards)
                {
                    if (!string.IsNullOrEmpty(userCard))
                    {
                        sbCondition.AppendFormat("'{0}',", userCard);
                        sbSqlTotalNums.AppendFormat("'{0}',", userCard);
                    }
                }

                sbCondition = sbCondition.Replace(sbCondition.ToString(), sbCondition.ToString().TrimEnd(','));
                sbCondition.Append(")");
                sbSqlTotalNums = sbSqlTotalNums.Replace(sbSqlTotalNums.ToString(), sbSqlTotalNums.ToString().TrimEnd(','));
                sbSqlTotalNums.Append(")");
            }
            else if (!string.IsNullOrEmpty(userCardNos))
            {
                // Single person card: equality test in both queries.
                sbCondition.Append(string.Format(" AND PatrolMan = '{0}' ", userCardNos));
                sbSqlTotalNums.Append(string.Format(" AND PatrolMan = '{0}' ", userCardNos));
            }

            //所有搜索条件SQL
            sbSqlAll.Append(sbCondition.ToString());
            // Ordered by route and then time, so pages come out grouped by route and chronological
            // within each route.
            sbSqlAll.Append(" ORDER BY RouteID ASC, Time ASC ");

            //查询所有数据的条数
            int nNumberOfOrigin = int.Parse(DbHelper.GetSingle(sbSqlTotalNums.ToString()).ToString());

            //通知记录总数
            GetDataReportTotalRecordNumbersEvent(nNumberOfOrigin);

            //如果数据大于0
            if (nNumberOfOrigin > 0)
            {
                //先读取所有线路
                DataTable dtRoute = dalRoute.GetList("").Tables[0];
                // Extra event data is loaded only for MeterType 2 (exception names by record) or 3
                // (item data, logic names and route units). With any other MeterType these stay
                // empty, and only MeterType 1 fills the event text, from the row's own EventName.
                DataTable dtOriginData = new DataTable();
                DataTable dtLogicData = new DataTable();
                DataTable dtRouteUnit = new DataTable();
                if (MeterType == 2)
                {
                    dtOriginData = new origindata().GetExceptionDataByRoute(routeId);
                }
                else if (MeterType == 3)
                {
                    dtOriginData = new origindata().GetItemDataByRoute(routeId).Tables[0];
                    dtLogicData = new spotoptionitemgroup().GetRouteLogicData(routeId.ToString()).Tables[0];
                    dtRouteUnit = new routeunit().GetRouteUnit(routeId.ToString()).Tables[0];
                }

                //开始计算总的页数
                int nPageNumber = 0;
                // Page count is the ceiling of rows / 50: 120 rows give 2 full pages plus 1 for
                // the remaining 20, so 3 pages.
                nPageNumber += nNumberOfOrigin / PageSize;
                nPageNumber += nNumberOfOrigin % PageSize > 0 ? 1 : 0;

                //获取所有的地址卡数据和人员卡数据
                List<PatrolCS.Model.cards> lstAllCards = dalCard.GetModelList("");

                //获取所有人员数据
                DataTable dtAllUsers = dalUser.GetList("").Tables[0];


                
                // All matching rows are read at once; each page below is a slice of this table.
                DataTable dtAllOrigin = DbHelper.Query(sbSqlAll.ToString()).Tables[0];

                for (int nCountPage = 1; nCountPage <= nPageNumber; nCountPage++)
                {
                    // End index of the slice, capped at the rows actually read, so a short last
                    // page does not run past the end: page 3 of 120 rows covers indexes 100 to
                    // 119.
                    int nSecondMaxCount = nCountPage * PageSize < dtAllOrigin.Rows.Count ? nCountPage * PageSize : dtAllOrigin.Rows.Count;

                    List<datareportorigindata> lstResult = new List<datareportorigindata>();
                    for (int j = (nCountPage - 1) * PageSize; j < nSecondMaxCount; j++)
                    {
                        //为模型赋值
                        datareportorigindata model = new datareportorigindata();
                        // The first route row with this RouteID supplies the name; the route must
                        // exist in dtRoute or indexing [0] throws.
                        model.RouteName = dtRoute.Select(string.Format(" RouteID = {0} ", dtAllOrigin.Rows[j]["RouteID"].ToString()))[0]["RouteName"].ToString();

                        model.AddressCardNo = dtAllOrigin.Rows[j]["CardID"].ToString();

                        model.UserCardNo = dtAllOrigin.Rows[j]["PatrolMan"].ToString();

                        // A blank time leaves PatrolTime unset; any other value is reformatted to
                        // yyyy-MM-dd HH:mm:ss.
                        if (!string.IsNullOrEmpty(dtAllOrigin.Rows[j]["Time"].ToString()))
                            model.PatrolTime = DateTime.Parse(dtAllOrigin.Rows[j]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                        model.DeviceNo = dtAllOrigin.Rows[j]["MeterID"].ToString();

                        //根据地址卡号找出地址卡名称
                        int nMeterId = 0;
                        // When the card is found, its ID is kept in nMeterId and later used as
                        // LocusID to pick item data for MeterType 3; an unknown card keeps 0 and
                        // gets the caller's placeholder name. If the card list is empty,
                        // AddressName is left unset.
                        if (lstAllCards != null && lstAllCards.Count > 0)
                        {
                            var itemArsCard = lstAllCards.Find(m => m.CardID == dtAllOrigin.Rows[j]["CardID"].ToString());
                            if (itemArsCard != null)
                            {
                                model.AddressName = itemArsCard.CardName;

                                nMeterId = itemArsCard.ID.Value;
                            }
                            else
                            {
                                model.AddressName = UnknownArsCardName;
                            }
                        }

                        //根据人员卡号找出人员名称-----------------------------------
                        if (dtAllUsers != null && dtAllUsers.Rows.Count > 0)
                        {
                            // The first user whose CardID equals the row's PatrolMan supplies the
                            // name; with no match the caller's placeholder is used. An empty user
                            // table leaves UserName unset.
                            DataRow[] dtUsers = dtAllUsers.Select(string.Format(" CardID = '{0}' ", dtAllOrigin.Rows[j]["PatrolMan"]));
                            if (dtUsers != null && dtUsers.Length > 0)
                            {
                                model.UserName = dtUsers[0]["UserName"].ToString();
                            }
                            else
                            {
                                model.UserName = UnknownUserCardName;
                            }
                        }
                        //找出人员名称------------------------------------------------

                        //获取事件
                        string strUnsionID = dtAllOrigin.Rows[j]["UnsionID"].ToString();
                        // Event text depends on MeterType: 1 copies EventName, 2 joins the
                        // exception names recorded for this UnsionID, 3 builds item readings into
                        // ItemInfo.
                        if (MeterType == 1)
                        {
                            model.EventNames = dtAllOrigin.Rows[j]["EventName"].ToString();
                        }
                        else if (MeterType == 2 && dtOriginData.Rows.Count > 0)
                        {
                            // Several exception rows can share one UnsionID; their names are
                            // joined with commas, so two rows give Name1,Name2 once the trailing
                            // comma is trimmed.
                            DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' ", strUnsionID));
                            if (dtExcpList.Length > 0)
                            {
                                for (int i = 0; i < dtExcpList.Length; i++)
                                {
                                    model.EventNames += dtExcpList[i]["ExceptionName"].ToString() + ",";
                                }
                                model.EventNames = model.EventNames.TrimEnd(',');
                            }
                        }
                        else if (MeterType == 3 && dtOriginData.Rows.Count > 0)
                        {
                            // Item rows of this record that belong to this address card.
                            DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' AND LocusID = {1} ", strUnsionID, nMeterId));
                            for (int i = 0; i < dtExcpList.Length; i++)
                            {
                                // ItemType 0 is a numeric reading written as ItemName:value, plus
                                // the unit name of its RouteUnitID when one is found, then ';'.
                                // double.Parse followed by ToString drops trailing zeros, so
                                // PatrolData 36.50 is shown as 36.5.
                                if (dtExcpList[i]["ItemType"].ToString() == "0")
                                {
                                    model.ItemInfo += dtExcpList[i]["ItemName"].ToString() + ":" +
                                        double.Parse(dtExcpList[i]["PatrolData"].ToString()).ToString();
                                    if (dtRouteUnit.Select(" AppUnitID = " + dtExcpList[i]["RouteUnitID"].ToString()).Length != 0)
                                        model.ItemInfo += dtRouteUnit.Select(" AppUnitID = " + dtExcpList[i]["RouteUnitID"].ToString())[0]["UnitName"].ToString();
                                    model.ItemInfo += ";";
                                }
                                else
                                {
                                    // Other item types keep a logic ID in PatrolData: 3 or 3.0
                                    // both become 3 and are looked up in the route's logic data.
                                    // If no logic row matches, the text stays ItemName: with no
                                    // closing ';'.
                                    model.ItemInfo += dtExcpList[i]["ItemName"].ToString() + ":";
                                    int intLogicID = int.Parse(double.Parse(dtExcpList[i]["PatrolData"].ToString()).ToString());
                                    DataRow[] dtLogicArray = dtLogicData.Select(string.Format(" AppLogicID = {0} ", intLogicID));
                                    if (dtLogicArray.Length != 0)
                                        model.ItemInfo += dtLogicArray[0]["LogicName"].ToString() + ";";
                                }
                            }
                        }

                        // isAgent is copied as text for display.
                        model.IsAgent = dtAllOrigin.Rows[j]["isAgent"].ToString();

                        //添加到返回集合里
                        lstResult.Add(model);
                    }

                    //抛出数据处理完成事件
                    DataOriginReportEvent(lstResult);
                }

                //数据处理完成后抛出 NULL 值通知窗体结束加载数据
                DataOriginReportEvent(null);
            }
            else
            {
                //这里必须把NULL抛出去，这样才能通知窗体做出相关设置
                DataOriginReportEvent(null);
            }
        }
        /// <summary>
        /// 读取原始数据报表（完整开启新线程执行读取数据用于报表形式显示：不同的是此方法返回连接符分割的数据，不是真正的由单个单个数据组成）
        /// 多路径
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="RouteIDs">线路ID</param>
        /// <param name="addressNos">地址卡卡号连接字符串</param>
        /// <param name="userCardNos">人员卡卡号连接字符串</param>
        /// <param name="UnknownArsCardName">未知的地址卡名</param>
        /// <param name="UnknownUserCardName">未知的人员卡名</param>
        /// <param name="MeterType">事件类型</param>
        public void GetOriginMoreRoute(string startTime, string endTime, string RouteIDs, string addressNos, string userCardNos, string UnknownArsCardName, string UnknownUserCardName, int MeterType)
        {
            //先查询是否有增加列
            try
            {
                // Same EventName probe as GetPatrolRecordOrigin: the column is added when reading
                // it fails.
                string strSQl1 = "SELECT EventName FROM origin limit 0, 1; ";
                DbHelper.Query(strSQl1);
            }
            catch (Exception)
            {
                //执行SQL
                DbHelper.ExecuteSql("ALTER TABLE origin ADD COLUMN EventName VARCHAR(1000); ");
            }

            int PageSize = 50;
            StringBuilder sbCondition = new StringBuilder();
            StringBuilder sbSqlAll = new StringBuilder();
            StringBuilder sbSqlTotalNums = new StringBuilder();

            // Unlike the single-route version, RouteIDs is used as given and child routes are not
            // added; it must be a comma-separated list of numeric IDs.
            sbCondition.AppendFormat(" where  Time between '{0}' and '{1}' and RouteID in ({2}) ",
                startTime, endTime, RouteIDs);
            sbSqlAll.AppendFormat("select UnsionID, CardID, PatrolMan, Time, MeterID, RouteID, EventName, isAgent from origin ");
            // Count query with the same filters as sbCondition; both builders receive every
            // condition below so the total matches the rows read.
            sbSqlTotalNums.AppendFormat("select count(*) as nums from origin where Time between '{0}' and '{1}' and RouteID in ({2}) ",
                 startTime, endTime, RouteIDs);
            //先根据地址卡数量添加查询条件
            if (!string.IsNullOrEmpty(addressNos) && addressNos.Contains(","))
            {
                sbCondition.Append(" and CardID in (");
                sbSqlTotalNums.Append(" and CardID in (");

                string[] allAddressCards = addressNos.Split(',');
                foreach (string addressNo in allAddressCards)
                {
                    if (!string.IsNullOrEmpty(addressNo))
                    {
                        sbCondition.AppendFormat("'{0}',", addressNo);
                        sbSqlTotalNums.AppendFormat("'{0}',", addressNo);
                    }
                }

                sbCondition = sbCondition.Replace(sbCondition.ToString(), sbCondition.ToString().TrimEnd(','));
                sbCondition.Append(")");
                sbSqlTotalNums = sbSqlTotalNums.Replace(sbSqlTotalNums.ToString(), sbSqlTotalNums.ToString().TrimEnd(','));
                sbSqlTotalNums.Append(")");
            }
            else if (!string.IsNullOrEmpty(addressNos))
            {
                sbCondition.Append(string.Format(" AND CardID = '{0}' ", addressNos));
                sbSqlTotalNums.Append(string.Format(" AND CardID = '{0}' ", addressNos));
            }

            //再根据人员卡数量添加查询条件
            if (!string.IsNullOrEmpty(userCardNos) && userCardNos.Contains(","))
            {
                sbCondition.Append(" and PatrolMan in (");
                sbSqlTotalNums.Append(" and PatrolMan in (");
                string[] allUserCards = userCardNos.Split(',');
                foreach (string userCard in allUserCards)
                {
                    if (!string.IsNullOrEmpty(userCard))
                    {
                        sbCondition.AppendFormat("'{0}',", userCard);
                        sbSqlTotalNums.AppendFormat("'{0}',", userCard);
                    }
                }

                sbCondition = sbCondition.Replace(sbCondition.ToString(), sbCondition.ToString().TrimEnd(','));
                sbCondition.Append(")");
                sbSqlTotalNums = sbSqlTotalNums.Replace(sbSqlTotalNums.ToString(), sbSqlTotalNums.ToString().TrimEnd(','));
                sbSqlTotalNums.Append(")");
            }
            else if (!string.IsNullOrEmpty(userCardNos))
            {
                sbCondition.Append(string.Format(" AND PatrolMan = '{0}' ", userCardNos));
                sbSqlTotalNums.Append(string.Format(" AND PatrolMan = '{0}' ", userCardNos));
            }

            //所有搜索条件SQL
            sbSqlAll.Append(sbCondition.ToString());
            sbSqlAll.Append(" ORDER BY RouteID ASC, Time ASC ");

            //查询所有数据的条数
            int nNumberOfOrigin = int.Parse(DbHelper.GetSingle(sbSqlTotalNums.ToString()).ToString());

            //通知记录总数
            GetDataReportTotalRecordNumbersEvent(nNumberOfOrigin);

            //如果数据大于0
            if (nNumberOfOrigin > 0)
            {
                //先读取所有线路
                DataTable dtRoute = dalRoute.GetList("").Tables[0];
                DataTable dtOriginData = new DataTable();
                DataTable dtLogicData = new DataTable();
                DataTable dtRouteUnit = new DataTable();
                if (MeterType == 2)
                {
                    // Here the whole route list string is passed, and the result is taken from
                    // Tables[0].
                    dtOriginData = new origindata().GetExceptionDataByRoute(RouteIDs).Tables[0];
                }
                else if (MeterType == 3)
                {
                    dtOriginData = new origindata().GetItemDataByRoute(RouteIDs).Tables[0];
                    dtLogicData = new spotoptionitemgroup().GetRouteLogicData(RouteIDs).Tables[0];
                    dtRouteUnit = new routeunit().GetRouteUnit(RouteIDs).Tables[0];
                }

                //开始计算总的页数
                int nPageNumber = 0;
                nPageNumber += nNumberOfOrigin / PageSize;
                nPageNumber += nNumberOfOrigin % PageSize > 0 ? 1 : 0;

                //获取所有的地址卡数据和人员卡数据
                List<PatrolCS.Model.cards> lstAllCards = dalCard.GetModelList("");

                //获取所有人员数据
                DataTable dtAllUsers = dalUser.GetList("").Tables[0];

                DataTable dtAllOrigin = DbHelper.Query(sbSqlAll.ToString()).Tables[0];

                for (int nCountPage = 1; nCountPage <= nPageNumber; nCountPage++)
                {
                    // Same 50-row slicing as the single-route report: page n covers indexes (n -
                    // 1) * 50 up to the smaller of n * 50 and the row count.
                    int nSecondMaxCount = nCountPage * PageSize < dtAllOrigin.Rows.Count ? nCountPage * PageSize : dtAllOrigin.Rows.Count;

                    List<datareportorigindata> lstResult = new List<datareportorigindata>();
                    for (int j = (nCountPage - 1) * PageSize; j < nSecondMaxCount; j++)
                    {
                        //为模型赋值
                        datareportorigindata model = new datareportorigindata();
                        // Route name per row from the full route table; each RouteID in the rows
                        // must exist there.
                        model.RouteName = dtRoute.Select(string.Format(" RouteID = {0} ", dtAllOrigin.Rows[j]["RouteID"].ToString()))[0]["RouteName"].ToString();

                        model.AddressCardNo = dtAllOrigin.Rows[j]["CardID"].ToString();

                        model.UserCardNo = dtAllOrigin.Rows[j]["PatrolMan"].ToString();

                        if (!string.IsNullOrEmpty(dtAllOrigin.Rows[j]["Time"].ToString()))
                            model.PatrolTime = DateTime.Parse(dtAllOrigin.Rows[j]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                        model.DeviceNo = dtAllOrigin.Rows[j]["MeterID"].ToString();

                        //根据地址卡号找出地址卡名称
                        int nMeterId = 0;
                        if (lstAllCards != null && lstAllCards.Count > 0)
                        {
                            var itemArsCard = lstAllCards.Find(m => m.CardID == dtAllOrigin.Rows[j]["CardID"].ToString());
                            if (itemArsCard != null)
                            {
                                model.AddressName = itemArsCard.CardName;

                                nMeterId = itemArsCard.ID.Value;
                            }
                            else
                            {
                                model.AddressName = UnknownArsCardName;
                            }
                        }

                        //根据人员卡号找出人员名称-----------------------------------
                        if (dtAllUsers != null && dtAllUsers.Rows.Count > 0)
                        {
                            DataRow[] dtUsers = dtAllUsers.Select(string.Format(" CardID = '{0}' ", dtAllOrigin.Rows[j]["PatrolMan"]));
                            if (dtUsers != null && dtUsers.Length > 0)
                            {
                                model.UserName = dtUsers[0]["UserName"].ToString();
                                // This report also carries the user's Comments as UserRemark; an
                                // unmatched person card gets the placeholder name and an empty
                                // remark.
                                model.UserRemark = dtUsers[0]["Comments"].ToString();
                            }
                            else
                            {
                                model.UserName = UnknownUserCardName;
                                model.UserRemark = "";
                            }
                        }
                        //找出人员名称------------------------------------------------

                        //获取事件
                        string strUnsionID = dtAllOrigin.Rows[j]["UnsionID"].ToString();
                        if (MeterType == 1)
                        {
                            model.EventNames = dtAllOrigin.Rows[j]["EventName"].ToString();
                        }
                        else if (MeterType == 2 && dtOriginData.Rows.Count > 0)
                        {
                            DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' ", strUnsionID));
                            if (dtExcpList.Length > 0)
                            {
                                for (int i = 0; i < dtExcpList.Length; i++)
                                {
                                    model.EventNames += dtExcpList[i]["ExceptionName"].ToString() + ",";
                                }
                                model.EventNames = model.EventNames.TrimEnd(',');
                            }
                        }
                        else if (MeterType == 3 && dtOriginData.Rows.Count > 0)
                        {
                            // Same item formatting as GetPatrolRecordOrigin, keyed by UnsionID and
                            // the matched card ID.
                            DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' AND LocusID = {1} ", strUnsionID, nMeterId));
                            for (int i = 0; i < dtExcpList.Length; i++)
                            {
                                if (dtExcpList[i]["ItemType"].ToString() == "0")
                                {
                                    model.ItemInfo += dtExcpList[i]["ItemName"].ToString() + ":" +
                                        double.Parse(dtExcpList[i]["PatrolData"].ToString()).ToString();
                                    if (dtRouteUnit.Select(" AppUnitID = " + dtExcpList[i]["RouteUnitID"].ToString()).Length != 0)
                                        model.ItemInfo += dtRouteUnit.Select(" AppUnitID = " + dtExcpList[i]["RouteUnitID"].ToString())[0]["UnitName"].ToString();
                                    model.ItemInfo += ";";
                                }
                                else
                                {
                                    model.ItemInfo += dtExcpList[i]["ItemName"].ToString() + ":";
                                    int intLogicID = int.Parse(double.Parse(dtExcpList[i]["PatrolData"].ToString()).ToString());
                                    DataRow[] dtLogicArray = dtLogicData.Select(string.Format(" AppLogicID = {0} ", intLogicID));
                                    if (dtLogicArray.Length != 0)
                                        model.ItemInfo += dtLogicArray[0]["LogicName"].ToString() + ";";
                                }
                            }
                        }

                        model.IsAgent = dtAllOrigin.Rows[j]["isAgent"].ToString();

                        //添加到返回集合里
                        lstResult.Add(model);
                    }

                    //抛出数据处理完成事件
                    DelDataOriginMoreRouteEvent(lstResult);
                }

                //数据处理完成后抛出 NULL 值通知窗体结束加载数据
                DelDataOriginMoreRouteEvent(null);
            }
            else
            {
                //这里必须把NULL抛出去，这样才能通知窗体做出相关设置
                DelDataOriginMoreRouteEvent(null);
            }
        }
        #endregion --读取原始数据报表--

        #region --读取巡更统计数据--

        /// <summary>
        /// 读取巡更统计信息
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="routeId">线路编号</param>
        /// <param name="dtCards">地址卡数据集合</param>
        public void GetPatrolRecordSummaryInfo(string startTime, string endTime, int routeId, DataTable dtCards)
        {
            //判断当前查询的开始时间以内有多少个计划时间段
            datareportsummaryall returnModel = new datareportsummaryall();
            // Counters: nActualNum is on-time plus late, nConformityCompletionNum on-time only,
            // and AgentCheckNums counts matches whose isAgent is 1 in either group.
            int nShouldNum = 0, nActualNum = 0, nConformityCompletionNum = 0, lateCheckNums = 0, missCheckNums = 0, AgentCheckNums = 0;
            // No person filter is passed, so every section of every plan on the route is included.
            List<PlanTimeSection> lstCheckTimeSection = GetPlanTimeSections(routeId.ToString(), startTime, endTime, "");
            // Expected checks are every section times every address card: 6 sections and 4 cards
            // give 24.
            nShouldNum = lstCheckTimeSection.Count * dtCards.Rows.Count;

            List<datareportsummary_addressinfo> lstAddressCountInfo = new List<datareportsummary_addressinfo>();
            foreach (DataRow item in dtCards.Rows)
            {
                // One entry per card, each expecting one check per section; its actual and miss
                // counts grow in the loop below.
                datareportsummary_addressinfo model = new datareportsummary_addressinfo();
                model.AddressCardID = item["CardID"].ToString();
                model.AddressCardName = item["CardName"].ToString();
                model.ShouldCheckNums = lstCheckTimeSection.Count;
                model.ActualCheckNums = 0;
                model.MissCheckNums = 0;
                lstAddressCountInfo.Add(model);
            }

            //处理数据
            string strSql = string.Empty;
            // Timespan is the seconds from 1970-01-01 00:00:00 to the stored time with no
            // time-zone shift, the same scale GetTimespan uses for section bounds, so rows and
            // sections compare as plain numbers.
            if (DbHelper.SqlType == "mysql")
            {
                //先取时间戳
                strSql = string.Format("select *, TIMESTAMPDIFF(SECOND, '1970-1-1 0:0:0',Time) AS Timespan from origin where RouteID = {0} and Time between '{1}' and '{2}' order by Time asc",
                    routeId, startTime, endTime);
            }
            else
            {
                strSql = string.Format("select *, strftime('%s', [Time]) AS Timespan from origin where RouteID = {0} and [Time] between '{1}' and '{2}' order by Time asc",
                    routeId, startTime, endTime);
            }

            origin dalOrigin = new origin();
            DataTable dtAllData = DbHelper.Query(strSql).Tables[0];
            // Key on (Timespan, CardID): the assignment throws if two rows share both values. With
            // the key set, Select returns rows in key order, so the first match found below for a
            // card is its earliest row in the window.
            dtAllData.PrimaryKey = new DataColumn[] { dtAllData.Columns["Timespan"], dtAllData.Columns["CardID"] };

            //先循环计划找出 应到 实到 漏点
            foreach (PlanTimeSection item in lstCheckTimeSection)
            {
                // On-time window: section start minus AllowErrorTime minutes up to section end
                // plus AllowErrorTime minutes, in seconds. A 08:00 to 09:00 section with 5 allowed
                // minutes accepts 07:55:00 to 09:05:00.
                DataRow[] select1 = dtAllData.Select(string.Format("Timespan >= {0} AND Timespan <= {1}", item.StartDateTimespan - ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)), item.EndDateTimespan + ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60))));
                // Late window: after end plus AllowErrorTime up to end plus LateErrorTime. With 5
                // allowed and 30 late minutes, a 09:00 end gives a late window from just after
                // 09:05:00 to 09:30:00.
                DataRow[] select2 = dtAllData.Select(string.Format("Timespan > {0} AND Timespan <= {1}", item.EndDateTimespan + ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)), item.EndDateTimespan + ((item.PlanModel.LateErrorTime == null) ? (long?)null : (long?)(item.PlanModel.LateErrorTime.GetValueOrDefault() * 60))));

                //先找出计划线路下所有数据
                for (int i = 0; i < lstAddressCountInfo.Count; i++)
                {
                    // Only the first row of this card in each window is kept.
                    List<DataRow> lstCheckInList = new List<DataRow>();
                    if (select1 != null && select1.Length > 0)
                    {
                        //先查符合时间内的数据
                        for (int q = 0; q < select1.Length; q++)
                        {
                            if (select1[q]["CardID"].ToString() == lstAddressCountInfo[i].AddressCardID)
                            {
                                lstCheckInList.Add(select1[q]);
                                break;
                            }
                        }
                    }
                    List<DataRow> lstLateCheckInList = new List<DataRow>();
                    if (select2 != null && select2.Length > 0)
                    {
                        //先查符合时间内的数据
                        for (int q = 0; q < select2.Length; q++)
                        {
                            if (select2[q]["CardID"].ToString() == lstAddressCountInfo[i].AddressCardID)
                            {
                                lstLateCheckInList.Add(select2[q]);
                                break;
                            }
                        }
                    }
                    // On-time takes precedence over late: a card with rows in both windows counts
                    // as on-time, and only the on-time row is used.
                    if (lstCheckInList != null && lstCheckInList.Count > 0)
                    {
                        nActualNum++;
                        nConformityCompletionNum++;
                        if (lstCheckInList[0]["isAgent"].ToString() == "1")
                        {
                            AgentCheckNums++;
                        }
                        // The used row is then removed from dtAllData and both windows are
                        // selected again, so one check-in can fill only one card slot in one
                        // section even when sections' windows overlap.
                        lstAddressCountInfo[i].ActualCheckNums++;
                        //符合时间内移除数据
                        dtAllData.Rows.Remove(lstCheckInList[0]);
                        //下一个时间段内查找
                        select1 = dtAllData.Select(
                            string.Format(" Timespan >= {0} AND Timespan <= {1}",
                            item.StartDateTimespan - ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                            item.EndDateTimespan + ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60))));
                        select2 = dtAllData.Select(
                            string.Format(" Timespan > {0} AND Timespan <= {1} ",
                            item.EndDateTimespan + ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                            item.EndDateTimespan + ((item.PlanModel.LateErrorTime == null) ? (long?)null : (long?)(item.PlanModel.LateErrorTime.GetValueOrDefault() * 60))));
                    }
                    else if (lstLateCheckInList != null && lstLateCheckInList.Count > 0)
                    {
                        nActualNum++;
                        lateCheckNums++;
                        if (lstLateCheckInList[0]["isAgent"].ToString() == "1")
                        {
                            AgentCheckNums++;
                        }
                        // Late match: counted as actual and late, then removed and both windows
                        // reselected, as for on-time.
                        lstAddressCountInfo[i].ActualCheckNums++;
                        //符合时间内移除数据
                        dtAllData.Rows.Remove(lstLateCheckInList[0]);
                        //下一个时间段内查找
                        select1 = dtAllData.Select(
                            string.Format(" Timespan >= {0} AND Timespan <= {1}",
                            item.StartDateTimespan - ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                            item.EndDateTimespan + ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60))));
                        select2 = dtAllData.Select(
                            string.Format(" Timespan > {0} AND Timespan <= {1} ",
                            item.EndDateTimespan + ((item.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(item.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                            item.EndDateTimespan + ((item.PlanModel.LateErrorTime == null) ? (long?)null : (long?)(item.PlanModel.LateErrorTime.GetValueOrDefault() * 60))));
                    }
                    else
                    {
                        //漏检加1
                        missCheckNums++;
                        // A card with no row in either window is a miss for this section, both in
                        // the totals and on its own entry.
                        lstAddressCountInfo[i].MissCheckNums++;
                    }
                }
            }

            //统计完成使用委托返回
            returnModel.ListAddressCountInfo = lstAddressCountInfo;
            returnModel.ShouldCheckNums = nShouldNum;
            returnModel.ActualCheckNums = nActualNum;
            returnModel.QualifiedCheckNums = nConformityCompletionNum;
            returnModel.LateCheckNums = lateCheckNums;
            returnModel.MissCheckNums = missCheckNums;
            returnModel.AgentCheckNums = AgentCheckNums;

            // The single result is raised and then null, which tells the receiver the report is
            // complete.
            DataSummaryReportEvent(returnModel);
            DataSummaryReportEvent(null);
        }

        #endregion --读取巡更统计数据--

        #region --综合查询--

        /// <summary>
        /// 综合查询
        /// </summary>
        /// <param name="StartDateTime">计划开始时间</param>
        /// <param name="EndDateTime">计划结束时间</param>
        /// <param name="RouteIDs">线路ID</param>
        /// <param name="ArscardIDs">地址卡ID</param>
        /// <param name="UserCardIDs">用户卡ID</param>
        public void IntegratedSearch(string StartDateTime, string EndDateTime, string RouteIDs, string ArscardIDs, string UserCardIDs, List<int> lstState)
        {
            // Sections and cards are collected per route first, so the total can be reported
            // before any rows are matched.
            List<RouteTimesectionInfo> lstRouteTimesectionInfo = new List<RouteTimesectionInfo>();
            // RouteIDs is a comma-separated list of numeric IDs, used in IN (...) here and split
            // below.
            DataTable dtRoute = new route().GetList(string.Format(" RouteID IN ({0}) ", RouteIDs)).Tables[0];
            int nDataCount = 0;
            string[] lstRouteIDs = RouteIDs.Split(',');
            for (int i = 0; i < lstRouteIDs.Length; i++)
            {
                // Only cards still in use (Removed = 0) on this route. ArscardIDs, when given, is
                // pasted into IN (...), so it must already be a quoted list of card numbers.
                string strWhere = string.Format(" RS.RouteID = '{0}' AND C.Removed = 0 ", lstRouteIDs[i]);
                if (!string.IsNullOrEmpty(ArscardIDs))
                {
                    strWhere += string.Format(" AND C.CardID IN ({0}) ", ArscardIDs);
                }
                DataTable dtArscard = dalRouteSetting.GetRouteCardByCondition(strWhere).Tables[0];
                if (dtArscard.Rows.Count > 0)
                {
                    // UserCardIDs narrows per-person plans to the sections assigned to these cards
                    // (see GetPlanTimeSections).
                    List<PlanTimeSection> lstCheckTimeSection = GetPlanTimeSections(lstRouteIDs[i], StartDateTime, EndDateTime, UserCardIDs);
                    DataRow[] dtSelectRoute = dtRoute.Select(" RouteID = " + lstRouteIDs[i], " RouteID ASC ");
                    // A route missing from the route table is left out of the matching, but its
                    // sections times cards are still added to nDataCount.
                    if (dtSelectRoute.Length != 0)
                    {
                        lstRouteTimesectionInfo.Add(new RouteTimesectionInfo()
                        {
                            lstTimeSection = lstCheckTimeSection,
                            RouteID = int.Parse(lstRouteIDs[i]),
                            RouteName = dtSelectRoute[0]["RouteName"].ToString(),
                            dtArscard = dtArscard
                        }); ;
                    }
                    // Total expected rows: two routes with 10 sections × 3 cards and 5 sections ×
                    // 2 cards give 30 + 10 = 40.
                    nDataCount += lstCheckTimeSection.Count * dtArscard.Rows.Count;
                }
            }
            // The total is reported before any per-card event.
            GetDataReportTotalRecordNumbersEvent(nDataCount);

            if (nDataCount > 0)
            {
                StringBuilder sbOrigin = new StringBuilder();
                //查询统一的结果集合
                if (DbHelper.SqlType == "mysql")
                {
                    // One query for all selected routes, filtered like the sections; Timespan uses
                    // the same seconds-since-1970 scale as the section bounds.
                    sbOrigin.Append("SELECT *, TIMESTAMPDIFF(SECOND, '1970-1-1 0:0:0',Time) AS Timespan FROM origin ");
                    sbOrigin.AppendFormat("WHERE RouteID IN ({0}) AND Time BETWEEN '{1}' AND '{2}' ", RouteIDs, StartDateTime, EndDateTime);
                    if (!string.IsNullOrEmpty(ArscardIDs))
                        sbOrigin.AppendFormat("AND CardID IN ({0}) ", ArscardIDs);
                    if (!string.IsNullOrEmpty(UserCardIDs))
                        sbOrigin.AppendFormat("AND PatrolMan IN ({0}) ", UserCardIDs);
                    sbOrigin.Append("ORDER BY Time ASC; ");
                }
                else
                {
                    sbOrigin.Append("SELECT *, strftime('%s', [Time]) AS Timespan FROM origin ");
                    sbOrigin.AppendFormat("where RouteID IN ({0}) and [Time] between '{1}' and '{2}' ", RouteIDs, StartDateTime, EndDateTime);
                    if (!string.IsNullOrEmpty(ArscardIDs))
                        sbOrigin.AppendFormat("AND CardID IN ({0}) ", ArscardIDs);
                    if (!string.IsNullOrEmpty(UserCardIDs))
                        sbOrigin.AppendFormat("AND PatrolMan IN ({0}) ", UserCardIDs);
                    sbOrigin.Append("ORDER BY [Time] ASC; ");
                }

                origin dalOrigin = new origin();
                DataTable dtUnion = DbHelper.Query(sbOrigin.ToString()).Tables[0];
                try
                {
                    // Key on (Timespan, CardID, RouteID). If rows repeat that key the assignment
                    // throws; DeleteRepeatData then runs for each route on a thread-pool thread,
                    // and this report carries on without the key.
                    dtUnion.PrimaryKey = new DataColumn[] { dtUnion.Columns["Timespan"], dtUnion.Columns["CardID"], dtUnion.Columns["RouteID"] };
                }
                catch (Exception)
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(m =>
                    {
                        foreach (string item in lstRouteIDs)
                        {
                            new origin().DeleteRepeatData(int.Parse(item));
                        }
                    });
                }
                // Each route card gets one model; each of the route's sections adds one expected
                // check to it.
                foreach (var item in lstRouteTimesectionInfo)
                {
                    for (int i = 0; i < item.dtArscard.Rows.Count; i++)
                    {
                        datareportIntegratedSearch model = new datareportIntegratedSearch();
                        model.RouteID = item.RouteID;
                        model.RouteName = item.RouteName;
                        // Origin CardID values are matched against this card's CardNo column.
                        model.ArscardNo = item.dtArscard.Rows[i]["CardNo"].ToString();
                        model.ArscardName = item.dtArscard.Rows[i]["CardName"].ToString();
                        model.ShouldNum = 0;
                        model.QualifiedNum = 0;
                        model.LateNum = 0;
                        model.MissNum = 0;
                        model.AgentNum = 0;

                        foreach (PlanTimeSection timesectionItem in item.lstTimeSection)
                        {
                            model.ShouldNum++;

                            // Earliest on-time row for this card on this route, sorted by
                            // Timespan; it is removed so it cannot count again for a later
                            // section.
                            DataRow[] select1 = dtUnion.Select(
                                string.Format(" Timespan >= {0} AND Timespan <= {1} AND CardID = '{2}' AND RouteID = '{3}' ",
                                timesectionItem.StartDateTimespan - ((timesectionItem.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(timesectionItem.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                                timesectionItem.EndDateTimespan + ((timesectionItem.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(timesectionItem.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                                model.ArscardNo,
                                item.RouteID), " Timespan ASC, CardID ASC, RouteID ASC ");
                            if (select1 != null && select1.Length > 0)
                            {
                                model.QualifiedNum++;
                                dtUnion.Rows.Remove(select1[0]);
                            }
                            else
                            {
                                //超时
                                select1 = dtUnion.Select(
                                string.Format("Timespan > {0} AND Timespan <= {1} AND CardID = '{2}' AND RouteID = '{3}' ",
                                timesectionItem.EndDateTimespan + ((timesectionItem.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(timesectionItem.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                                timesectionItem.EndDateTimespan + ((timesectionItem.PlanModel.LateErrorTime == null) ? (long?)null : (long?)(timesectionItem.PlanModel.LateErrorTime.GetValueOrDefault() * 60)),
                                model.ArscardNo,
                                item.RouteID), " Timespan ASC, CardID ASC, RouteID ASC ");
                                // Otherwise the earliest row in the late window counts as late and
                                // is removed the same way; with no row in either window the
                                // section is a miss.
                                if (select1 != null && select1.Length > 0)
                                {
                                    model.LateNum++;
                                    dtUnion.Rows.Remove(select1[0]);
                                }
                                else
                                {
                                    model.MissNum++;
                                }
                            }
                        }
                        // Rates are per card over its sections, rounded to 2 decimals: 7 qualified
                        // of 9 expected gives 77.78%, 1 missed gives 11.11%. Late checks count in
                        // neither rate.
                        if (model.ShouldNum == 0)
                        {
                            model.QualifiedProportion = "0%";
                            model.MissProportion = "0%";
                        }
                        else
                        {
                            model.QualifiedProportion = Math.Round((double)model.QualifiedNum / (double)model.ShouldNum * 100, 2) + "%";
                            model.MissProportion = Math.Round((double)model.MissNum / (double)model.ShouldNum * 100, 2) + "%";
                        }

                        // One event per card, raised as soon as its counts are done.
                        DelIntegratedSearchEvent(model);
                    }
                }
            }

            // null is raised even when nDataCount is zero, ending the report.
            DelIntegratedSearchEvent(null);
        }

        #endregion --综合查询--

        #region --生成高级报表--

        /// <summary>
        /// 生成高级报表
        /// </summary>
        /// <param name="StartDatetime">开始时间</param>
        /// <param name="EndDatetime">结束时间</param>
        /// <param name="RouteIDInfo">线路编号组成的字符串，使用“;”加以连接</param>
        /// <param name="ArscardIDs">地址卡ID组成的字符串，使用“，”加以连接</param>
        /// <param name="UserIDs">人员ID组成的字符串，使用“，”加以连接</param>
        public DataTable GetDataSummarizing(string StartDatetime, string EndDatetime, string RouteIDInfo, string ArscardIDs = "", string UserIDs = "")
        {
            // Returns one row per route that has address cards; columns are untyped, and counts
            // and rates are stored as values.
            DataTable dtReturn = new DataTable();

            //定义表格列
            dtReturn.Columns.Add("startTime");
            dtReturn.Columns.Add("endTime");
            dtReturn.Columns.Add("routeName");
            dtReturn.Columns.Add("shouldCheckNum");
            dtReturn.Columns.Add("actualCheckNum");
            dtReturn.Columns.Add("qualifiedNum");
            dtReturn.Columns.Add("lateNums");
            dtReturn.Columns.Add("missNum");
            dtReturn.Columns.Add("qualificationRate");
            dtReturn.Columns.Add("planInfo");
            dtReturn.Columns.Add("routeID");

            DataTable dtArscard = null;
            DataTable dtRoutes = dalRoute.GetList("").Tables[0];
            DataTable dtUsers = null;
            // Quoted card list built from UserIDs, e.g. users holding cards C1 and C2 give
            // 'C1','C2'; it narrows the sections, not the origin rows.
            string UserCards = "";
            //先根据人员ID查询出所有人员卡号
            if (!string.IsNullOrEmpty(UserIDs))
            {
                dtUsers = dalUser.GetList(string.Format(" UserID IN ({0}) ", UserIDs)).Tables[0];
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    // The first card is written without a leading comma, the rest with one.
                    UserCards += i == 0 ? "'" + dtUsers.Rows[i]["CardID"].ToString() + "'" : ",'" + dtUsers.Rows[i]["CardID"].ToString() + "'";
                }
            }

            // RouteIDInfo separates route IDs with ';'; each piece must parse as an int.
            string[] allSolutions = RouteIDInfo.Split(';');
            for (int i = 0; i < allSolutions.Length; i++)
            {
                //获取开始时间、结束时间、线路名称、线路ID、应巡个数、实巡个数、合巡数、超时个数、漏检数、巡更计划名称
                int nShouldNum = 0;
                int nActualNum = 0;
                int nQualifiedNum = 0;
                int nLateNum = 0;
                int nMissNum = 0;
                int nAgentNum = 0;
                // Route ID for this row; a non-numeric piece throws here.
                int nCurRouteID = int.Parse(allSolutions[i]);
                DataRow drAdd = dtReturn.NewRow();
                drAdd["startTime"] = StartDatetime;
                drAdd["endTime"] = EndDatetime;

                //获取线路下的地址卡
                StringBuilder strBuilder = new StringBuilder();
                // Cards on the route via routesetting; ArscardIDs filters by the card table's ID
                // (C.ID), not by card number.
                strBuilder.Append("SELECT R.RouteID, R.RouteName, C.CardID, C.CardName FROM route AS R ");
                strBuilder.Append("INNER JOIN routesetting AS RS ON R.RouteID = RS.RouteID ");
                strBuilder.Append("INNER JOIN cards AS C ON RS.LocusID = C.ID ");
                strBuilder.AppendFormat("WHERE R.RouteID = {0} ", nCurRouteID);
                if (!string.IsNullOrEmpty(ArscardIDs))
                {
                    strBuilder.AppendFormat(" AND C.ID IN ({0}) ", ArscardIDs);
                }

                dtArscard = DbHelper.Query(strBuilder.ToString()).Tables[0];

                // A route without matching cards produces no row at all.
                if (dtArscard.Rows.Count == 0)
                {
                    continue;
                }

                // The first route row with this ID supplies the name; the route must exist.
                drAdd["routeName"] = dtRoutes.Select(string.Format(" RouteID = {0} ", nCurRouteID))[0]["RouteName"];
                drAdd["routeID"] = nCurRouteID;

                //获取所有查询时间内的计划
                List<PlanTimeSection> lstPlanDateTime = GetPlanTimeSections(nCurRouteID.ToString(), StartDatetime, EndDatetime, UserCards);

                // Expected checks are sections × cards, e.g. 8 sections and 3 cards give 24.
                nShouldNum = lstPlanDateTime.Count * dtArscard.Rows.Count;

                drAdd["shouldCheckNum"] = nShouldNum;

                string strSql = string.Empty;
                if (DbHelper.SqlType == "mysql")
                {
                    //先取时间戳
                    strSql = string.Format("select *, TIMESTAMPDIFF(SECOND, '1970-1-1 0:0:0',Time) AS Timespan from origin where RouteID = {0} and Time between '{1}' and '{2}' ",
                        nCurRouteID, StartDatetime, EndDatetime);
                    strSql += " order by Time asc ";
                }
                else
                {
                    strSql = string.Format("select *, strftime('%s', [Time]) AS Timespan from origin where RouteID = {0} and [Time] between '{1}' and '{2}' ",
                        nCurRouteID, StartDatetime, EndDatetime);
                    strSql += "order by Time asc ";
                }

                origin dalOrigin = new origin();
                DataTable dtAllData = DbHelper.Query(strSql).Tables[0];
                try
                {
                    // Key on Timespan alone. If two rows share a second the assignment throws;
                    // DeleteRepeatData is then called and, only when it returns 1, the rows are
                    // read again and keyed. Otherwise dtAllData is used without a key.
                    dtAllData.PrimaryKey = new DataColumn[] { dtAllData.Columns["Timespan"] };
                }
                catch (Exception)
                {
                    if (new origin().DeleteRepeatData(nCurRouteID) == 1)
                    {
                        dtAllData = DbHelper.Query(strSql.ToString()).Tables[0];
                        dtAllData.PrimaryKey = new DataColumn[] { dtAllData.Columns["Timespan"] };
                    }
                }

                // Same windows as the summary report, in seconds: start − AllowErrorTime×60 to end
                // + AllowErrorTime×60 for on-time, then up to end + LateErrorTime×60 for late.
                foreach (PlanTimeSection timeSectionItem in lstPlanDateTime)
                {
                    //先查找出计划时间内数据
                    DataRow[] select1 = dtAllData.Select(
                        string.Format(" Timespan >= {0} AND Timespan <= {1}",
                        timeSectionItem.StartDateTimespan - ((timeSectionItem.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(timeSectionItem.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        timeSectionItem.EndDateTimespan + ((timeSectionItem.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(timeSectionItem.PlanModel.AllowErrorTime.GetValueOrDefault() * 60))));
                    // Both windows are selected once per section.
                    DataRow[] select2 = dtAllData.Select(
                        string.Format(" Timespan > {0} AND Timespan <= {1}",
                        timeSectionItem.EndDateTimespan + ((timeSectionItem.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(timeSectionItem.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        timeSectionItem.EndDateTimespan + ((timeSectionItem.PlanModel.LateErrorTime == null) ? (long?)null : (long?)(timeSectionItem.PlanModel.LateErrorTime.GetValueOrDefault() * 60))));
                    //先循环出该计划所有的数据 3、正常数、漏检数、超时数
                    for (int j = 0; j < dtArscard.Rows.Count; j++)
                    {
                        // Unlike the summary and integrated reports, matched rows stay in
                        // dtAllData here, so one check-in can count for several sections whose
                        // windows overlap.
                        List<DataRow> lstCorrect = new List<DataRow>();
                        List<DataRow> lstOvertime = new List<DataRow>();

                        if (select1 != null && select1.Length > 0)
                        {
                            //先查符合时间内的数据
                            for (int q = 0; q < select1.Length; q++)
                            {
                                if (select1[q]["CardID"].ToString() == dtArscard.Rows[j]["CardID"].ToString())
                                {
                                    lstCorrect.Add(select1[q]);
                                    break;
                                }
                            }
                        }
                        if (select2 != null && select2.Length > 0)
                        {
                            //先查符合时间内的数据
                            for (int q = 0; q < select2.Length; q++)
                            {
                                if (select2[q]["CardID"].ToString() == dtArscard.Rows[j]["CardID"].ToString())
                                {
                                    lstOvertime.Add(select2[q]);
                                    break;
                                }
                            }
                        }
                        // On-time wins over late; an isAgent value of 1 adds to nAgentNum in
                        // either case.
                        if (lstCorrect != null && lstCorrect.Count > 0)
                        {
                            //符合时间内
                            nActualNum++;
                            nQualifiedNum++;
                            if (lstCorrect[0]["isAgent"].ToString() == "1")
                            {
                                nAgentNum++;
                            }
                        }
                        else if (lstOvertime != null && lstOvertime.Count > 0)
                        {
                            //超时计划
                            nActualNum++;
                            nLateNum++;
                            if (lstOvertime[0]["isAgent"].ToString() == "1")
                            {
                                nAgentNum++;
                            }
                        }
                        else
                        {
                            nMissNum++;
                        }
                    }
                }

                drAdd["actualCheckNum"] = nActualNum;
                drAdd["qualifiedNum"] = nQualifiedNum;
                drAdd["lateNums"] = nLateNum;
                drAdd["missNum"] = nMissNum;
                // Rounded to 2 decimals: 18 qualified of 24 expected gives 75%; no expected checks
                // gives 0%.
                drAdd["qualificationRate"] = nShouldNum == 0 ? "0%" : Math.Round((double)nQualifiedNum / (double)(nShouldNum) * 100, 2) + "%";

                // Plans on the route whose dates overlap the query (plan start ≤ query end and
                // plan end ≥ query start); their names are concatenated, each followed by ';'.
                DataTable dtPlanInfo = DbHelper.Query(string.Format("SELECT PlanName FROM planinfo WHERE RouteID = {0} AND StartDate <= '{1}' AND EndDate >= '{2}'",
                    nCurRouteID, EndDatetime, StartDatetime)).Tables[0];
                for (int j = 0; j < dtPlanInfo.Rows.Count; j++)
                {
                    drAdd["planInfo"] = drAdd["planInfo"].ToString() + dtPlanInfo.Rows[j]["PlanName"].ToString() + ";";
                }

                // The row is added only after all of its values are set.
                dtReturn.Rows.Add(drAdd);
            }
            return dtReturn;
        }

        #endregion

        #region 读取用户统计
        /// <summary>
        /// 用户统计报表
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="lstRouteID"></param>
        /// <param name="ArscardIDs"></param>
        /// <param name="UserIDs"></param>
        public void GetUserStatistic(string StartTime, string EndTime, string lstRouteID, string ArscardIDs, string UserIDs)
        {
            // Route IDs are separated by ';'.
            string[] strRouteIDs = lstRouteID.Split(';');
            DataTable dtRoute = dalRoute.GetList("").Tables[0];

            //然后读所有用户
            DataTable dtUsers = null;
            string UserCards = "";
            // UserIDs becomes a quoted card list for GetPlanTimeSections, as in
            // GetDataSummarizing.
            if (!string.IsNullOrEmpty(UserIDs))
            {
                dtUsers = dalUser.GetList(string.Format(" UserID IN ({0}) ", UserIDs)).Tables[0];
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    UserCards += i == 0 ? "'" + dtUsers.Rows[i]["CardID"].ToString() + "'" : ",'" + dtUsers.Rows[i]["CardID"].ToString() + "'";
                }
            }
            // The total reported here is the number of routes, not a row count.
            GetDataReportTotalRecordNumbersEvent(strRouteIDs.Length);
            // Totals accumulate across all routes in this one model.
            datauserstatistic model = new datauserstatistic();
            List<dataabsenteeism> lstMissData = new List<dataabsenteeism>();
            List<dataabsenteeism> lstAbsenteeism = new List<dataabsenteeism>();
            for (int i = 0; i < strRouteIDs.Length; i++)
            {
                //获取所有查询时间内的计划
                List<PlanTimeSection> lstPlanDateTime = GetPlanTimeSections(strRouteIDs[i], StartTime, EndTime, UserCards);

                //先查询所有原始数据，为提高效率所有的数据通过内存对比计算出来
                string strSql = string.Empty;
                if (DbHelper.SqlType == "mysql")
                {
                    //先取时间戳
                    strSql = string.Format("select *, TIMESTAMPDIFF(SECOND, '1970-1-1 0:0:0',Time) AS Timespan from origin where RouteID = {0} and Time between '{1}' and '{2}' order by Time asc",
                        strRouteIDs[i], StartTime, EndTime);
                }
                else
                {
                    strSql = string.Format("select *, strftime('%s', [Time]) AS Timespan from origin where RouteID = {0} and [Time] between '{1}' and '{2}' order by Time asc",
                        strRouteIDs[i], StartTime, EndTime);
                }
                // All rows of the route in range, matched in memory; rows are never removed in
                // this report.
                DataTable dtOrigin = DbHelper.Query(strSql).Tables[0];

                //先获取当前数据查询出来该线路应巡地址卡数据信息
                List<PatrolCS.Model.cards> lstCurrentArscards = new List<PatrolCS.Model.cards>();
                // Cards on the route, optionally narrowed by card table ID; a route with none is
                // skipped and adds nothing to the expected total.
                string strArscardsSql = "SELECT C.ID, C.CardID, C.CardName FROM routesetting AS RS INNER JOIN cards AS C ON RS.LocusID = C.ID WHERE RS.RouteID = " + strRouteIDs[i];
                if (!string.IsNullOrEmpty(ArscardIDs))
                {
                    strArscardsSql += " AND C.ID IN (" + ArscardIDs + ") ";
                }
                DataTable dtCurRoute = DbHelper.Query(strArscardsSql).Tables[0];
                if (dtCurRoute.Rows.Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < dtCurRoute.Rows.Count; j++)
                {
                    PatrolCS.Model.cards itemCard = new PatrolCS.Model.cards();
                    itemCard.ID = int.Parse(dtCurRoute.Rows[j]["ID"].ToString());
                    itemCard.CardID = dtCurRoute.Rows[j]["CardID"].ToString();
                    itemCard.CardName = dtCurRoute.Rows[j]["CardName"].ToString();
                    lstCurrentArscards.Add(itemCard);
                }

                // Expected checks grow by sections × cards for this route.
                model.ShouldUserNum += lstPlanDateTime.Count * lstCurrentArscards.Count;

                // Cycle numbers come from GetPlanTimeSections, which numbers each plan day (or
                // each interval window) separately; tracking starts from the first section's
                // cycle, or 1 when there are no sections.
                int nCurTimeCycle = lstPlanDateTime.Count > 0 ? lstPlanDateTime[0].PlanTimeCycle : 1;
                // Both lists are per route: misses of the current cycle, and the absence entries
                // built from them.
                lstMissData.Clear();
                lstAbsenteeism.Clear();
                // Becomes true once any card is checked in, on time or late, during the current
                // cycle.
                bool isExistCheckIn = false;
                foreach (PlanTimeSection itemPlanDateTime in lstPlanDateTime)
                {
                    //根据时间段筛选出来人员连接的字符
                    string strCurrentPersion = "";
                    // Cards of the people assigned to this section, quoted and comma-joined, so
                    // only their check-ins count for it.
                    for (int nPersionCount = 0; nPersionCount < itemPlanDateTime.PatrolUserCardNos.Count; nPersionCount++)
                    {
                        strCurrentPersion += nPersionCount == 0 ? string.Format("'{0}'", itemPlanDateTime.PatrolUserCardNos[nPersionCount]) : string.Format(",'{0}'", itemPlanDateTime.PatrolUserCardNos[nPersionCount]);
                    }
                    //先查找出计划时间内数据
                    DataRow[] select1 = dtOrigin.Select(
                        string.Format(" Timespan >= {0} AND Timespan <= {1} AND PatrolMan IN ({2}) ",
                        itemPlanDateTime.StartDateTimespan - ((itemPlanDateTime.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(itemPlanDateTime.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        itemPlanDateTime.EndDateTimespan + ((itemPlanDateTime.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(itemPlanDateTime.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        strCurrentPersion));
                    // Same windows as the other reports, additionally restricted to PatrolMan
                    // values in the assigned cards.
                    DataRow[] select2 = dtOrigin.Select(
                        string.Format(" Timespan > {0} AND Timespan <= {1} AND PatrolMan IN ({2}) ",
                        itemPlanDateTime.EndDateTimespan + ((itemPlanDateTime.PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(itemPlanDateTime.PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        itemPlanDateTime.EndDateTimespan + ((itemPlanDateTime.PlanModel.LateErrorTime == null) ? (long?)null : (long?)(itemPlanDateTime.PlanModel.LateErrorTime.GetValueOrDefault() * 60)),
                        strCurrentPersion));

                    //如果在一个线路计划里面，缺勤的时候要通知外面累加，并且清空此次循环所有的东西
                    if (itemPlanDateTime.PlanTimeCycle != nCurTimeCycle)
                    {
                        // On a new cycle, if nothing at all was checked in during the previous
                        // one, each of its misses becomes an absence entry, merged by assignee,
                        // plan, cycle and route: 2 sections × 3 cards all missed under one
                        // assignee give 6 misses but one absence entry. If any check-in happened,
                        // the misses stay only in MissTimes.
                        if (!isExistCheckIn)
                        {
                            //缺勤的时候需要通知
                            for (int nCount = 0; nCount < lstMissData.Count; nCount++)
                            {
                                dataabsenteeism modelT = null;
                                if (lstAbsenteeism.Count > 0)
                                {
                                    modelT = lstAbsenteeism.Find(p => p.PatrolUserOrTeam == lstMissData[nCount].PatrolUserOrTeam &&
                                        p.PlanName == lstMissData[nCount].PlanName && p.PlanTimeSectionCycle == lstMissData[nCount].PlanTimeSectionCycle &&
                                        p.RouteID == lstMissData[nCount].RouteID);
                                }
                                if (modelT == null)
                                {
                                    modelT = new dataabsenteeism();
                                    modelT.PatrolUserOrTeam = lstMissData[nCount].PatrolUserOrTeam;
                                    modelT.PlanName = lstMissData[nCount].PlanName;
                                    modelT.PlanTimeSectionCycle = lstMissData[nCount].PlanTimeSectionCycle;
                                    modelT.RouteID = lstMissData[nCount].RouteID;
                                    modelT.RouteName = lstMissData[nCount].RouteName;
                                    lstAbsenteeism.Add(modelT);
                                }
                            }
                        }
                        // Reset for the new cycle.
                        lstMissData.Clear();
                        nCurTimeCycle = itemPlanDateTime.PlanTimeCycle;
                        isExistCheckIn = false;
                    }

                    foreach (PatrolCS.Model.cards cItem in lstCurrentArscards)
                    {
                        //先查找出计划时间内数据

                        List<DataRow> lstCurrentCheckIn = new List<DataRow>();
                        if (select1 != null && select1.Length > 0)
                        {
                            // First row of this card in each window.
                            for (int selCount = 0; selCount < select1.Length; selCount++)
                            {
                                if (select1[selCount]["CardID"].ToString() == cItem.CardID)
                                {
                                    lstCurrentCheckIn.Add(select1[selCount]);
                                    break;
                                }
                            }
                        }
                        List<DataRow> lstCurrentCheckInOverTime = new List<DataRow>();
                        if (select2 != null && select2.Length > 0)
                        {
                            for (int selCount = 0; selCount < select2.Length; selCount++)
                            {
                                if (select2[selCount]["CardID"].ToString() == cItem.CardID)
                                {
                                    lstCurrentCheckInOverTime.Add(select2[selCount]);
                                    break;
                                }
                            }
                        }

                        // Any check-in, on time or late, counts as actual and marks the cycle as
                        // attended.
                        if (lstCurrentCheckIn.Count > 0 || lstCurrentCheckInOverTime.Count > 0)
                        {
                            model.ActualUserNum++;
                            if (!isExistCheckIn) isExistCheckIn = true;
                        }

                        if (lstCurrentCheckIn.Count > 0)
                        {
                            model.QualifiedUserNum++;
                        }
                        else if (lstCurrentCheckInOverTime.Count > 0)
                        {
                            model.LateTimes++;
                        }
                        else
                        {
                            // A miss is kept with the current cycle so it can become an absence
                            // entry if the whole cycle stays empty.
                            model.MissTimes++;
                            dataabsenteeism curModel = new dataabsenteeism();
                            curModel.PlanTimeSectionCycle = nCurTimeCycle;
                            curModel.PatrolUserOrTeam = itemPlanDateTime.PlanPatrolUserName;
                            curModel.PlanName = itemPlanDateTime.PlanName;
                            curModel.RouteID = int.Parse(strRouteIDs[i]);
                            // The route must exist in the route table for its name.
                            curModel.RouteName = dtRoute.Select(" RouteID = " + strRouteIDs[i])[0]["RouteName"].ToString();
                            lstMissData.Add(curModel);
                        }
                    }
                }

                // Flushes the route's last cycle the same way as a cycle change does.
                if (!isExistCheckIn)
                {
                    //缺勤的时候需要通知
                    for (int nCount = 0; nCount < lstMissData.Count; nCount++)
                    {
                        dataabsenteeism modelT = null;
                        if (lstAbsenteeism.Count > 0)
                        {
                            modelT = lstAbsenteeism.Find(p => p.PatrolUserOrTeam == lstMissData[nCount].PatrolUserOrTeam &&
                                p.PlanName == lstMissData[nCount].PlanName && p.PlanTimeSectionCycle == lstMissData[nCount].PlanTimeSectionCycle &&
                                p.RouteID == lstMissData[nCount].RouteID);
                        }
                        if (modelT == null)
                        {
                            modelT = new dataabsenteeism();
                            modelT.PatrolUserOrTeam = lstMissData[nCount].PatrolUserOrTeam;
                            modelT.PlanName = lstMissData[nCount].PlanName;
                            modelT.PlanTimeSectionCycle = lstMissData[nCount].PlanTimeSectionCycle;
                            modelT.RouteID = lstMissData[nCount].RouteID;
                            modelT.RouteName = lstMissData[nCount].RouteName;
                            lstAbsenteeism.Add(modelT);
                        }
                    }
                }

                // One absence event per route, raised only when that route produced entries.
                if (lstAbsenteeism.Count > 0) DelAbsenteeismEvent(lstAbsenteeism);
            }

            // Rate over all routes, rounded to 2 decimals: 45 qualified of 60 expected gives 75%.
            model.QualifiedRate = model.ShouldUserNum == 0 ? "0%" : Math.Round((double)model.QualifiedUserNum / (double)model.ShouldUserNum * 100, 2) + "%";
            //统计完成使用委托返回
            DataUserStatisticEvent(model);
            // The statistic is raised once; the null that ends the report is raised on the absence
            // event.
            DelAbsenteeismEvent(null);
        }

        #endregion 读取用户统计

        #region 读取异常统计

        /// <summary>
        /// 读取异常统计
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="lstRouteID"></param>
        /// <param name="ArscardIDs"></param>
        /// <param name="UserIDs"></param>
        public void GetException(string StartTime, string EndTime, string lstRouteID, string ArscardIDs = "", string UserIDs = "")
        {
            string[] strRouteID;
            DataTable dtRoute = null;
            DataTable dtUsers = null;
            // A ';'-separated route list is turned into a comma list for IN (...); with no list,
            // every route whose RouteID is not 1 is used.
            if (!string.IsNullOrEmpty(lstRouteID))
            {
                strRouteID = lstRouteID.Split(';');
                string strRoute = "";
                for (int j = 0; j < strRouteID.Length; j++)
                {
                    strRoute += j == 0 ? strRouteID[j] : "," + strRouteID[j];
                }
                dtRoute = new route().GetList(string.Format(" RouteID IN ({0}) ", strRoute)).Tables[0];
            }
            else
            {
                //先获取所有路线
                dtRoute = new route().GetList(" RouteID <> 1 ").Tables[0];
                strRouteID = new string[dtRoute.Rows.Count];
                for (int i = 0; i < dtRoute.Rows.Count; i++)
                {
                    strRouteID[i] = dtRoute.Rows[i]["RouteID"].ToString();
                }
            }

            string UserCards = "";
            //先根据人员ID查询出所有人员卡号
            if (!string.IsNullOrEmpty(UserIDs))
            {
                dtUsers = dalUser.GetList(string.Format(" UserID IN ({0}) ", UserIDs)).Tables[0];
                for (int k = 0; k < dtUsers.Rows.Count; k++)
                {
                    UserCards += k == 0 ? "'" + dtUsers.Rows[k]["CardID"].ToString() + "'" : ",'" + dtUsers.Rows[k]["CardID"].ToString() + "'";
                }
            }
            // The total is the number of routes; one DelExcptionEvent follows per route that has
            // cards.
            GetDataReportTotalRecordNumbersEvent(strRouteID.Length);
            //然后按照每条路线开始搜索合巡的数据
            for (int nCurrentRoute = 0; nCurrentRoute < strRouteID.Length; nCurrentRoute++)
            {
                // Entries for this route only; a fresh list per route.
                List<dataexception> lstResult = new List<dataexception>();
                //先查询当前路线下的所有原始数据记录
                StringBuilder strSqlOrigin = new StringBuilder();
                if (DbHelper.SqlType == "mysql")
                {
                    // Origin rows with card and user names joined in, and Timespan as seconds
                    // since 1970 for comparison with section bounds.
                    strSqlOrigin.Append("SELECT O.CardID, O.PatrolMan, O.`Time`,TIMESTAMPDIFF(SECOND, '1970-1-1 0:0:0', Time) AS Timespan, O.MeterID, O.RouteID, ");
                }
                else
                {
                    strSqlOrigin.Append("SELECT O.CardID, O.PatrolMan, O.Time, strftime('%s', O.Time) AS Timespan, O.MeterID, O.RouteID, ");
                }
                strSqlOrigin.Append("O.UnsionID, O.OriginID, C.ID AS SpotID, C.CardName, U.UserName, U.UserID AS UserID, O.EventName ");
                strSqlOrigin.Append("FROM origin AS O ");
                strSqlOrigin.Append("LEFT JOIN cards AS C ON O.CardID = C.CardID ");
                strSqlOrigin.Append("LEFT JOIN users AS U ON O.PatrolMan = U.CardID ");
                if (DbHelper.SqlType == "mysql")
                    strSqlOrigin.AppendFormat("WHERE O.RouteID = {0} AND O.`Time` between  '{1}' AND '{2}' ", strRouteID[nCurrentRoute], StartTime, EndTime);
                else
                    strSqlOrigin.AppendFormat("WHERE O.RouteID = {0} AND DATETIME(O.Time) between  '{1}' AND '{2}' ", strRouteID[nCurrentRoute], StartTime, EndTime);
                strSqlOrigin.Append(" ORDER BY O.Time ASC");
                DataTable dtORData = DbHelper.Query(strSqlOrigin.ToString()).Tables[0];

                //先获取当前数据查询出来该线路应巡地址卡数据信息
                List<PatrolCS.Model.cards> lstCurrentArscards = new List<PatrolCS.Model.cards>();
                // Route cards, optionally narrowed by card table ID; a route without any raises no
                // event.
                string strArscardsSql = "SELECT C.ID, C.CardID, C.CardName FROM routesetting AS RS INNER JOIN cards AS C ON RS.LocusID = C.ID WHERE RS.RouteID = " + strRouteID[nCurrentRoute];
                if (!string.IsNullOrEmpty(ArscardIDs))
                {
                    strArscardsSql += " AND C.ID IN (" + ArscardIDs + ") ";
                }
                DataTable dtCurRoute = DbHelper.Query(strArscardsSql).Tables[0];
                if (dtCurRoute.Rows.Count == 0)
                {
                    continue;
                }
                for (int i = 0; i < dtCurRoute.Rows.Count; i++)
                {
                    PatrolCS.Model.cards itemCard = new PatrolCS.Model.cards();
                    itemCard.ID = int.Parse(dtCurRoute.Rows[i]["ID"].ToString());
                    itemCard.CardID = dtCurRoute.Rows[i]["CardID"].ToString();
                    itemCard.CardName = dtCurRoute.Rows[i]["CardName"].ToString();
                    lstCurrentArscards.Add(itemCard);
                }

                //获取该线路下所有的计划
                List<PlanTimeSection> lstCheckTime = GetPlanTimeSections(strRouteID[nCurrentRoute], StartTime, EndTime, UserCards);

                //按时间段进行循环
                for (int i = 0; i < lstCheckTime.Count; i++)
                {
                    //先查询出该时间段内的所有数据
                    DataRow[] select1 = dtORData.Select(
                        string.Format(" Timespan >= {0} AND Timespan <= {1}",
                        lstCheckTime[i].StartDateTimespan - ((lstCheckTime[i].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstCheckTime[i].PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        lstCheckTime[i].EndDateTimespan + ((lstCheckTime[i].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstCheckTime[i].PlanModel.AllowErrorTime.GetValueOrDefault() * 60))), " Timespan ASC ");
                    // Windows as in the other reports; matched rows are not removed here, so only
                    // whether a card has a row in each window matters.
                    DataRow[] select2 = dtORData.Select(
                        string.Format(" Timespan > {0} AND Timespan <= {1}",
                        lstCheckTime[i].EndDateTimespan + ((lstCheckTime[i].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstCheckTime[i].PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        lstCheckTime[i].EndDateTimespan + ((lstCheckTime[i].PlanModel.LateErrorTime == null) ? (long?)null : (long?)(lstCheckTime[i].PlanModel.LateErrorTime.GetValueOrDefault() * 60))), " Timespan ASC ");

                    #region 先读正常巡更的点，如果没有巡更则看是否有超时的数据

                    // Each card is judged per section: an on-time row means no entry, otherwise a
                    // late row adds a late, otherwise a miss.
                    foreach (PatrolCS.Model.cards item in lstCurrentArscards)
                    {
                        List<DataRow> lstCurrentCheckIn = new List<DataRow>();
                        if (select1 != null && select1.Length > 0)
                        {
                            for (int nCards = 0; nCards < select1.Length; nCards++)
                            {
                                if (select1[nCards]["CardID"].ToString() == item.CardID)
                                {
                                    lstCurrentCheckIn.Add(select1[nCards]);
                                    break;
                                }
                            }
                        }
                        List<DataRow> lstCurrentCheckInOverTime = new List<DataRow>();
                        if (select2 != null && select2.Length > 0)
                        {
                            for (int nCards = 0; nCards < select2.Length; nCards++)
                            {
                                if (select2[nCards]["CardID"].ToString() == item.CardID)
                                {
                                    // All late rows of the card are collected, but only whether
                                    // there is at least one is used.
                                    lstCurrentCheckInOverTime.Add(select2[nCards]);
                                }
                            }
                        }
                        string strCardNo = item.CardID;
                        string strCardName = item.CardName;
                        // The route must exist in dtRoute or indexing [0] throws.
                        string strRouteName = dtRoute.Select(" RouteID = " + strRouteID[nCurrentRoute])[0]["RouteName"].ToString();
                        string strUserOrTeamNo = lstCheckTime[i].PlanPatrolUserName;
                        // Comma-joined cards of the assigned people, stored on new entries for
                        // display.
                        string strUserNos = "";
                        for (int j = 0; j < lstCheckTime[i].PatrolUserCardNos.Count; j++)
                        {
                            strUserNos += j == 0 ? lstCheckTime[i].PatrolUserCardNos[j] : "," + lstCheckTime[i].PatrolUserCardNos[j];
                        }

                        string PlanName = lstCheckTime[i].PlanName;
                        // Entries are merged by route, assignee name, card ID and plan name, so
                        // counts add up over sections: a card missed in 3 sections and late in 1
                        // under the same plan and assignee ends as one entry with MissTimes 3 and
                        // LateTimes 1.
                        if (lstCurrentCheckIn.Count == 0 && lstCurrentCheckInOverTime.Count > 0)
                        {
                            //超时
                            dataexception model = null;
                            if (lstResult.Count > 0)
                            {
                                model = lstResult.Find(m => m.RouteID == strRouteID[nCurrentRoute] && m.UserOrTeamName == strUserOrTeamNo
                                && m.ArscardID == item.ID && m.PlanName == PlanName);
                            }
                            if (model != null)
                            {
                                model.LateTimes++;
                            }
                            else
                            {
                                model = new dataexception();
                                model.ArscardID = item.ID.Value;
                                model.ArscardNo = strCardNo;
                                model.ArscardName = strCardName;
                                model.UserOrTeamName = strUserOrTeamNo;
                                model.UserCardNos = strUserNos;
                                model.PlanName = PlanName;
                                model.RouteID = strRouteID[nCurrentRoute];
                                model.RouteName = strRouteName;
                                model.MissTimes = 0;
                                model.LateTimes = 1;
                                model.StartTime = StartTime;
                                model.EndTime = EndTime;

                                lstResult.Add(model);
                            }
                        }
                        else if (lstCurrentCheckIn.Count == 0 && lstCurrentCheckInOverTime.Count == 0)
                        {
                            //漏检
                            dataexception model = null;
                            // Same merge key as the late branch, so late and miss counts can land
                            // on the same entry.
                            if (lstResult.Count > 0)
                            {
                                model = lstResult.Find(m => m.RouteID == strRouteID[nCurrentRoute] && m.UserOrTeamName == strUserOrTeamNo
                                && m.ArscardID == item.ID && m.PlanName == PlanName);
                            }
                            if (model != null)
                            {
                                model.MissTimes++;
                            }
                            else
                            {
                                model = new dataexception();
                                model.ArscardID = item.ID.Value;
                                model.ArscardNo = strCardNo;
                                model.ArscardName = strCardName;
                                model.UserOrTeamName = strUserOrTeamNo;
                                model.UserCardNos = strUserNos;
                                model.PlanName = PlanName;
                                model.RouteID = strRouteID[nCurrentRoute];
                                model.RouteName = strRouteName;
                                model.MissTimes = 1;
                                model.LateTimes = 0;
                                model.StartTime = StartTime;
                                model.EndTime = EndTime;
                                lstResult.Add(model);
                            }
                        }
                    }

                    #endregion 先读正常巡更的点，如果没有巡更则看是否有超时的数据
                }
                // Raised for every route with cards, even when its list is empty.
                DelExcptionEvent(lstResult);
            }
            // End marker after all routes.
            DelExcptionEvent(null);
        }

        #endregion 读取异常统计

        #region --生成统计报表--

        /// <summary>
        /// 生成巡更统计报表
        /// </summary>
        /// <param name="StatisticsType">统计方式，1代表按天，2代表按人，3代表按地址卡</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="routeId">线路编号</param>
        /// <param name="ArsCardInfo">地址卡信息组成的字符串，使用“，”加以连接</param>
        /// <param name="UserCardInfo">人员卡信息组成的字符串，使用“，”加以连接</param>
        public void GetPatrolRecordCountInfo(int StatisticsType, string startTime, string endTime, int routeId, string ArsCardInfo, string UserCardInfo)
        {
            // Both strings must parse as dates; the day loop steps from dtBegin by whole days,
            // keeping its time of day.
            DateTime dtBegin = DateTime.Parse(startTime);
            DateTime dtEnd = DateTime.Parse(endTime);

            //存储地址卡信息
            List<string> lstArsInfo = new List<string>();
            // ArsCardInfo holds ';'-separated items of the form cardNo,cardName; empty items are
            // dropped, and each kept item needs both parts because index [1] is read.
            string[] arsInfo = ArsCardInfo.Split(new char[] { ';' });
            for (int i = 0; i < arsInfo.Length; i++)
            {
                if (!string.IsNullOrEmpty(arsInfo[i]))
                    lstArsInfo.Add(arsInfo[i]);
            }
            //存储人员卡信息
            List<string> lstUserInfo = new List<string>();
            // UserCardInfo holds ';'-separated items of the form cardNo,userName.
            string[] userInfo = UserCardInfo.Split(new char[] { ';' });
            for (int i = 0; i < userInfo.Length; i++)
            {
                if (!string.IsNullOrEmpty(userInfo[i]))
                    lstUserInfo.Add(userInfo[i]);
            }

            StringBuilder strSqlOrigin = new StringBuilder();
            strSqlOrigin.Append("SELECT O.* FROM origin AS O ");
            strSqlOrigin.Append("WHERE Time BETWEEN '" + startTime + "' AND '" + endTime + "' AND RouteID = " + routeId.ToString());
            strSqlOrigin.Append(" ORDER BY O.Time ASC ");
            // All rows of the route in range, ordered by time; they are split per day, card and
            // person in memory.
            DataTable dtResult = DbHelper.Query(strSqlOrigin.ToString()).Tables[0];

            // With no rows at all, only null is raised.
            if (dtResult.Rows.Count == 0)
            {
                DataCountReportEvent(null);
            }
            else
            {
                // A day is included while its date-time, carrying dtBegin's time of day, is not
                // after dtEnd: from 08:30 on day D to 10:00 on D+2 gives D, D+1 and D+2, but
                // ending 08:00 on D+2 gives only D and D+1.
                for (DateTime i = dtBegin; i <= dtEnd; i = i.AddDays(1))
                {
                    // Types 1, 2 and 3 loop cards first; any other value loops people first and
                    // then cards.
                    if (StatisticsType == 1 || StatisticsType == 2 || StatisticsType == 3)
                    {
                        foreach (string arsItem in lstArsInfo)
                        {
                            //这里先写分地址卡、日期的统计
                            if (StatisticsType == 1 || StatisticsType == 2)
                            {
                                // Types 1 and 2 give one model per card and day with no person
                                // filter: the number of check-ins between 00:00:00 and 23:59:59
                                // and each one's time as HH:mm:ss.
                                DataRow[] lstFirstSearchArsCards = dtResult.Select(string.Format(" CardID = '{0}' AND Time >= '{1}' AND Time <= '{2}' ",
                                arsItem.Split(',')[0], i.ToString("yyyy-MM-dd") + " 00:00:00", i.ToString("yyyy-MM-dd") + " 23:59:59"), " CardID ASC, Time ASC ");

                                datacountpostdata model = new datacountpostdata();
                                model.AddressCardNo = arsItem.Split(',')[0];
                                model.AddressCardName = arsItem.Split(',')[1];
                                model.PatrolDate = i.ToString("yyyy-MM-dd");
                                model.CountNumbers = lstFirstSearchArsCards.Length;
                                for (int j = 0; j < lstFirstSearchArsCards.Length; j++)
                                {
                                    model.ListPatrolTimePoints.Add(DateTime.Parse(lstFirstSearchArsCards[j]["Time"].ToString()).ToString("HH:mm:ss"));
                                }
                                DataCountReportEvent(model);
                            }
                            else
                            {
                                //这里按照人员卡区分
                                for (int j = 0; j < lstUserInfo.Count; j++)
                                {
                                    string[] userItem = lstUserInfo[j].Split(',');

                                    // Type 3 splits each card's day by person: one model per card,
                                    // person and day.
                                    DataRow[] lstFirstSearchArsCards = dtResult.Select(string.Format(" CardID = '{0}' AND Time >= '{1}' AND Time <= '{2}' AND PatrolMan = '{3}' ",
                                        arsItem.Split(',')[0],
                                        i.ToString("yyyy-MM-dd") + " 00:00:00",
                                        i.ToString("yyyy-MM-dd") + " 23:59:59",
                                        userItem[0]), " CardID ASC, Time ASC, PatrolMan ASC ");

                                    datacountpostdata model = new datacountpostdata();
                                    model.AddressCardNo = arsItem.Split(',')[0];
                                    model.AddressCardName = arsItem.Split(',')[1];
                                    model.UserCardName = userItem[1];
                                    model.PatrolDate = i.ToString("yyyy-MM-dd");
                                    model.CountNumbers = lstFirstSearchArsCards.Length;
                                    for (int z = 0; z < lstFirstSearchArsCards.Length; z++)
                                    {
                                        model.ListPatrolTimePoints.Add(DateTime.Parse(lstFirstSearchArsCards[z]["Time"].ToString()).ToString("HH:mm:ss"));
                                    }
                                    DataCountReportEvent(model);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < lstUserInfo.Count; j++)
                        {
                            string[] userItem = lstUserInfo[j].Split(',');

                            foreach (string arsItem in lstArsInfo)
                            {
                                // Same selection as type 3; only the nesting differs, so models
                                // come out grouped by person.
                                DataRow[] lstFirstSearchArsCards = dtResult.Select(string.Format(" CardID = '{0}' AND Time >= '{1}' AND Time <= '{2}' AND PatrolMan = '{3}' ",
                                    arsItem.Split(',')[0],
                                    i.ToString("yyyy-MM-dd") + " 00:00:00",
                                    i.ToString("yyyy-MM-dd") + " 23:59:59",
                                    userItem[0]), " CardID ASC, Time ASC, PatrolMan ASC ");

                                datacountpostdata model = new datacountpostdata();
                                model.AddressCardNo = arsItem.Split(',')[0];
                                model.AddressCardName = arsItem.Split(',')[1];
                                model.UserCardName = userItem[1];
                                model.PatrolDate = i.ToString("yyyy-MM-dd");
                                model.CountNumbers = lstFirstSearchArsCards.Length;
                                for (int z = 0; z < lstFirstSearchArsCards.Length; z++)
                                {
                                    model.ListPatrolTimePoints.Add(DateTime.Parse(lstFirstSearchArsCards[z]["Time"].ToString()).ToString("HH:mm:ss"));
                                }
                                DataCountReportEvent(model);
                            }
                        }
                    }
                }

                // End marker after all days.
                DataCountReportEvent(null);
            }
        }

        #endregion --生成统计报表--

        #region -- 获取查询两--

        /// <summary>
        /// 获取查询数据 根据：线路ID、地址卡编号、人员编号查询
        /// </summary>
        /// <param name="cardIds">地址卡编号</param>
        /// <param name="userCards">人员编号</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="routeID">线路编号</param>
        /// <param name="patrolType">巡更类型</param>
        /// <param name="MeterType">更新类型</param>
        /// <param name="IsCheckTimeSequence">是否检查顺序</param>
        public void GetPatrolRcordCheckResultByPlan(string cardIds, string userCards, string startTime, string endTime, int routeID,
            string patrolType, int MeterType, bool IsCheckTimeSequence)
        {
            try
            {
                // Time of the last accepted check-in in card order, used by the sequence check; it
                // carries over from one section to the next.
                DateTime dtLast = new DateTime();

                //初始化dal类
                route dalRoute = new route();
                // Single route model; its RouteName is copied into every result.
                var routes = dalRoute.GetModel(string.Format(" RouteID={0}", routeID));
                cards dalCards = new cards(false);
                List<PatrolCS.Model.cards> lstCardModels = dalCards.GetModelList("");
                users dalUser = new users();
                DataTable dtUsers = dalUser.GetList("").Tables[0];
                planpatroluserinfo dalUserInfo = new planpatroluserinfo();
                planpatrolteaminfo dalTeamInfo = new planpatrolteaminfo();

                List<string> lstCards = new List<string>();

                // Both bounds are reformatted to yyyy-MM-dd HH:mm:ss before being put into SQL and
                // passed to GetPlanTimeSections.
                startTime = DateTime.Parse(startTime).ToString("yyyy-MM-dd HH:mm:ss");
                endTime = DateTime.Parse(endTime).ToString("yyyy-MM-dd HH:mm:ss");

                //SQL语句
                StringBuilder strSqlOrigin = new StringBuilder();
                if (DbHelper.SqlType == "mysql")
                {
                    strSqlOrigin.Append("SELECT O.CardID, O.PatrolMan, O.`Time`,TIMESTAMPDIFF(SECOND, '1970-1-1 0:0:0', Time) AS Timespan, O.MeterID, O.RouteID, ");
                }
                else
                {
                    strSqlOrigin.Append("SELECT O.CardID, O.PatrolMan, O.Time, strftime('%s', O.Time) AS Timespan, O.MeterID, O.RouteID, ");
                }
                strSqlOrigin.Append("O.UnsionID, O.OriginID, C.ID AS SpotID, C.CardName, U.UserName, U.UserID AS UserID, O.EventName ");
                strSqlOrigin.Append("FROM origin AS O ");
                strSqlOrigin.Append("LEFT JOIN cards AS C ON O.CardID = C.CardID ");
                strSqlOrigin.Append("LEFT JOIN users AS U ON O.PatrolMan = U.CardID ");
                if (DbHelper.SqlType == "mysql")
                    strSqlOrigin.AppendFormat("WHERE O.RouteID = '{0}' AND O.`Time` between '{1}' AND '{2}' ", routeID, startTime, endTime);
                else
                    strSqlOrigin.AppendFormat("WHERE O.RouteID = '{0}' AND DATETIME(O.Time) between '{1}' AND '{2}' ", routeID, startTime, endTime);

                string CardNos = "";

                // cardIds is a comma list of card numbers; their order is kept in lstCards and is
                // the order used for results and for the sequence check. With no cards, nothing is
                // reported.
                if (!string.IsNullOrEmpty(cardIds))
                {
                    foreach (string item in cardIds.Split(','))
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            CardNos = CardNos + "'" + item + "',";
                            lstCards.Add(item);
                        }
                    }
                    CardNos = CardNos.TrimEnd(',');
                    strSqlOrigin.AppendFormat(" AND O.CardID IN({0})", CardNos);
                }

                string UserNos = "";
                // userCards only narrows which sections apply; origin rows are not filtered by
                // person.
                if (!string.IsNullOrEmpty(userCards))
                {
                    foreach (string item in userCards.Split(','))
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            UserNos = UserNos + "'" + item + "',";
                        }
                    }
                    UserNos = UserNos.TrimEnd(',');
                }

                strSqlOrigin.Append(" ORDER BY O.Time ASC");

                DataTable dtORData = null;

                dtORData = DbHelper.Query(strSqlOrigin.ToString()).Tables[0];
                try
                {
                    // Key on (Timespan, CardID). On duplicates the assignment throws;
                    // DeleteRepeatData runs and, if it returns 1, rows are read again and keyed,
                    // otherwise the method returns without raising any data event.
                    dtORData.PrimaryKey = new DataColumn[] { dtORData.Columns["Timespan"], dtORData.Columns["CardID"] };
                }
                catch (Exception)
                {
                    if (new origin().DeleteRepeatData(routeID) == 1)
                    {
                        dtORData = DbHelper.Query(strSqlOrigin.ToString()).Tables[0];
                        dtORData.PrimaryKey = new DataColumn[] { dtORData.Columns["Timespan"], dtORData.Columns["CardID"] };
                    }
                    else
                        return;
                }

                DataTable dtOriginData = null;
                DataTable dtLogicData = new DataTable();
                DataTable dtRouteUnit = new DataTable();

                // Extra event data is loaded only when rows exist. A result reads dtOriginData
                // only after a row was found, which means rows existed at this point, so
                // dtOriginData is set whenever MeterType 2 or 3 reads it.
                if (dtORData.Rows.Count > 0)
                {
                    if (MeterType == 2)
                    {
                        dtOriginData = new origindata().GetExceptionDataByRoute(routeID);
                    }
                    else if (MeterType == 3)
                    {
                        dtOriginData = new origindata().GetItemDataByRoute(routeID).Tables[0];
                        dtLogicData = new spotoptionitemgroup().GetRouteLogicData(routeID.ToString()).Tables[0];
                        dtRouteUnit = new routeunit().GetRouteUnit(routeID.ToString()).Tables[0];
                    }
                }

                // Counts results that pass the patrolType filter; reported as the total again at
                // the end.
                int nResultCount = 0;

                //计算出查询间隔内的所有巡更计划
                List<PlanTimeSection> lstPlanDateTime = GetPlanTimeSections(routeID.ToString(), startTime, endTime, UserNos);
                
                // First total is the number of section-card pairs, before filtering by patrolType.
                GetDataReportTotalRecordNumbersEvent(lstPlanDateTime.Count * lstCards.Count);
                //然后循环每个计划分析数据--------
                for (int n = 0; n < lstPlanDateTime.Count; n++)
                {
                    List<datasearchpostdata> lstResult = new List<datasearchpostdata>();
                    //查找出该计划的所有数据
                    DataRow[] select1 = dtORData.Select(string.Format("Timespan >={0} AND Timespan <={1}",
                        lstPlanDateTime[n].StartDateTimespan - ((lstPlanDateTime[n].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        lstPlanDateTime[n].EndDateTimespan + ((lstPlanDateTime[n].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.AllowErrorTime.GetValueOrDefault() * 60))), " Timespan ASC ");
                    // Both windows sorted by Timespan; with 5 allowed and 30 late minutes, a 08:00
                    // to 09:00 section accepts 07:55:00 to 09:05:00 on time and up to 09:30:00
                    // late.
                    DataRow[] select2 = dtORData.Select(string.Format("Timespan>{0} AND Timespan <={1}",
                        lstPlanDateTime[n].EndDateTimespan + ((lstPlanDateTime[n].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                        lstPlanDateTime[n].EndDateTimespan + ((lstPlanDateTime[n].PlanModel.LateErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.LateErrorTime.GetValueOrDefault() * 60))), " Timespan ASC ");

                    string patrolUser = lstPlanDateTime[n].PlanPatrolUserName;
                    // PatrolUserModel decides how the person is checked: 2 compares against the
                    // team's member names, any other value against the section's assigned name.
                    int modelUser = int.Parse(lstPlanDateTime[n].PlanModel.PatrolUserModel.ToString());
                    foreach (string cardNo in lstCards)
                    {
                        // All of this card's rows in each window are collected; the last one, i.e.
                        // the latest, is the one reported.
                        List<DataRow> lstOkByTime = new List<DataRow>();
                        if (select1 != null && select1.Length > 0)
                        {
                            for (int i = 0; i < select1.Length; i++)
                            {
                                if (select1[i]["CardID"].ToString() == cardNo)
                                {
                                    lstOkByTime.Add(select1[i]);
                                }
                            }
                        }

                        List<DataRow> lstErrorByTime = new List<DataRow>();
                        if (select2 != null && select2.Length > 0)
                        {
                            for (int i = 0; i < select2.Length; i++)
                            {
                                if (select2[i]["CardID"].ToString() == cardNo)
                                {
                                    lstErrorByTime.Add(select2[i]);
                                }
                            }
                        }

                        //检查故障存储
                        int patrolResult = -2;
                        // Result codes: 0 on time, 1 late, 2 missed, 3 wrong person, 4 out of card
                        // order; -2 means no row found yet and leads to 2.
                        List<DataRow> lstFound = new List<DataRow>();
                        lstFound.Clear();
                        if (lstOkByTime != null && lstOkByTime.Count > 0)
                        {
                            patrolResult = 0;
                            lstFound = lstOkByTime;
                        }
                        else if (lstErrorByTime != null && lstErrorByTime.Count > 0)
                        {
                            patrolResult = 1;
                            lstFound = lstErrorByTime;
                        }

                        string routeName = routes.RouteName;
                        string planStart = lstPlanDateTime[n].StartDate.ToString("yyyy-MM-dd HH:mm:ss");
                        string planEnd = lstPlanDateTime[n].EndtDate.ToString("yyyy-MM-dd HH:mm:ss");
                        string CardNo = cardNo;

                        datasearchpostdata result = new datasearchpostdata();

                        result.PlanUserName = patrolUser;

                        if (patrolResult > -2)
                        {
                            // Latest row in the chosen window.
                            DataRow dr = lstFound[lstFound.Count - 1];
                            //计划类型，比如哪条路线，哪条计划
                            result.RouteName = routeName;
                            result.PlanStartTime = planStart;
                            result.PlanEndTime = planEnd;
                            //地址卡类型
                            result.AddressCardNo = CardNo;
                            result.AddressName = dr["CardName"].ToString();
                            string userName = dr["UserName"].ToString();
                            result.PatrolUserName = userName;
                            result.PatrolTime = dr["Time"].ToString();

                            // Team mode: the checker's user name must be one of the team's member
                            // names. Otherwise, including per-person and mode 1 plans, it must
                            // equal the section's assigned name, ignoring case.
                            if (modelUser == 2) //按照团队巡更方式
                            {
                                if (!lstPlanDateTime[n].PatrolTeamUserNames.Contains(userName))
                                {
                                    patrolResult = 3;
                                }
                            }
                            else
                            {
                                if (patrolUser.ToLower() != userName.ToLower())
                                {
                                    patrolResult = 3;
                                }
                            }

                            // Sequence check in lstCards order. The first card sets the reference
                            // time; a later card checked before it gets 4, else becomes the new
                            // reference. Cards A, B, C at 08:10, 08:05, 08:20: B gets 4 and the
                            // reference stays 08:10, C passes. This runs after the person check,
                            // so 4 replaces 3.
                            if (IsCheckTimeSequence)
                            {
                                if (lstCards.IndexOf(cardNo) == 0)
                                {
                                    dtLast = DateTime.Parse(dr["Time"].ToString());
                                }
                                else
                                {
                                    DateTime dtCurrent = DateTime.Parse(dr["Time"].ToString());

                                    if (dtCurrent < dtLast)
                                        patrolResult = 4;
                                    else
                                        dtLast = dtCurrent;
                                }
                            }

                            // Stored as text so the patrolType test below can use Contains.
                            result.PatrolResult = patrolResult.ToString();

                            //事件类型
                            if (MeterType == 1)
                            {
                                result.EventInfo = dr["EventName"].ToString();
                            }
                            else if (MeterType == 2 && dtOriginData.Rows.Count > 0)
                            {
                                // Exception names of this record, comma-joined.
                                DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' ", dr["UnsionID"]));
                                if (dtExcpList.Length > 0)
                                {
                                    for (int i = 0; i < dtExcpList.Length; i++)
                                    {
                                        result.EventInfo += dtExcpList[i]["ExceptionName"].ToString() + ",";
                                    }
                                    result.EventInfo = result.EventInfo.TrimEnd(',');
                                }
                            }
                            else if (MeterType == 3 && dtOriginData.Rows.Count > 0)
                            {
                                // Item readings of this record and card, formatted as in the
                                // origin report but separated by line breaks.
                                DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' AND LocusID = {1} ", dr["UnsionID"], dr["SpotID"]));
                                for (int i = 0; i < dtExcpList.Length; i++)
                                {
                                    if (i != 0) result.ItemInfo += "\r\n";
                                    if (dtExcpList[i]["ItemType"].ToString() == "0")
                                    {
                                        result.ItemInfo += dtExcpList[i]["ItemName"].ToString() + ":" +
                                            double.Parse(dtExcpList[i]["PatrolData"].ToString()).ToString();
                                        if (dtRouteUnit.Select(" AppUnitID = " + dtExcpList[i]["RouteUnitID"].ToString()).Length != 0)
                                            result.ItemInfo += dtRouteUnit.Select(" AppUnitID = " + dtExcpList[i]["RouteUnitID"].ToString())[0]["UnitName"].ToString();
                                        result.ItemInfo += ";";
                                    }
                                    else
                                    {
                                        result.ItemInfo += dtExcpList[i]["ItemName"].ToString() + ":";
                                        int intLogicID = int.Parse(double.Parse(dtExcpList[i]["PatrolData"].ToString()).ToString());
                                        DataRow[] dtLogicArray = dtLogicData.Select(string.Format(" AppLogicID = {0} ", intLogicID));
                                        if (dtLogicArray.Length != 0)
                                            result.ItemInfo += dtLogicArray[0]["LogicName"].ToString() + ";";
                                    }
                                }
                            }

                            // The reported row is removed and both windows are selected again, so
                            // it cannot be matched again in this or a later section.
                            dtORData.Rows.Remove(dr);

                            select1 = dtORData.Select(string.Format("Timespan >={0} AND Timespan <={1}",
                                lstPlanDateTime[n].StartDateTimespan - ((lstPlanDateTime[n].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                                lstPlanDateTime[n].EndDateTimespan + ((lstPlanDateTime[n].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.AllowErrorTime.GetValueOrDefault() * 60))), " Timespan ASC ");
                            select2 = dtORData.Select(string.Format("Timespan>{0} AND Timespan <={1}",
                                lstPlanDateTime[n].EndDateTimespan + ((lstPlanDateTime[n].PlanModel.AllowErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.AllowErrorTime.GetValueOrDefault() * 60)),
                                lstPlanDateTime[n].EndDateTimespan + ((lstPlanDateTime[n].PlanModel.LateErrorTime == null) ? (long?)null : (long?)(lstPlanDateTime[n].PlanModel.LateErrorTime.GetValueOrDefault() * 60))), " Timespan ASC ");
                        }
                        else
                        {
                            // No row in either window: a missed check with empty person, time and
                            // event text; the card name comes from the full card list when the
                            // card exists there.
                            result.RouteName = routeName;
                            result.PlanStartTime = planStart;
                            result.PlanEndTime = planEnd;
                            result.AddressCardNo = CardNo;
                            result.PatrolUserName = "";
                            result.PatrolTime = "";
                            result.PatrolResult = "2";
                            result.EventInfo = "";

                            var addressCard = lstCardModels.FindAll(m => m.CardID == cardNo);
                            if (addressCard != null && addressCard.Count > 0)
                            {
                                string addressCardName = addressCard[0].CardName;
                                result.AddressName = addressCardName;
                            }
                        }

                        // patrolType is a string of wanted result digits: 012 keeps on-time, late
                        // and missed but drops 3 and 4. All codes are single digits, so Contains
                        // is enough.
                        if (patrolType.Contains(result.PatrolResult))
                        {
                            //返回结果
                            lstResult.Add(result);
                            nResultCount++;
                        }
                    }

                    // One event per section, even when none of its results passed the filter.
                    DataSearchReportEvent(lstResult);
                }

                //通知报表数据已经处理完毕结束加载
                DataSearchReportEvent(null);
                // After the null end marker, the total event is raised again with the filtered
                // count, so receivers get two totals.
                GetDataReportTotalRecordNumbersEvent(nResultCount);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion -- 获取查询数据根据：线路ID、地址卡编号、人员编号--

        #region --获取计划

        /// <summary>
        /// 读取时间区间可用的时间段
        /// </summary>
        /// <param name="routeId">当前路线</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>符合条件的计划时间段</returns>
        private List<PlanTimeSection> GetPlanTimeSections(string routeId, string startTime, string endTime, string userCardNos)
        {
            // Plans are expanded into windows, each with start and end times, second counts from
            // GetTimespan, assignee name and cards, and a cycle number counting days (or interval
            // windows) within its plan.
            List<PlanTimeSection> lstReturn = new List<PlanTimeSection>();
            try
            {
                planinfo bllPlan = new planinfo();
                plantimesectioninfo bllTimeSection = new plantimesectioninfo();
                planpatroldaydetail bllDayDetail = new planpatroldaydetail();
                // Plans on the given routes (one ID or a comma list) that had not ended before the
                // query start; plans starting after the query end yield no windows because of the
                // clamping below.
                List<PatrolCS.Model.planinfo> lstPlans = bllPlan.GetModelList(string.Format("EndDate>='{0}' AND RouteID in ({1})", startTime, routeId));
                DateTime startDate = DateTime.Parse(startTime);
                DateTime endDate = DateTime.Parse(endTime);
                if (lstPlans != null && lstPlans.Count > 0)
                {
                    foreach (PatrolCS.Model.planinfo item in lstPlans)
                    {
                        List<PatrolCS.Model.plantimesectioninfo> lstTimeSectionOuter = new List<PatrolCS.Model.plantimesectioninfo>();
                        List<PatrolCS.Model.planpatroldaydetail> lstPlanDayDetail = new List<PatrolCS.Model.planpatroldaydetail>();

                        // Only the first day-detail row's ID picks the plan's time sections; for
                        // weekly and monthly plans every row also serves as the list of active
                        // days.
                        lstPlanDayDetail = bllDayDetail.GetModelList(string.Format("PlanID={0}", item.PlanID));
                        //如果按人员查询则按人员时段模式查询
                        if (!string.IsNullOrEmpty(userCardNos))
                        {
                            //按照人员
                            if (item.PatrolUserModel == 0)
                            {
                                // Per-person plans with a person filter: only sections assigned to
                                // users whose card is in userCardNos.
                                StringBuilder sbPerQ = new StringBuilder();
                                sbPerQ.Append(" SELECT TimeSectionID FROM planpatroluserinfo");
                                sbPerQ.Append(" AS A LEFT JOIN users AS B");
                                sbPerQ.Append(" ON A.PatrolUserID=B.UserID");
                                sbPerQ.AppendFormat(" WHERE B.CardID IN ({0}) AND A.PlanID={1}", userCardNos, item.PlanID);

                                if (lstPlanDayDetail != null && lstPlanDayDetail.Count > 0)
                                {
                                    lstTimeSectionOuter = bllTimeSection.GetModelList(string.Format("PlanID={0} AND SpecificDayID={1} AND ID IN ({2})  ", item.PlanID, lstPlanDayDetail[0].ID, sbPerQ.ToString()));
                                }
                            }
                            else if (item.PatrolUserModel == 1)//按照Admin
                            {
                                if (lstPlanDayDetail != null && lstPlanDayDetail.Count > 0)
                                {
                                    // Mode 1 plans are not narrowed by person.
                                    lstTimeSectionOuter = bllTimeSection.GetModelList(string.Format("PlanID = {0} AND SpecificDayID = {1}  ", item.PlanID, lstPlanDayDetail[0].ID));
                                }
                            }
                            else if (item.PatrolUserModel == 2)
                            {
                                // Team plans: every section that has a team assignment; the person
                                // filter is not applied to teams.
                                StringBuilder sbTeamQ = new StringBuilder();
                                sbTeamQ.Append(" SELECT TimeSectionID FROM planpatrolteaminfo");
                                sbTeamQ.Append(" AS A LEFT JOIN patrolteam AS B");
                                sbTeamQ.Append(" ON A.PatrolTeamID = B.TeamID ");
                                sbTeamQ.AppendFormat(" WHERE A.PlanID = {0}", item.PlanID);

                                if (lstPlanDayDetail != null && lstPlanDayDetail.Count > 0)
                                {
                                    lstTimeSectionOuter = bllTimeSection.GetModelList(string.Format("PlanID = {0} AND SpecificDayID = {1} AND ID IN ({2}) ", item.PlanID, lstPlanDayDetail[0].ID, sbTeamQ.ToString()));
                                }
                            }
                        }
                        else
                        {
                            // No person filter: every section of the plan's first day detail.
                            if (lstPlanDayDetail != null && lstPlanDayDetail.Count > 0)
                            {
                                lstTimeSectionOuter = bllTimeSection.GetModelList(string.Format("PlanID={0} AND SpecificDayID={1}  ", item.PlanID, lstPlanDayDetail[0].ID));
                            }
                        }
                        #region  按日期\周\月\按天数

                        // Plan range clamped to the query: the start is cut to midnight of the
                        // query start date, the end to the exact query end.
                        DateTime datePlanStart = item.StartDate.Value;
                        DateTime datePlanEnd = item.EndDate.Value;
                        if (datePlanStart < startDate)
                        {
                            datePlanStart = DateTime.Parse(startDate.ToString("yyyy-MM-dd"));
                        }
                        if (datePlanEnd > endDate)
                        {
                            datePlanEnd = endDate;
                        }
                        // Cycle numbering restarts at 1 for each plan.
                        int nCurTimeCycle = 1;

                        //与上一个计划衔接时，补充上一个按天巡更计划在当天的时段
                        if (lstReturn.Count > 0 && lstTimeSectionOuter.Count > 0)
                        {
                            // When earlier plans already produced windows (so this plan is not the
                            // first and nIndex - 1 is valid), the previous plan is checked. If it
                            // is daily, the last window ends before this plan's first window on
                            // its first day, and that start is before the query end, the previous
                            // plan's sections are also added on this first day, each stopping at
                            // the query end.
                            int nIndex = lstPlans.IndexOf(item);
                            PatrolCS.Model.planinfo modelPrevPlan = lstPlans[nIndex - 1];
                            DateTime dtLastEnd = lstReturn[lstReturn.Count - 1].EndtDate;
                            List<PatrolCS.Model.plantimesectioninfo> lstPrevTimeSection = bllTimeSection.GetModelList("PlanID=" + modelPrevPlan.PlanID);
                            DateTime dtFirstStart = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstTimeSectionOuter[0].StartTime);
                            if (dtLastEnd < dtFirstStart && dtFirstStart < endDate && modelPrevPlan.PatrolModel == 0 && nIndex > 0)
                            {
                                for (int nTimeCount = 0; nTimeCount < lstPrevTimeSection.Count; nTimeCount++)
                                {
                                    PlanTimeSection planTimeSectionPrev = new PlanTimeSection();
                                    planTimeSectionPrev.StartDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstPrevTimeSection[nTimeCount].StartTime);
                                    planTimeSectionPrev.EndtDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstPrevTimeSection[nTimeCount].EndTime);
                                    if (planTimeSectionPrev.EndtDate > endDate)
                                    {
                                        break;
                                    }
                                    planTimeSectionPrev.PlanModel = modelPrevPlan;
                                    planTimeSectionPrev.TimeSectionID = lstPrevTimeSection[nTimeCount].ID.Value;
                                    planTimeSectionPrev.PlanName = modelPrevPlan.PlanName;
                                    planTimeSectionPrev.StartDateTimespan = GetTimespan(planTimeSectionPrev.StartDate);
                                    planTimeSectionPrev.EndDateTimespan = GetTimespan(planTimeSectionPrev.EndtDate);
                                    // These carried-over windows take the new plan's current cycle
                                    // number, 1.
                                    planTimeSectionPrev.PlanTimeCycle = nCurTimeCycle;
                                    List<string> lstUserNos = new List<string>();
                                    planTimeSectionPrev.PlanPatrolUserName = GetPlanPatrolUserName(planTimeSectionPrev.TimeSectionID, modelPrevPlan.PatrolUserModel.Value, out lstUserNos);
                                    planTimeSectionPrev.PatrolUserCardNos = lstUserNos;
                                    if (modelPrevPlan.PatrolUserModel.Value == 2)
                                    {
                                        planTimeSectionPrev.PatrolTeamUserNames = GetPlanPatrolTeamUserNames(planTimeSectionPrev.TimeSectionID);
                                    }
                                    lstReturn.Add(planTimeSectionPrev);
                                }
                            }
                        }

                        // PatrolModel: 0 every day, 1 on listed weekdays, 2 on listed days of the
                        // month, 3 one long window every N days.
                        switch (item.PatrolModel)
                        {
                            case 0:
                                for (; datePlanStart <= datePlanEnd; datePlanStart = datePlanStart.AddDays(1))
                                {
                                    if (lstTimeSectionOuter.Count > 0)
                                    {
                                        // Reference for crossing midnight: the day's first section
                                        // start.
                                        DateTime dtTimeSectionEnd = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstTimeSectionOuter[0].StartTime);

                                        foreach (PatrolCS.Model.plantimesectioninfo timeSectionItem in lstTimeSectionOuter)
                                        {
                                            //如果此次巡更计划的开始时间小于在外面很早查询的时间则略过
                                            if (DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.StartTime) < startDate) continue;
                                            PlanTimeSection planTimeSection = new PlanTimeSection();
                                            planTimeSection.StartDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.StartTime);
                                            planTimeSection.EndtDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.EndTime);
                                            planTimeSection.PlanModel = item;
                                            planTimeSection.TimeSectionID = timeSectionItem.ID == null ? 0 : timeSectionItem.ID.Value;
                                            List<string> lstUserNos = new List<string>();
                                            planTimeSection.PlanPatrolUserName = GetPlanPatrolUserName(planTimeSection.TimeSectionID, item.PatrolUserModel.Value, out lstUserNos);
                                            planTimeSection.PatrolUserCardNos = lstUserNos;
                                            planTimeSection.PlanName = item.PlanName;
                                            if (item.PatrolUserModel.Value == 2)
                                            {
                                                planTimeSection.PatrolTeamUserNames = GetPlanPatrolTeamUserNames(planTimeSection.TimeSectionID);
                                            }

                                            //对于结束时间小于等于开始时间的直接加1天
                                            if (planTimeSection.EndtDate <= planTimeSection.StartDate || planTimeSection.EndtDate <= dtTimeSectionEnd)
                                            {
                                                // Midnight crossing: an end not after its own start
                                                // or not after the day's first start moves to the
                                                // next day; a start earlier than the first start
                                                // moves too. Sections 22:00–02:00 and 02:00–06:00 on
                                                // day D become D 22:00–D+1 02:00 and D+1 02:00–D+1
                                                // 06:00.
                                                planTimeSection.EndtDate = planTimeSection.EndtDate.AddDays(1);
                                            }

                                            //开始时间小于说明跨天了
                                            if (planTimeSection.StartDate < dtTimeSectionEnd)
                                            {
                                                planTimeSection.StartDate = planTimeSection.StartDate.AddDays(1);
                                            }

                                            if (planTimeSection.StartDate > endDate || planTimeSection.EndtDate > endDate)
                                            {
                                                // The first window past the query end stops the rest
                                                // of this day's sections; later days are still
                                                // tried.
                                                break;
                                            }

                                            planTimeSection.StartDateTimespan = GetTimespan(planTimeSection.StartDate);
                                            planTimeSection.EndDateTimespan = GetTimespan(planTimeSection.EndtDate);

                                            planTimeSection.PlanTimeCycle = nCurTimeCycle;
                                            lstReturn.Add(planTimeSection);
                                        }

                                        // One cycle per plan day that has sections, even if every
                                        // section that day was skipped.
                                        nCurTimeCycle++;
                                    }
                                }
                                break;

                            case 1:
                                for (; datePlanStart <= datePlanEnd; datePlanStart = datePlanStart.AddDays(1))
                                {
                                    if (lstTimeSectionOuter.Count > 0)
                                    {
                                        // Weekday as 1 (Monday) to 7 (Sunday), compared with DayNo
                                        // of the day details.
                                        int nWeekNum = GetWeekNum(datePlanStart.DayOfWeek.ToString());
                                        DateTime dtTimeSectionEnd = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstTimeSectionOuter[0].StartTime);
                                        if (lstPlanDayDetail.Exists(m => m.DayNo == nWeekNum))
                                        {
                                            foreach (PatrolCS.Model.plantimesectioninfo timeSectionItem in lstTimeSectionOuter)
                                            {
                                                //如果此次巡更计划的开始时间小于在外面很早查询的时间则略过
                                                if (DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.StartTime) < startDate) continue;
                                                PlanTimeSection planTimeSection = new PlanTimeSection();
                                                planTimeSection.StartDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.StartTime);
                                                planTimeSection.EndtDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.EndTime);
                                                planTimeSection.PlanModel = item;
                                                planTimeSection.TimeSectionID = timeSectionItem.ID == null ? 0 : timeSectionItem.ID.Value;
                                                List<string> lstUserNos = new List<string>();
                                                planTimeSection.PlanPatrolUserName = GetPlanPatrolUserName(planTimeSection.TimeSectionID, item.PatrolUserModel.Value, out lstUserNos);
                                                planTimeSection.PatrolUserCardNos = lstUserNos;
                                                planTimeSection.PlanName = item.PlanName;
                                                if (item.PatrolUserModel.Value == 2)
                                                {
                                                    planTimeSection.PatrolTeamUserNames = GetPlanPatrolTeamUserNames(planTimeSection.TimeSectionID);
                                                }
                                                //对于结束时间小于等于开始时间的直接加1天
                                                if (planTimeSection.EndtDate <= planTimeSection.StartDate || planTimeSection.EndtDate <= dtTimeSectionEnd)
                                                {
                                                    planTimeSection.EndtDate = planTimeSection.EndtDate.AddDays(1);
                                                }

                                                //开始时间小于说明跨天了
                                                if (planTimeSection.StartDate < dtTimeSectionEnd)
                                                {
                                                    planTimeSection.StartDate = planTimeSection.StartDate.AddDays(1);
                                                }

                                                if (planTimeSection.StartDate > endDate || planTimeSection.EndtDate > endDate)
                                                {
                                                    break;
                                                }

                                                planTimeSection.StartDateTimespan = GetTimespan(planTimeSection.StartDate);
                                                planTimeSection.EndDateTimespan = GetTimespan(planTimeSection.EndtDate);

                                                planTimeSection.PlanTimeCycle = nCurTimeCycle;
                                                lstReturn.Add(planTimeSection);
                                            }

                                            nCurTimeCycle++;
                                        }
                                    }
                                }
                                break;

                            case 2:
                                for (; datePlanStart <= datePlanEnd; datePlanStart = datePlanStart.AddDays(1))
                                {
                                    if (lstTimeSectionOuter.Count > 0)
                                    {
                                        DateTime dtTimeSectionEnd = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstTimeSectionOuter[0].StartTime);
                                        // Day of month compared with DayNo: DayNo 1 and 15 select
                                        // the 1st and the 15th.
                                        if (lstPlanDayDetail.Exists(m => m.DayNo == datePlanStart.Day))
                                        {
                                            foreach (PatrolCS.Model.plantimesectioninfo timeSectionItem in lstTimeSectionOuter)
                                            {
                                                //如果此次巡更计划的开始时间小于在外面很早查询的时间则略过
                                                if (DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.StartTime) < startDate) continue;
                                                PlanTimeSection planTimeSection = new PlanTimeSection();
                                                planTimeSection.StartDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.StartTime);
                                                planTimeSection.EndtDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + timeSectionItem.EndTime);
                                                planTimeSection.PlanModel = item;
                                                planTimeSection.TimeSectionID = timeSectionItem.ID == null ? 0 : timeSectionItem.ID.Value;
                                                List<string> lstUserNos = new List<string>();
                                                planTimeSection.PlanPatrolUserName = GetPlanPatrolUserName(planTimeSection.TimeSectionID, item.PatrolUserModel.Value, out lstUserNos);
                                                planTimeSection.PatrolUserCardNos = lstUserNos;
                                                planTimeSection.PlanName = item.PlanName;
                                                if (item.PatrolUserModel.Value == 2)
                                                {
                                                    planTimeSection.PatrolTeamUserNames = GetPlanPatrolTeamUserNames(planTimeSection.TimeSectionID);
                                                }

                                                //对于结束时间小于等于开始时间的直接加1天
                                                if (planTimeSection.EndtDate <= planTimeSection.StartDate || planTimeSection.EndtDate <= dtTimeSectionEnd)
                                                {
                                                    planTimeSection.EndtDate = planTimeSection.EndtDate.AddDays(1);
                                                }

                                                //开始时间小于说明跨天了
                                                if (planTimeSection.StartDate < dtTimeSectionEnd)
                                                {
                                                    planTimeSection.StartDate = planTimeSection.StartDate.AddDays(1);
                                                }

                                                if (planTimeSection.StartDate > endDate || planTimeSection.EndtDate > endDate)
                                                {
                                                    break;
                                                }

                                                planTimeSection.StartDateTimespan = GetTimespan(planTimeSection.StartDate);
                                                planTimeSection.EndDateTimespan = GetTimespan(planTimeSection.EndtDate);

                                                planTimeSection.PlanTimeCycle = nCurTimeCycle;
                                                lstReturn.Add(planTimeSection);
                                            }

                                            nCurTimeCycle++;
                                        }
                                    }
                                }
                                break;

                            case 3:
                                if (lstTimeSectionOuter.Count > 0)
                                {
                                    while (datePlanStart <= datePlanEnd)
                                    {
                                        // Interval plans: N is the first day detail's DayNo. Each
                                        // window runs from the first section's start on day D to
                                        // its end on D+N, and the next begins on D+N: N = 3 with
                                        // 08:00–18:00 gives D 08:00 to D+3 18:00, then D+3 08:00
                                        // to D+6 18:00. No query-start skip applies here.
                                        int nDetailNumber = lstPlanDayDetail[0].DayNo.Value;

                                        PlanTimeSection planTimeSection = new PlanTimeSection();
                                        planTimeSection.StartDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstTimeSectionOuter[0].StartTime);
                                        datePlanStart = datePlanStart.AddDays(nDetailNumber);
                                        planTimeSection.EndtDate = DateTime.Parse(datePlanStart.ToString("yyyy-MM-dd") + " " + lstTimeSectionOuter[0].EndTime);

                                        planTimeSection.PlanModel = item;
                                        planTimeSection.TimeSectionID = lstTimeSectionOuter[0].ID == null ? 0 : lstTimeSectionOuter[0].ID.Value;
                                        List<string> lstUserNos = new List<string>();
                                        planTimeSection.PlanPatrolUserName = GetPlanPatrolUserName(planTimeSection.TimeSectionID, item.PatrolUserModel.Value, out lstUserNos);
                                        planTimeSection.PatrolUserCardNos = lstUserNos;
                                        planTimeSection.PlanName = item.PlanName;
                                        if (item.PatrolUserModel.Value == 2)
                                        {
                                            planTimeSection.PatrolTeamUserNames = GetPlanPatrolTeamUserNames(planTimeSection.TimeSectionID);
                                        }

                                        // The first window past the query end stops the plan.
                                        if (planTimeSection.StartDate > endDate || planTimeSection.EndtDate > endDate)
                                        {
                                            break;
                                        }

                                        planTimeSection.StartDateTimespan = GetTimespan(planTimeSection.StartDate);
                                        planTimeSection.EndDateTimespan = GetTimespan(planTimeSection.EndtDate);

                                        planTimeSection.PlanTimeCycle = nCurTimeCycle;
                                        lstReturn.Add(planTimeSection);
                                        // Each interval window is its own cycle.
                                        nCurTimeCycle++;
                                    }
                                }
                                break;

                            default:
                                break;
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return lstReturn;
        }
        #endregion
        #region  --辅助函数--

        /// <summary>
        /// 按照周名称返回周数值
        /// </summary>
        /// <param name="weekName">周名称</param>
        /// <returns>周数值</returns>
        private int GetWeekNum(string weekName)
        {
            // Maps DayOfWeek enum names, which do not depend on culture, to Monday = 1 through
            // Sunday = 7; any other text gives 0.
            int nWeekNum = 0;
            switch (weekName.ToLower())
            {
                case "monday":
                    nWeekNum = 1;
                    break;

                case "tuesday":
                    nWeekNum = 2;
                    break;

                case "wednesday":
                    nWeekNum = 3;
                    break;

                case "thursday":
                    nWeekNum = 4;
                    break;

                case "friday":
                    nWeekNum = 5;
                    break;

                case "saturday":
                    nWeekNum = 6;
                    break;

                case "sunday":
                    nWeekNum = 7;
                    break;
            }
            return nWeekNum;
        }

        /// <summary>
        /// 设置用户组数据
        /// </summary>
        private void SetUserAndTeamDataTable()
        {
            // Each table is loaded only while still null, so one instance loads users, teams and
            // team members once.
            if (dtAllUsers == null)
            {
                dtAllUsers = new DataTable();
                dtAllUsers = bllUser.GetList("").Tables[0];
            }
            if (dtAllTeams == null)
            {
                dtAllTeams = new DataTable();
                dtAllTeams = bllTeam.GetList("").Tables[0];
            }
            if (dtAllTeamUsers == null)
            {
                dtAllTeamUsers = new DataTable();
                dtAllTeamUsers = bllTeamUser.GetList("").Tables[0];
            }
        }

        /// <summary>
        /// 获取计划巡更用户名
        /// </summary>
        /// <param name="timeSectionId">时段ID</param>
        /// <param name="modelUser">用户类型数字</param>
        /// <returns>用户名</returns>
        private string GetPlanPatrolUserName(int timeSectionId, int modelUser, out List<string> lstUserCardNo)
        {
            // Makes sure the cached user and team tables exist before they are searched.
            SetUserAndTeamDataTable();
            string userName = "";
            lstUserCardNo = new List<string>();
            // Mode 0: the first user assigned to the section supplies the name and card; no
            // assignment or no matching user gives an empty name and list.
            if (modelUser == 0)
            {
                DataTable dtUser = bllPlanUser.GetList(string.Format("TimeSectionID={0}", timeSectionId)).Tables[0];
                if (dtUser != null && dtUser.Rows.Count > 0)
                {
                    DataRow[] drUserArray = dtAllUsers.Select(string.Format("UserID={0}", dtUser.Rows[0]["PatrolUserID"].ToString()));
                    if (drUserArray != null && drUserArray.Length != 0)
                    {
                        userName = drUserArray[0]["UserName"].ToString();
                    }
                    for (int i = 0; i < drUserArray.Length; i++)
                    {
                        lstUserCardNo.Add(drUserArray[i]["CardID"].ToString());
                    }
                }
            }
            else if (modelUser == 1)
            {
                // Mode 1 returns the fixed name and card string shown here.
                userName = "Admin";
                lstUserCardNo.Add("0FFFFFFF");
            }
            else if (modelUser == 2)
            {
                // Mode 2: team name from the section's first team assignment, plus its members'
                // cards read from the database; a team with no members gets the same fixed card
                // string as mode 1.
                DataTable dtTeam = bllPlanTeam.GetList(string.Format("TimeSectionID={0}", timeSectionId)).Tables[0];
                if (dtTeam != null && dtTeam.Rows.Count > 0)
                {

                    DataRow[] drUserArray = dtAllTeams.Select(string.Format("TeamID={0}", dtTeam.Rows[0]["PatrolTeamID"].ToString()));
                    if (drUserArray != null && drUserArray.Length != 0)
                    {
                        userName = drUserArray[0]["TeamName"].ToString();
                    }

                    DataTable dtTeamMember = new patrolteammember().GetTeamUsers(" PatrolTeamID = " + dtTeam.Rows[0]["PatrolTeamID"].ToString()).Tables[0];
                    if (dtTeamMember.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtTeamMember.Rows.Count; j++)
                        {
                            lstUserCardNo.Add(dtTeamMember.Rows[j]["CardID"].ToString());
                        }
                    }
                    else
                    {
                        lstUserCardNo.Add("0FFFFFFF");
                    }
                }
            }
            // Any other mode returns an empty name and an empty card list.
            return userName;
        }

        /// <summary>
        /// 获取计划团队巡更的人员
        /// </summary>
        /// <param name="timeSectionId">时段编号</param>
        /// <returns>用户名集合</returns>
        private List<string> GetPlanPatrolTeamUserNames(int timeSectionId)
        {
            List<string> lstUserNames = new List<string>();
            // Finds the section's first team assignment, then its member rows in the cached member
            // table.
            DataTable dtPlanTeam = bllPlanTeam.GetList(string.Format("TimeSectionID={0}", timeSectionId)).Tables[0];
            if (dtPlanTeam != null && dtPlanTeam.Rows.Count > 0)
            {
                string strTeamID = dtPlanTeam.Rows[0]["PatrolTeamID"].ToString();
                DataRow[] pTeamUser = dtAllTeamUsers.Select(string.Format("PatrolTeamID={0}", strTeamID));
                if (pTeamUser != null && pTeamUser.Length != 0)
                {
                    for (int i = 0; i < pTeamUser.Length; i++)
                    {
                        // The member row's CardID value is matched against UserID in the user
                        // cache; blank values are skipped, as are values with no matching user.
                        object userid = pTeamUser[i]["CardID"];
                        if (userid != null && userid.ToString() != "")
                        {
                            DataRow[] dr = dtAllUsers.Select(string.Format("UserID={0}", userid));
                            if (dr != null && dr.Length != 0)
                            {
                                lstUserNames.Add(dr[0]["UserName"] == null ? "" : dr[0]["UserName"].ToString());
                            }
                        }
                    }
                }
            }

            // Empty when the section has no team or no resolvable members.
            return lstUserNames;
        }

        /// <summary>
        /// 获取日期（1970-1-1 0:0:0）到传入日期之间所经历的秒数
        /// </summary>
        /// <param name="desDt"></param>
        /// <returns></returns>
        private long GetTimespan(DateTime desDt)
        {
            // Seconds from 1970-01-01 00:00:00 with no time-zone conversion, matching the SQL
            // Timespan columns: one day after the base gives 86400. Fractional seconds are rounded
            // to a whole second.
            DateTime baseDt = new DateTime(1970, 1, 1, 0, 0, 0);

            return Convert.ToInt64((desDt - baseDt).TotalSeconds);
        }
        #endregion

        #region --获取批量报表信息--

        /// <summary>
        /// 获取批量报表信息
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="RouteID">线路ID</param>
        /// <param name="ArsCardList">地址卡列表</param>
        /// <param name="UserCardList">人员卡列表</param>
        /// <param name="ResultType">类型</param>
        public void GetDataBatchInfo(string startTime, string endTime, int RouteID, string RouteName, string ArsCardList, string UserCardList, int ResultType, int MeterType)
        {
            //先查找规定时间 和 地址卡列表 和 人员卡列表 和 路线 的所有数据，防止存在合并不成功的数据漏查
            try
            {
                //先查询是否有增加列
                try
                {
                    // Probe for the BatchNo column; if reading it fails, the column is added with
                    // default 0.
                    string strSQl1 = "SELECT BatchNo FROM origin LIMIT 0, 1; ";
                    DbHelper.Query(strSQl1);
                }
                catch (Exception)
                {
                    DbHelper.ExecuteSql("ALTER TABLE origin ADD COLUMN BatchNo INT DEFAULT 0;");
                }

                // Full user and card tables for name lookups in memory.
                DataTable dtUsers = new users().GetList("").Tables[0];
                DataTable dtArscard = new cards(false).GetList("").Tables[0];
                DataTable dtOriginData = new DataTable();
                DataTable dtLogicData = new DataTable();
                DataTable dtRouteUnit = new DataTable();
                string strItemType = "";
                StringBuilder sbWhere = new StringBuilder();
                DataTable dtAllArscard = new DataTable();
                //先查询出该路线所有的地址卡
                string strArsCards = ArsCardList;
                // Without a card list, the route's cards from BindRouteData are joined with commas
                // and used instead.
                if (string.IsNullOrEmpty(ArsCardList))
                {
                    int totalCount = 0, pageCount = 0;
                    dtAllArscard = new routesetting().BindRouteData(RouteID, "", "", 2, 1, 1000, out totalCount, out pageCount).Tables[0];
                    for (int i = 0; i < dtAllArscard.Rows.Count; i++)
                    {
                        strArsCards += dtAllArscard.Rows[i]["CardID"] + ",";
                    }
                    strArsCards = strArsCards.TrimEnd(',');
                }

                // Person cards become a quoted IN list; when the fixed card string appears, an
                // extra '' entry is added to the list.
                if (!string.IsNullOrEmpty(UserCardList))
                {
                    sbWhere.Append(" AND PatrolMan IN (");

                    string[] arrUserCard = UserCardList.Split(',');

                    for (int i = 0; i < arrUserCard.Length; i++)
                    {
                        sbWhere.Append(string.Format("'{0}',", arrUserCard[i]));
                        if (arrUserCard[i] == "0FFFFFFF") sbWhere.Append("'',");
                    }

                    // Drops the trailing comma before closing the list.
                    sbWhere.Remove(sbWhere.ToString().Length - 1, 1);
                    sbWhere.Append(") ");
                }

                origin dalOrigin = new origin();
                // Distinct batch numbers of rows in the time range whose card belongs to the
                // route, ascending.
                string sqlBatch = "SELECT BatchNo FROM origin WHERE RouteID = " + RouteID +
                    " AND Time >= '" + startTime + "' AND Time <= '" + endTime + "' AND CardID IN " +
                    "(SELECT C.CardID FROM routesetting AS RS INNER JOIN cards AS C ON RS.LocusID = C.ID WHERE RS.RouteID = " + RouteID + ") " +
                    sbWhere.ToString() + " GROUP BY BatchNo ORDER BY BatchNo ASC";
                DataTable dt = DbHelper.Query(sqlBatch).Tables[0];
                // No batch: the total 0 and the null end are raised at once.
                if (dt.Rows.Count == 0)
                {
                    #region --无数据返回--

                    GetDataReportTotalRecordNumbersEvent(0);
                    DataBatchReportEvent(null);

                    #endregion --无数据返回--
                }
                else
                {
                    // Rows are read by batch-number range, smallest to largest found, without the
                    // time filter, so whole batches are loaded.
                    string strMaxNumber = dt.Rows[dt.Rows.Count - 1][0].ToString();
                    string strMinNumber = dt.Rows[0][0].ToString();
                    string sqlWhere = "WHERE RouteID = " + RouteID + " AND BatchNo >= " + strMinNumber + " AND BatchNo <= " + strMaxNumber + sbWhere.ToString() +
                        " AND O.CardID IN (SELECT C.CardID FROM routesetting AS RS INNER JOIN cards AS C ON RS.LocusID = C.ID WHERE RS.RouteID = " + RouteID + ") " +
                        " ORDER BY BatchNo ASC, Time ASC ";

                    #region --根据条件警循环开始时间区间的数据--

                    //先查询出开始时间符合的数据
                    DataTable dtAll = DbHelper.Query("SELECT O.*, C.ID AS ArscardID, C.CardName FROM cards AS C INNER JOIN origin AS O ON O.CardID = C.CardID " + sqlWhere).Tables[0];

                    int datacount = 0;
                    int errorDataCount = 0;
                    string[] arrArsCards = strArsCards.Split(',');
                    // Counting pass over batch × card: a card present in a batch adds its row
                    // count to datacount, an absent one adds 1 to errorDataCount. 2 batches × 3
                    // cards, batch 1 with A twice, B once, C none and batch 2 with each once:
                    // datacount 6, errorDataCount 1.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int x = 0; x < arrArsCards.Length; x++)
                        {
                            int rowsCount = dtAll.Select(string.Format(" BatchNo = {0} AND CardID = '{1}' ", dt.Rows[i][0], arrArsCards[x]), " BatchNo ASC, CardID ASC ").Length;
                            if (rowsCount == 0)
                            {
                                errorDataCount++;
                            }
                            else
                            {
                                datacount += rowsCount;
                            }
                        }
                    }

                    // ResultType 0 reports found plus missing (7 in that example), 1 found only
                    // (6), any other value missing only (1).
                    if (ResultType == 0)
                    {
                        GetDataReportTotalRecordNumbersEvent(datacount + errorDataCount);
                    }
                    else if (ResultType == 1)
                    {
                        GetDataReportTotalRecordNumbersEvent(datacount);
                    }
                    else
                    {
                        GetDataReportTotalRecordNumbersEvent(errorDataCount);
                    }

                    // Event data is loaded only when some rows were found.
                    if (datacount > 0)
                    {
                        if (MeterType == 2)
                            dtOriginData = new origindata().GetExceptionDataByRoute(RouteID);
                        else if (MeterType == 3)
                        {
                            dtOriginData = new origindata().GetItemDataByRoute(RouteID).Tables[0];
                            dtLogicData = new spotoptionitemgroup().GetRouteLogicData(RouteID.ToString()).Tables[0];
                            dtRouteUnit = new routeunit().GetRouteUnit(RouteID.ToString()).Tables[0];
                        }
                    }

                    //再根据符合事件的CardID查询列表，还要求其 批处理开始时间 、 地址卡（必须都是列表待搜索的地址卡信息）、时间 均是合适的
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int curNumber = int.Parse(dt.Rows[i][0].ToString());
                        // All rows of the batch in query order (batch, then time), so its first
                        // and last rows give the batch's start and end.
                        DataRow[] skipFirst = dtAll.Select(string.Format(" BatchNo = {0} ", curNumber));

                        for (int j = 0; j < arrArsCards.Length; j++)
                        {
                            DataRow[] drArray = dtAll.Select(string.Format(" BatchNo = {0} AND CardID = '{1}' ", curNumber, arrArsCards[j]), " BatchNo ASC, CardID ASC ");

                            DateTime dtStartTime = DateTime.Parse(skipFirst[0]["Time"].ToString());
                            DateTime dtEndTime = DateTime.Parse(skipFirst[skipFirst.Length - 1]["Time"].ToString());
                            // Batch duration as hours:minutes:seconds without padding, hours
                            // including whole days: 1 day 2 h 5 min 3 s gives 26:5:3.
                            int sumTimeHour = (dtEndTime - dtStartTime).Days * 24 + (dtEndTime - dtStartTime).Hours;
                            int sumTimeMinute = (dtEndTime - dtStartTime).Minutes;
                            int sumTimeSecond = (dtEndTime - dtStartTime).Seconds;
                            //循环获取所有相应的地址卡，还要注意此处地址卡的连续个数是统一的
                            List<databatchdata> listTempInfo = new List<databatchdata>();
                            if (drArray.Length > 0)
                            {
                                // ResultType 2 wants only missing cards, so a found card raises no
                                // event.
                                if (ResultType == 2) continue;
                                foreach (DataRow dr in drArray)
                                {
                                    databatchdata model = new databatchdata();
                                    model.BeginEndTime = "S:" + dtStartTime.ToString() + "\r\nE:" + dtEndTime.ToString();
                                    model.PatrolTotalTime = sumTimeHour + ":" + sumTimeMinute + ":" + sumTimeSecond;
                                    model.CardNo = arrArsCards[j];
                                    // The card must exist in the full card table for its name.
                                    model.CardName = dtArscard.Select(string.Format(" CardID = '{0}' ", arrArsCards[j]))[0]["CardName"].ToString();
                                    DataRow[] drGainUser = dtUsers.Select(string.Format(" CardID = '{0}'", dr["PatrolMan"]));
                                    // A PatrolMan with no matching user is shown as admin.
                                    if (drGainUser.Length != 0) model.UserName = drGainUser[0]["UserName"].ToString(); else model.UserName = "admin";
                                    model.PatrolTime = dr["Time"].ToString();
                                    // Result 1 marks a found row; EventInfo starts from EventName
                                    // and is replaced for MeterType 2.
                                    model.Result = 1;
                                    model.EventInfo = dr["EventName"].ToString();
                                    //如果是异常事件且异常数据大于0
                                    if (MeterType == 1)
                                    {
                                        model.EventInfo = dr["EventName"].ToString();
                                    }
                                    else if (MeterType == 2 && dtOriginData.Rows.Count > 0)
                                    {
                                        strItemType = "";
                                        DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' ", dr["UnsionID"]));
                                        for (int k = 0; k < dtExcpList.Length; k++)
                                        {
                                            strItemType += dtExcpList[k]["ExceptionName"].ToString() + ",";
                                        }
                                        strItemType = strItemType.TrimEnd(',');
                                        model.EventInfo = strItemType;
                                    }
                                    else if (MeterType == 3 && dtOriginData.Rows.Count > 0)
                                    {
                                        DataRow[] dtExcpList = dtOriginData.Select(string.Format(" UnsionID = '{0}' AND LocusID = {1} ", dr["UnsionID"], dr["ArscardID"]));
                                        for (int k = 0; k < dtExcpList.Length; k++)
                                        {
                                            if (k != 0) model.ItemInfo += "\r\n";
                                            if (dtExcpList[k]["ItemType"].ToString() == "0")
                                            {
                                                model.ItemInfo += dtExcpList[k]["ItemName"].ToString() + ":" +
                                                    double.Parse(dtExcpList[k]["PatrolData"].ToString()).ToString();
                                                if (dtRouteUnit.Select(" AppUnitID = " + dtExcpList[k]["RouteUnitID"].ToString()).Length != 0)
                                                    model.ItemInfo += dtRouteUnit.Select(" AppUnitID = " + dtExcpList[k]["RouteUnitID"].ToString())[0]["UnitName"].ToString();
                                                model.ItemInfo += ";";
                                            }
                                            else
                                            {
                                                model.ItemInfo += dtExcpList[k]["ItemName"].ToString() + ":";
                                                int intLogicID = int.Parse(double.Parse(dtExcpList[k]["PatrolData"].ToString()).ToString());
                                                DataRow[] dtLogicArray = dtLogicData.Select(string.Format(" AppLogicID = {0} ", intLogicID));
                                                if (dtLogicArray.Length != 0)
                                                    model.ItemInfo += dtLogicArray[0]["LogicName"].ToString() + ";";
                                            }
                                        }
                                    }

                                    listTempInfo.Add(model);
                                }
                            }
                            else
                            {
                                // ResultType 1 wants only found rows, so a missing card raises no
                                // event.
                                if (ResultType == 1) continue;
                                databatchdata model = new databatchdata();
                                model.BeginEndTime = "S:" + dtStartTime.ToString() + "\r\nE:" + dtEndTime.ToString();
                                model.PatrolTotalTime = sumTimeHour + ":" + sumTimeMinute + ":" + sumTimeSecond;
                                model.CardNo = arrArsCards[j];
                                model.CardName = dtArscard.Select(string.Format(" CardID = '{0}' ", (object)arrArsCards[j]))[0]["CardName"].ToString();
                                model.UserName = "";
                                model.PatrolTime = "";
                                // Result 2 marks a card with no row in this batch.
                                model.Result = 2;
                                model.EventInfo = "";
                                model.ItemInfo = "";
                                listTempInfo.Add(model);
                            }

                            // One event per batch and card that was not skipped.
                            DataBatchReportEvent(listTempInfo);
                        }
                    }

                    //读取数据完毕
                    DataBatchReportEvent(null);

                    #endregion --根据条件警循环开始时间区间的数据--
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion --获取批量报表信息--

        #region --获取图片报表--

        /// <summary>
        /// 获取图片报表查询结果
        /// </summary>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="RouteID">线路编号</param>
        /// <param name="MeterNo">探测器编号，多个以“，”联系</param>
        /// <returns></returns>
        public DataSet GetImageReport(string BeginDate, string EndDate, string RouteID, string MeterNo)
        {
            try
            {
                StringBuilder sbQuery = new StringBuilder();
                // SQLite: picture rows joined to their record, card and user; the date filter is
                // added only when both dates are given.
                if (DbHelper.SqlType == "sqlite")
                {
                    sbQuery.Append("SELECT O.CardID, C.CardName, IFNULL(U.UserName, '') AS UserName, O.Time, P.PictureName, O.OriginID, P.TakeTime ");
                    sbQuery.Append("FROM patrolrecordpictures AS P ");
                    sbQuery.Append("LEFT JOIN origin AS O ON O.UnsionID = P.UnsionID ");
                    sbQuery.Append("LEFT JOIN cards AS C ON C.CardID = O.CardID ");
                    sbQuery.Append("LEFT JOIN users AS U ON U.CardID = O.PatrolMan ");
                    if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
                    {
                        sbQuery.AppendFormat("WHERE TakeTime BETWEEN '{0}' AND '{1}' ", BeginDate, EndDate);
                    }
                }
                else if (DbHelper.SqlType == "mysql")
                {
                    // MySQL keeps picture details in monthly tables named P plus yyyyMM; a probe
                    // query tells whether the table for the begin month, and for the end month
                    // when its month number differs, exists.
                    bool isQueryTable1 = false;
                    bool isQueryTable2 = false;
                    //先查询是否存在
                    try
                    {
                        string sqlQuery = "SELECT ID FROM P" + DateTime.Parse(BeginDate).ToString("yyyyMM") + " LIMIT 0, 1";
                        DbHelper.Query(sqlQuery);
                        isQueryTable1 = true;
                    }
                    catch (Exception)
                    { }

                    if (DateTime.Parse(EndDate).Month != DateTime.Parse(BeginDate).Month)
                    {
                        try
                        {
                            string sqlQuery = "SELECT ID FROM P" + DateTime.Parse(EndDate).ToString("yyyyMM") + " LIMIT 0, 1";
                            DbHelper.Query(sqlQuery);
                            isQueryTable2 = true;
                        }
                        catch (Exception)
                        { }
                    }
                    //执行SQL
                    sbQuery.Append("SELECT O.CardID, C.CardName, IFNULL(U.UserName, '') AS UserName, O.Time, P.PictureName, O.OriginID, RP.PicInfo, P.TakeTime ");
                    sbQuery.Append("FROM patrolrecordpictures AS P ");
                    sbQuery.Append("LEFT JOIN origin AS O ON O.UnsionID = P.UnsionID ");
                    sbQuery.Append("LEFT JOIN cards AS C ON C.CardID = O.CardID ");
                    sbQuery.Append("LEFT JOIN users AS U ON U.CardID = O.PatrolMan ");
                    // Both tables are unioned, one is joined alone, and with neither the method
                    // returns null.
                    if (isQueryTable1 && isQueryTable2)
                    {
                        sbQuery.Append("INNER JOIN (SELECT RecordID, PicInfo FROM P" + DateTime.Parse(BeginDate).ToString("yyyyMM"));
                        sbQuery.Append(" UNION SELECT RecordID, PicInfo FROM P" + DateTime.Parse(EndDate).ToString("yyyyMM") + ") AS RP ON RP.RecordID = P.OriginPicID ");
                    }
                    else if (isQueryTable1)
                    {
                        sbQuery.Append("INNER JOIN P" + DateTime.Parse(BeginDate).ToString("yyyyMM") + " AS RP ON RP.RecordID = P.OriginPicID ");
                    }
                    else if (isQueryTable2)
                    {
                        sbQuery.Append("INNER JOIN P" + DateTime.Parse(EndDate).ToString("yyyyMM") + " AS RP ON RP.RecordID = P.OriginPicID ");
                    }
                    else
                        return null;
                    if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
                    {
                        sbQuery.AppendFormat("WHERE TakeTime BETWEEN '{0}' AND '{1}' ", BeginDate, EndDate);
                    }
                }
                // The device filter starts with AND, so it extends the WHERE clause added when
                // both dates are given. Without MeterNo, the devices are the meters of RouteID.
                if (!string.IsNullOrEmpty(MeterNo))
                {
                    sbQuery.AppendFormat(" AND P.DeviceID IN ({0}) ", MeterNo);
                }
                else
                {
                    sbQuery.AppendFormat(" AND P.DeviceID IN (select MeterID from meters where RouteID = {0}) ", RouteID);
                }
                return DbHelper.Query(sbQuery.ToString());
            }
            catch (Exception)
            {
                // Any exception, including a failed query, yields null.
                return null;
            }
        }

        #endregion --获取图片报表--

        #region --设置批量报表模型--

        /// <summary>
        /// 返回databatchdata
        /// </summary>
        /// <param name="dtBatchBegin"></param>
        /// <param name="dtBatchEnd"></param>
        /// <param name="CardNo"></param>
        /// <param name="CardName"></param>
        /// <param name="UserName"></param>
        /// <param name="Time"></param>
        /// <param name="Result"></param>
        /// <param name="EventInfo"></param>
        /// <returns></returns>
        public databatchdata ReturnBatchData(DateTime dtBatchBegin, DateTime dtBatchEnd, string CardNo, string CardName, string UserName = "", string Time = "", int Result = 2, string EventInfo = "")
        {
            databatchdata model = new databatchdata();
            model.BeginEndTime = "S:" + dtBatchBegin.ToString() + "\r\nE:" + dtBatchEnd.ToString();
            // Duration parts are zero-padded to two digits: 1 h 5 min 3 s gives 01:05:03; hours
            // include whole days, so 26 h stays 26 and 100 h stays 100.
            string strHour = ((dtBatchEnd - dtBatchBegin).Days * 24 + (dtBatchEnd - dtBatchBegin).Hours).ToString();
            if (strHour.Length == 1) strHour = "0" + strHour;
            string strMinute = (dtBatchEnd - dtBatchBegin).Minutes.ToString();
            if (strMinute.Length == 1) strMinute = "0" + strMinute;
            string strSecond = (dtBatchEnd - dtBatchBegin).Seconds.ToString();
            if (strSecond.Length == 1) strSecond = "0" + strSecond;
            model.PatrolTotalTime = strHour + ":" + strMinute + ":" + strSecond;
            model.CardNo = CardNo;
            model.CardName = CardName;
            model.UserName = UserName;
            model.PatrolTime = Time;
            model.Result = Result;
            model.EventInfo = EventInfo;

            return model;
        }

        #endregion --设置批量报表模型--

        #region --读取报警统计--

        /// <summary>
        /// 获取报警信息统计
        /// </summary>
        /// <param name="dtBeginDate">开始时间</param>
        /// <param name="dtEndDate">结束时间</param>
        /// <param name="RouteID">线路ID</param>
        public void GetAlarmInfo(string dtBeginDate, string dtEndDate, string RouteID)
        {
            StringBuilder sbDataCount = new StringBuilder();
            sbDataCount.AppendFormat("SELECT COUNT(1) FROM alarminfo WHERE RouteID = {0} AND CurrentDateTime BETWEEN '{1}' AND '{2}'", RouteID, dtBeginDate, dtEndDate);
            // An empty count text is treated as 0.
            string strDataCount = DbHelper.Query(sbDataCount.ToString()).Tables[0].Rows[0][0].ToString();
            int numDataCount = 0;
            if (string.IsNullOrEmpty(strDataCount))
            {
                numDataCount = 0;
            }
            else
            {
                numDataCount = int.Parse(strDataCount);
            }

            GetDataReportTotalRecordNumbersEvent(numDataCount);
            // With no alarms only the total 0 is raised; no null end marker follows.
            if (numDataCount == 0) return;

            //先查询所有相关数据
            string strHandResult = "SELECT * FROM alarmhandresult";
            // All handling results are loaded once and matched to alarms by AlarmID in memory.
            DataTable dtAlarm = DbHelper.Query(strHandResult).Tables[0];
            DataTable dtArscard = new cards(false).GetList("").Tables[0];

            List<datareportalarm> list = new List<datareportalarm>();
            //执行SQL
            StringBuilder sqlExec = new StringBuilder();
            sqlExec.Append("SELECT A.ID AS AlarmID, R.RouteName, A.CurrentAddressCardNo AS ArsCardNo, U.UserName, A.CurrentDateTime, A.HandState ");
            sqlExec.Append("FROM alarminfo AS A ");
            sqlExec.Append("INNER JOIN route AS R ON A.RouteID = R.RouteID ");
            sqlExec.Append("Left JOIN users AS U ON U.CardID = A.CurrentManCardNo ");
            sqlExec.AppendFormat("WHERE R.RouteID = {0} AND A.CurrentDateTime BETWEEN '{1}' AND '{2}' ", RouteID, dtBeginDate, dtEndDate);
            DataTable dtResult = DbHelper.Query(sqlExec.ToString()).Tables[0];
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                datareportalarm model = new datareportalarm();
                // The alarm address is the card name for the alarm's card number, or empty when
                // unknown.
                DataRow[] drCards = dtArscard.Select(string.Format(" CardID = '{0}' ", dtResult.Rows[i]["ArsCardNo"].ToString()), " CardID ASC ");
                if (drCards.Length != 0)
                    model.AlarmAddress = drCards[0]["CardName"].ToString();
                else
                    model.AlarmAddress = "";
                model.AlarmPersion = dtResult.Rows[i]["UserName"].ToString();
                model.AlarmTime = dtResult.Rows[i]["CurrentDateTime"].ToString();
                model.HandState = dtResult.Rows[i]["HandState"].ToString();

                string alarmid = dtResult.Rows[i]["AlarmID"].ToString();
                // First handling result of the alarm; none gives empty handler, result and time.
                DataRow[] drArray = dtAlarm.Select(" AlarmID = " + alarmid, " AlarmID ASC ");
                if (drArray.Length != 0)
                {
                    model.HandPersion = drArray[0]["HandUserName"].ToString();
                    model.HandResult = drArray[0]["HandingResult"].ToString();
                    model.HandTime = drArray[0]["HandTime"].ToString();
                }
                else
                {
                    model.HandPersion = "";
                    model.HandResult = "";
                    model.HandTime = "";
                }
                list.Add(model);
                // Sent in chunks of 100: 250 alarms give events of 100 and 100 here, then 50 after
                // the loop, then null.
                if (list.Count >= 100)
                {
                    DataAlarmReportEvent(list);
                    list.Clear();
                }
            }
            if (list.Count > 0)
            {
                DataAlarmReportEvent(list);
            }

            DataAlarmReportEvent(null);
        }

        #endregion --读取报警统计--

        /// <summary>
        /// Builds time-slot grids for one day: for each card, one block of 12 slot columns per part
        /// of the day, with a data row per route the card is on showing a check-in time in each
        /// slot.
        /// </summary>
        public void GetFourSectionReport(string SearchDate, string RouteIDs, string ArscardNos, int SearchType)
        {
            List<List<string>> Data = null;

            int nIntervalMinute = 0;
            int nAreaCount = 0;
            int nSize = 0;

            // SearchType 1: 15-minute slots, 12 slots covering 12 / (60 / 15) = 3 hours per block,
            // so 24 / 3 = 8 blocks a day. SearchType 2: 30-minute slots, 6 hours per block, 4
            // blocks. Any other type leaves nSize 0, so only null is raised.
            if (SearchType == 1)
            {
                //15分钟一个
                nIntervalMinute = 15;
                nAreaCount = 12 / (60 / nIntervalMinute);
                nSize = 24 / nAreaCount;
            }
            else if (SearchType == 2)
            {
                //30分钟一个
                nIntervalMinute = 30;
                nAreaCount = 12 / (60 / nIntervalMinute);
                nSize = 24 / nAreaCount;
            }

            // ArscardNos is a comma list of card numbers; empty pieces are dropped and the rest
            // quoted for IN (...).
            string[] allArscardNos = ArscardNos.Split(',');
            string arscards = "";
            foreach (string item in allArscardNos)
            {
                if (!string.IsNullOrEmpty(item)) arscards += string.Format("'{0}',", item);
            }
            arscards = arscards.TrimEnd(',');

            StringBuilder sbOrigin = new StringBuilder();
            sbOrigin.Append("SELECT CardID, Time, RouteID ");
            sbOrigin.Append("FROM origin ");
            // All check-ins of that day on the given routes for these cards.
            sbOrigin.AppendFormat("WHERE Time BETWEEN '{0}' AND '{1}' ", SearchDate + " 00:00:00", SearchDate + " 23:59:59");
            sbOrigin.AppendFormat("AND RouteID IN ({0}) ", RouteIDs);
            sbOrigin.AppendFormat("AND CardID IN ({0}) ", arscards);
            DataTable dt = DbHelper.Query(sbOrigin.ToString()).Tables[0];

            // Route-card pairs, giving one data row per route a card belongs to.
            DataTable dtResult = new routesetting().GetRouteCardByCondition(string.Format(" RS.RouteID IN ({0}) AND C.CardID IN ({1}) ", RouteIDs, arscards)).Tables[0];
            foreach (string item in allArscardNos)
            {
                if (string.IsNullOrEmpty(item)) continue;
                DataRow[] drArray = dtResult.Select(string.Format(" CardNo = '{0}' ", item));

                DateTime CurrentStartTime = DateTime.Parse(SearchDate + " 00:00:00");
                for (int x = 0; x < nSize; x++)
                {
                    // A card on none of the routes yields no blocks.
                    if (drArray.Length == 0) continue;
                    Data = new List<List<string>>();
                    List<string> lstInfo1 = new List<string>();
                    lstInfo1.Add("");
                    lstInfo1.Add("");

                    //先添加表头数据
                    DateTime thisDateTime = CurrentStartTime;
                    // First header row: two blanks for the card and route columns, then an hour
                    // label per slot. With 15-minute slots a block starting at 03:00 labels 3点
                    // four times, then 4点 and 5点 four times each.
                    for (int i = 1; i <= 12; i++)
                    {
                        lstInfo1.Add(int.Parse(thisDateTime.ToString("HH")).ToString() + "点");
                        if (SearchType == 1 && i % 4 == 0) thisDateTime = thisDateTime.AddHours(1);
                        else if (SearchType == 2 && i % 2 == 0) thisDateTime = thisDateTime.AddHours(1);
                    }
                    Data.Add(lstInfo1);

                    List<string> lstInfo2 = new List<string>();
                    lstInfo2.Add("");
                    lstInfo2.Add("");
                    thisDateTime = CurrentStartTime;
                    DateTime nextDateTime = CurrentStartTime.AddMinutes(nIntervalMinute);
                    for (int i = 0; i < 12; i++)
                    {
                        // Second header row: minute range per slot, e.g. 00-15, 15-30, 30-45,
                        // 45-00.
                        lstInfo2.Add(thisDateTime.ToString("mm") + "-" + nextDateTime.ToString("mm"));
                        thisDateTime = thisDateTime.AddMinutes(nIntervalMinute);
                        nextDateTime = nextDateTime.AddMinutes(nIntervalMinute);
                    }
                    Data.Add(lstInfo2);

                    for (int i = 0; i < drArray.Length; i++)
                    {
                        //先添加到查询结果里
                        List<string> lstResult = new List<string>();
                        lstResult.Add(drArray[i]["CardName"].ToString());
                        lstResult.Add(drArray[i]["RouteName"].ToString());

                        thisDateTime = CurrentStartTime;
                        // Each slot spans its start to start plus interval minus one second, e.g.
                        // 03:00:00 to 03:14:59; the first matching row's time is shown as HH:mm,
                        // or blank.
                        nextDateTime = CurrentStartTime.AddMinutes(nIntervalMinute).AddSeconds(-1);
                        for (int j = 0; j < 12; j++)
                        {
                            DataRow[] dr = dt.Select(string.Format(" Time >= '{0}' AND Time <= '{1}' AND RouteID = '{2}' AND CardID = '{3}' ",
                                thisDateTime.ToString("yyyy-MM-dd HH:mm:ss"), nextDateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                drArray[i]["RouteID"].ToString(), item));
                            if (dr.Length != 0)
                                lstResult.Add(DateTime.Parse(dr[0]["Time"].ToString()).ToString("HH:mm"));
                            else
                                lstResult.Add("");

                            thisDateTime = thisDateTime.AddMinutes(nIntervalMinute);
                            nextDateTime = nextDateTime.AddMinutes(nIntervalMinute);
                        }
                        Data.Add(lstResult);
                    }

                    //先处理完剔除
                    for (int i = 2; i < 14; i++)
                    {
                        // A slot column (indexes 2 to 13) blank in every data row of the block is
                        // filled with X in all of them.
                        bool isExist = false;
                        for (int j = 2; j < Data.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(Data[j][i]))
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            for (int q = 2; q < Data.Count; q++)
                            {
                                Data[q][i] = "X";
                            }
                        }
                    }

                    // The next block starts nAreaCount hours later; each block is raised as its
                    // own event.
                    CurrentStartTime = CurrentStartTime.AddHours(nAreaCount);
                    DelDataFourSectionEvent(Data);
                }
            }
            DelDataFourSectionEvent(null);
        }

        #region -- 获取查询两--

        /// <summary>
        /// 获取查询数据 根据：线路ID、地址卡编号、人员编号查询
        /// </summary>
        /// <param name="cardIds">地址卡编号</param>
        /// <param name="userCards">人员编号</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="routeID">线路编号</param>
        /// <param name="patrolType">巡更类型</param>
        /// <param name="MeterType">更新类型</param>
        /// <param name="IsCheckTimeSequence">是否检查顺序</param>
        public void GetPatrolRcordCheckResultByPlanTwo(string cardIds, string userCards, string startTime, string endTime, string routeID,
            string patrolType, int MeterType, bool IsCheckTimeSequence)
        {
            try
            {
                // Same per-route preparation as IntegratedSearch: cards in use, sections filtered
                // by userCards, and a total of sections × cards.
                List<RouteTimesectionInfo> lstRouteTimesectionInfo = new List<RouteTimesectionInfo>();
                DataTable dtRoute = new route().GetList(string.Format(" RouteID IN ({0}) ", routeID)).Tables[0];
                int nDataCount = 0;
                string[] lstRouteIDs = routeID.Split(',');

                for (int i = 0; i < lstRouteIDs.Length; i++)
                {
                    string strWhere = string.Format(" RS.RouteID = '{0}' AND C.Removed = 0 ", lstRouteIDs[i]);
                    if (!string.IsNullOrEmpty(cardIds))
                    {
                        strWhere += string.Format(" AND C.CardID IN ({0}) ", cardIds);
                    }
                    DataTable dtArscard = dalRouteSetting.GetRouteCardByCondition(strWhere).Tables[0];
                    if (dtArscard.Rows.Count > 0)
                    {
                        List<PlanTimeSection> lstCheckTimeSection = GetPlanTimeSections(lstRouteIDs[i], startTime, endTime, userCards);

                        DataRow[] dtSelectRoute = dtRoute.Select(" RouteID = " + lstRouteIDs[i], " RouteID ASC ");
                        if (dtSelectRoute.Length != 0)
                        {
                            lstRouteTimesectionInfo.Add(new RouteTimesectionInfo()
                            {
                                lstTimeSection = lstCheckTimeSection,
                                RouteID = int.Parse(lstRouteIDs[i]),
                                RouteName = dtSelectRoute[0]["RouteName"].ToString(),
                                dtArscard = dtArscard
                            }); ;
                        }
                        nDataCount += lstCheckTimeSection.Count * dtArscard.Rows.Count;
                    }
                }

                GetDataReportTotalRecordNumbersEvent(nDataCount);
                // Leak-reason records are loaded once and matched in memory.
                leakreasontable dal = new leakreasontable();
                DataSet ds = dal.GetList("");
                if (nDataCount > 0)
                {
                    List<datasearchpostdataLeakreas> lstResult = new List<datasearchpostdataLeakreas>();
                    foreach (var item in lstRouteTimesectionInfo)
                    {
                        for (int i = 0; i < item.dtArscard.Rows.Count; i++)
                        {
                            // Every card and section gets a model with result 2, whether or not a
                            // check-in exists; origin rows are not read here.
                            foreach (PlanTimeSection timesectionItem in item.lstTimeSection)
                            {
                                if (ds.Tables.Count > 0)
                                {
                                    datasearchpostdataLeakreas model = new datasearchpostdataLeakreas();
                                    model.RouteName = item.RouteName;
                                    model.AddressName = item.dtArscard.Rows[i]["CardName"].ToString();
                                    model.PatrolResult = "2";
                                    model.PlanStartTime = timesectionItem.StartDate.ToString();
                                    model.PlanEndTime = timesectionItem.EndtDate.ToString();

                                    DataTable table = ds.Tables[0];
                                    // Reason row matching route name, card name and a recorded
                                    // period inside the section; the first one supplies reason,
                                    // rectification, reply and user name.
                                    DataRow[] rows = table.Select(string.Format("lineName='{0}' and siteName='{1}'   and beginDate>='{2}' and endDate<='{3}'",
                                        item.RouteName, item.dtArscard.Rows[i]["CardName"].ToString(),
                                        timesectionItem.StartDate, timesectionItem.EndtDate));
                                    if (rows.Length != 0)
                                    {
                                        model.LeakReason = rows[0]["leakReason"].ToString();
                                        model.Rectification = rows[0]["rectification"].ToString();
                                        model.Reply = rows[0]["reply"].ToString();
                                        model.UserName = rows[0]["userName"].ToString();
                                    }
                                    lstResult.Add(model);
                                }
                            }
                        }
                    }

                    // The total is raised again with the same number before the single list event.
                    GetDataReportTotalRecordNumbersEvent(nDataCount);

                    DataBatchReportBackPostTwo(lstResult);
                }

                // null follows in every case, also when there was nothing to report.
                DataBatchReportBackPostTwo(null);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion -- 获取查询数据根据：线路ID、地址卡编号、人员编号--

        #region 原始数据报表

        /// <summary>
        /// 读取原始数据
        /// </summary>
        /// <param name="StartDatetime"></param>
        /// <param name="EndDatetime"></param>
        /// <param name="RouteID"></param>
        /// <param name="ArscardIDs">传过来的地址卡编号，若为""，则使用当前线路的全部地址卡</param>
        /// <param name="UserCardIDs">传过来的用户卡编号，若为""，则不按人员过滤</param>
        public void GetRawData(string StartDatetime, string EndDatetime, string RouteID, string ArscardIDs, string UserCardIDs)
        {
            StringBuilder sbOrigin = new StringBuilder();
            // Base query for the route and time range; card and person filters are appended below.
            sbOrigin.AppendFormat("SELECT CardID, Time, PatrolMan, MeterID FROM origin WHERE Time BETWEEN '{0}' AND '{1}' AND RouteID = '{2}' ", StartDatetime, EndDatetime, RouteID);

            //先查询出所有的地址卡卡号和名称
            string routeName = dalRoute.GetList(" RouteID = '" + RouteID + "' ").Tables[0].Rows[0]["RouteName"].ToString();
            DataTable dtAllUser = dalUser.GetList("").Tables[0];
            // The route must exist for its name. Route cards come in route order (RS.Orders);
            // allArscards[0], the first card, marks where each round begins.
            DataTable dtArscard = dalRouteSetting.GetRouteCardByCondition(" R.RouteID = '" + RouteID + "' ORDER BY RS.Orders ASC ").Tables[0];
            string[] allArscards = new string[dtArscard.Rows.Count];
            string arscards = "";
            for (int i = 0; i < dtArscard.Rows.Count; i++)
            {
                allArscards[i] = dtArscard.Rows[i]["CardNo"].ToString();
                arscards += string.Format("'{0}',", dtArscard.Rows[i]["CardNo"].ToString());
            }
            // Only the route's cards are read, so every row's card has a name in dtArscard.
            sbOrigin.AppendFormat(" AND CardID IN ({0}) ", arscards.TrimEnd(','));

            string[] searchByArscards = null;
            // Cards to show: the given list, or all route cards.
            if (!string.IsNullOrEmpty(ArscardIDs))
            {
                searchByArscards = ArscardIDs.Split(',');
            }
            else
            {
                searchByArscards = new string[allArscards.Length];
                for (int i = 0; i < allArscards.Length; i++)
                {
                    searchByArscards[i] = allArscards[i];
                }
            }

            string[] searchByUserCards = null;
            if (!string.IsNullOrEmpty(UserCardIDs))
            {
                searchByUserCards = UserCardIDs.Split(',');
                string usercards = "";
                foreach(string item in searchByUserCards)
                {
                    // Person filter as a quoted list.
                    usercards += string.Format("'{0}',", item.TrimEnd(','));
                }
                sbOrigin.AppendFormat("AND PatrolMan IN ({0}) ", usercards.TrimEnd(','));
            }
            sbOrigin.Append("ORDER BY Time ASC ");

            DataTable dtOriginAll = DbHelper.Query(sbOrigin.ToString()).Tables[0];

            if (!(dtOriginAll.Rows.Count > 0))
            {
                DataOriginReportEvent(null);
            }
            else
            {
                // Groups rows into rounds, each starting at a row for the first card; rows before
                // the first such row are dropped.
                List<DataRow> lstNowData = new List<DataRow>();
                for (int i = 0; i < dtOriginAll.Rows.Count; i++)
                {
                    if (lstNowData.Count == 0 && !dtOriginAll.Rows[i]["CardID"].ToString().Equals(allArscards[0])) continue;

                    // A second first-card row while the round holds only one: more than 60 s
                    // later, the lone row is sent as its own round and a new one starts; within 60
                    // s the new row is dropped. A at 08:00:00 then A at 08:00:30 keeps only the
                    // first.
                    if (lstNowData.Count == 1 && dtOriginAll.Rows[i]["CardID"].ToString().Equals(allArscards[0]))
                    {
                        DateTime dt1 = DateTime.Parse(lstNowData[0]["Time"].ToString());
                        DateTime dt2 = DateTime.Parse(dtOriginAll.Rows[i]["Time"].ToString());
                        if ((dt2 - dt1).TotalSeconds > 60)
                        {
                            DataOriginReportEvent(GetListOriginData(lstNowData, routeName, searchByArscards, dtArscard, dtAllUser));
                            lstNowData = new List<DataRow>();
                            lstNowData.Add(dtOriginAll.Rows[i]);
                        }
                    }
                    else if (lstNowData.Count > 1 && dtOriginAll.Rows[i]["CardID"].ToString().Equals(allArscards[0]))
                    {
                        // A first-card row after other cards closes the round: A 08:00, B 08:05, C
                        // 08:10, A 09:00 sends {A, B, C} and starts a new round at A 09:00.
                        DataOriginReportEvent(GetListOriginData(lstNowData, routeName, searchByArscards, dtArscard, dtAllUser));
                        lstNowData = new List<DataRow>();
                        lstNowData.Add(dtOriginAll.Rows[i]);
                    }
                    else
                    {
                        lstNowData.Add(dtOriginAll.Rows[i]);
                    }
                }

                // The last open round is sent before the null end marker.
                if (lstNowData.Count > 0)
                {
                    DataOriginReportEvent(GetListOriginData(lstNowData, routeName, searchByArscards, dtArscard, dtAllUser));
                }

                DataOriginReportEvent(null);
            }
        }

        /// <summary>
        /// Turns one round into one model per searched card: the first row seen for a card, its
        /// earliest since rows are time-ordered, gives a found entry (Result 0), and each searched
        /// route card with no row gets a Result 2 placeholder.
        /// </summary>
        private List<datareportorigindata> GetListOriginData(List<DataRow> lstDataRow, string RouteName, string[] lstSearchArscard, DataTable dtArscard, DataTable dtUserCard)
        {
            List<datareportorigindata> lstResult = new List<datareportorigindata>();
            foreach (DataRow itemRow in lstDataRow)
            {
                // Rows for cards outside the search list are ignored, as are later rows of a card
                // already listed.
                if (Array.IndexOf(lstSearchArscard, itemRow["CardID"].ToString()) > -1)
                {
                    datareportorigindata model = lstResult.Find(m => m.AddressCardNo == itemRow["CardID"].ToString());
                    if (model == null)
                    {
                        model = new datareportorigindata();
                        model.RouteName = RouteName;
                        model.AddressCardNo = itemRow["CardID"].ToString();
                        model.AddressName = dtArscard.Select(" CardNo = '" + itemRow["CardID"].ToString() + "' ")[0]["CardName"].ToString();
                        model.PatrolTime = itemRow["Time"].ToString();
                        model.UserCardNo = itemRow["PatrolMan"].ToString();
                        DataRow[] drs = dtUserCard.Select(string.Format(" CardID = '{0}' ", model.UserCardNo));
                        model.UserName = drs.Length != 0 ? drs[0]["UserName"].ToString() : "";
                        model.DeviceNo = itemRow["MeterID"].ToString();
                        model.Result = 0;
                        lstResult.Add(model);
                    }
                }
            }

            for (int i = 0; i < dtArscard.Rows.Count; i++)
            {
                // Placeholders are placed by route position: with route cards A, B, C and a round
                // holding A and C, B is inserted at index 1, giving A, B, C. Found entries keep
                // visit order, so placement follows route order only when cards were visited in
                // route order.
                if (Array.IndexOf(lstSearchArscard, dtArscard.Rows[i]["CardNo"].ToString()) == -1) continue;

                var model = lstResult.Find(m => m.AddressCardNo == dtArscard.Rows[i]["CardNo"].ToString());
                if (model == null)
                {
                    model = new datareportorigindata();
                    model.RouteName = RouteName;
                    model.AddressCardNo = dtArscard.Rows[i]["CardNo"].ToString();
                    model.AddressName = dtArscard.Rows[i]["CardName"].ToString();
                    model.PatrolTime = "";
                    model.UserCardNo = "";
                    model.UserName = "";
                    model.DeviceNo = "";
                    model.Result = 2;
                    lstResult.Insert(Math.Min(i, lstResult.Count), model);
                }
            }

            return lstResult;
        }



        #endregion 原始数据报表

        /// <summary>
        /// Fields are set by their initializers; the user and team caches load on first use.
        /// </summary>
        public reporthandler()
        {
        }
    }
}
