/*
 * Checks the business and data-access classes directly against the database, seeding rows with Sql
 * and reading them back with Scalar and DbHelperList. Each test inserts its own rows, calls one
 * class and compares rows, counts or exported fields with fixed expected values. The rules covered
 * are gap-free renumbering after an event is removed from a spot, which routes an operator may
 * see, single-row read, update and delete by key, paged searches with their total and page counts,
 * and the export array of a missed-check row.
 */
using System.Linq;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>Rules of the data layer that the route screens rest on.</summary>
    public class DataTests : TestBase
    {
        [Fact]
        public void SpotEventDelete_RenumbersRouteEventsWhateverTheOrderOfTheIds()
        {
            // Route 2 has six route events, 0 to 5, for exceptions 10 to 15. Spot 1 binds all six
            // in that order, and spot 7 binds only route event 3.
            Sql("INSERT INTO routeexceptions (RouteExceptionID, RouteID, ExceptionID) VALUES (0, 2, 10), (1, 2, 11), (2, 2, 12), (3, 2, 13), (4, 2, 14), (5, 2, 15);" +
                "INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 0, 1), (2, 1, 1, 2), (2, 1, 2, 3), (2, 1, 3, 4), (2, 1, 4, 5), (2, 1, 5, 6), (2, 7, 3, 1);");
            // The id list "2,4,1" is out of order. It names route events to drop from spot 1 of
            // route 2.
            Assert.True(new BLL.spotexceptions().Delete("2,4,1", 2, 1));
            // Route events 0, 3 and 5 survive and are renumbered gap-free to 0, 1 and 2, each
            // keeping its exception (10, 13, 15).
            Assert.Equal("0:10,1:13,2:15", string.Join(",", DbHelperList("SELECT RouteExceptionID || ':' || ExceptionID FROM routeexceptions ORDER BY RouteExceptionID")));
            // Spot 7's binding is kept and follows its route event from 3 to 1.
            Assert.Equal("1", Scalar("SELECT RouteExceptionID FROM spotexceptions WHERE SpotID = 7"));
        }

        [Fact]
        public void RouteInfo_AdministratorSeesAllRoutes_OtherOperatorTheRootAndAuthorisedRoutes()
        {
            // Routes 2 and 3 sit under route 1. Operator 2 is authorised for route 3 only.
            Sql("INSERT INTO route (RouteID, RouteName, ParentID) VALUES (2, 'A', 1), (3, 'B', 1);" +
                "INSERT INTO operators (OperatorID, OperatorName, OperatorCate) VALUES (2, 'guard', 1);" +
                "INSERT INTO userrouteauthority (ID, UserID, RouteID) VALUES (1, 2, 3);");
            // Operator 1, the administrator by the test's name, gets three rows: both inserted
            // routes plus route 1 itself.
            Assert.Equal(3, new BLL.route().GetRouteInfo(1, "").Tables[0].Rows.Count);
            // Operator 2 gets the root route 1 and the authorised route 3, in that order, and
            // never route 2.
            Assert.Equal(new object[] { 1, 3 }, new BLL.route().GetRouteInfo(2, "").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["RouteID"]));
            // The second argument is an extra SQL condition on alias R. Excluding 'RootNode' by
            // name drops route 1 and leaves route 3.
            Assert.Equal(new object[] { 3 }, new BLL.route().GetRouteInfo(2, " R.RouteName <> 'RootNode' ").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["RouteID"]));
        }

        [Fact]
        public void KeyedMethods_ReadUpdateAndDeleteOneRow_PagedListsOrderByTheKeyWhenNoOrderIsGiven()
        {
            Sql("INSERT INTO exceptiontable (ExceptionID, ExceptionName) VALUES (1, '漏水'), (2, '门未锁');" +
                "INSERT INTO patrolteammember (PatrolTeamMemberID, PatrolTeamID, Orders, CardID) VALUES (1, 1, 1, 5), (2, 1, 2, 6);" +
                "INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 0, 1), (2, 1, 1, 2);");
            // No key is given to Add. Reading back GetModel(1) shows that the first row on an
            // empty table gets key 1.
            Assert.True(new DAL.eventcardinfo().Add(new Model.eventcardinfo { EventCardNo = "00E1", EventCardName = "消防", DelFlag = 0 }));
            Assert.Equal("消防", new DAL.eventcardinfo().GetModel(1).EventCardName);
            Assert.Equal("门未锁", new DAL.exceptiontable("漏水").GetModel(2).ExceptionName);
            Assert.Equal(6, new DAL.patrolteammember().GetModel(2).CardID);
            // The three key values 2, 1, 1 pick the row whose Orders is 2.
            Assert.Equal(2, new DAL.spotexceptions().GetModel(2, 1, 1).Orders);

            DAL.metersfinger fingers = new DAL.metersfinger();
            Assert.True(fingers.Add(new Model.metersfinger { ID = 1, MeterID = "M1", FingerDataID = 3 }) && fingers.Add(new Model.metersfinger { ID = 2, MeterID = "M1", FingerDataID = 4 }));
            // Update matches on ID, so only row 1 changes. Row 2 still reads M1 below.
            Assert.True(fingers.Update(new Model.metersfinger { ID = 1, MeterID = "M2", FingerDataID = 5 }));
            Assert.Equal("M2", fingers.GetModel(1).MeterID);
            Assert.Equal("M1", fingers.GetModel(2).MeterID);
            Assert.True(fingers.Delete(1));
            // A deleted key reads back as null rather than an empty model.
            Assert.Null(fingers.GetModel(1));

            DAL.spotoptionitemgroup options = new DAL.spotoptionitemgroup();
            Assert.True(options.Add(new Model.spotoptionitemgroup { SpotOptionItemGroupID = 1, CheckTableID = 1, SpotID = 1, RouteID = 2, Orders = 1, RouteLogicItemID = 0 }));
            Assert.True(options.Add(new Model.spotoptionitemgroup { SpotOptionItemGroupID = 2, CheckTableID = 1, SpotID = 1, RouteID = 2, Orders = 2, RouteLogicItemID = 1 }));
            Assert.True(options.Update(new Model.spotoptionitemgroup { SpotOptionItemGroupID = 1, CheckTableID = 1, SpotID = 1, RouteID = 2, Orders = 3, RouteLogicItemID = 0 }));
            // Only row 1's Orders moves to 3, and row 2 keeps 2.
            Assert.Equal(new[] { 3, 2 }, new[] { options.GetModel(1).Orders.Value, options.GetModel(2).Orders.Value });
            Assert.True(options.Delete(2));
            Assert.Null(options.GetModel(2));

            // With empty condition and order, the range 1 to 1 returns one row ordered by key,
            // highest first: of ExceptionIDs 1 and 2, that row is 2.
            Assert.Equal("2", new DAL.exceptiontable("漏水").GetListByPage("", "", 1, 1).Tables[0].Rows[0]["ExceptionID"].ToString());
            // Of RouteExceptionIDs 0 and 1, the key order again puts 1 first.
            Assert.Equal("1", new DAL.spotexceptions().GetListByPage("", "", 1, 1).Tables[0].Rows[0]["RouteExceptionID"].ToString());
            // Only key 1 is left here after the delete above, so that is the row returned.
            Assert.Equal("1", new DAL.spotoptionitemgroup().GetListByPage("", "", 1, 1).Tables[0].Rows[0]["SpotOptionItemGroupID"].ToString());
            Assert.Equal("2", new DAL.metersfinger().GetListByPage("", "", 1, 1).Tables[0].Rows[0]["ID"].ToString());
            Assert.Single(new DAL.eventcardinfo().GetListByPage("", "", 1, 5).Tables[0].Rows);
            // An empty table gives an empty table in the result, not a missing one.
            Assert.Empty(new DAL.meters().GetListByPage("", "", 1, 5).Tables[0].Rows);
        }

        [Fact]
        public void PagedSearches_GiveOnePageAtATime_WithTheirTotalAndPageCounts()
        {
            Sql("INSERT INTO meters (ID, DeviceRealID, MeterID, RouteID, MeterType) VALUES (1, 'D1', 'M1', 1, '2'), (2, 'D2', 'M2', 1, '2'), (3, 'D3', 'M3', 1, '2');" +
                "INSERT INTO exceptiontable (ExceptionID, ExceptionName) VALUES (1, '漏水'), (2, '门未锁'), (3, '灯坏');");
            int pages, total;
            DAL.meters meters = new DAL.meters();
            // Page 1 with size 2 returns D1 and D2.
            Assert.Equal(new[] { "D1", "D2" }, meters.GetMetersData("", "", "", 1, 2, out pages, out total, 1).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["DeviceRealID"].ToString()));
            // Three matching meters at two per page give total 3 and pages 2 (3 / 2 rounded up).
            Assert.Equal(new[] { 2, 3 }, new[] { pages, total });
            // Filter "D" matches all three meters, so page 2 holds only D3 and the counts stay 2
            // and 3.
            Assert.Equal("D3", meters.GetMetersData("D", "", "", 2, 2, out pages, out total, 1).Tables[0].Rows.Cast<System.Data.DataRow>().Single()["DeviceRealID"]);
            Assert.Equal(new[] { 2, 3 }, new[] { pages, total });

            DAL.exceptiontable events = new DAL.exceptiontable("漏水");
            Assert.Equal(2, events.GetListByPage("", 1, 2, out pages, out total).Tables[0].Rows.Count);
            // The third exception by id, 灯坏, is alone on page 2.
            Assert.Equal("灯坏", events.GetListByPage("", 2, 2, out pages, out total).Tables[0].Rows[0]["ExceptionName"]);
            Assert.Equal(new[] { 2, 3 }, new[] { pages, total });
            // Filter "门" matches only 门未锁.
            Assert.Equal(1, events.GetListByPage("门", 1, 2, out pages, out total).Tables[0].Rows.Count);
        }

        [Fact]
        public void MissedCheckRow_ExportArrayCarriesTheMissedCheckRecord()
        {
            Model.datasearchpostdataLeakreas row = new Model.datasearchpostdataLeakreas { RouteName = "东区", ProjectPersonne = "张三", LeakReason = "停电", Rectification = "补巡", Reply = "已处理", UserName = "管理员" };
            // ToArray puts RouteName first. Nine unset fields export as null, then the five later
            // fields follow in order, fourteen entries in all.
            Assert.Equal(new[] { "东区", null, null, null, null, null, null, null, null, "张三", "停电", "补巡", "已处理", "管理员" }, row.ToArray());
        }
    }
}
