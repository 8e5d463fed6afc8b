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
            Sql("INSERT INTO routeexceptions (RouteExceptionID, RouteID, ExceptionID) VALUES (0, 2, 10), (1, 2, 11), (2, 2, 12), (3, 2, 13), (4, 2, 14), (5, 2, 15);" +
                "INSERT INTO spotexceptions (RouteID, SpotID, RouteExceptionID, Orders) VALUES (2, 1, 0, 1), (2, 1, 1, 2), (2, 1, 2, 3), (2, 1, 3, 4), (2, 1, 4, 5), (2, 1, 5, 6), (2, 7, 3, 1);");
            Assert.True(new BLL.spotexceptions().Delete("2,4,1", 2, 1));
            Assert.Equal("0:10,1:13,2:15", string.Join(",", DbHelperList("SELECT RouteExceptionID || ':' || ExceptionID FROM routeexceptions ORDER BY RouteExceptionID")));
            Assert.Equal("1", Scalar("SELECT RouteExceptionID FROM spotexceptions WHERE SpotID = 7"));
        }

        [Fact]
        public void RouteInfo_AdministratorSeesAllRoutes_OtherOperatorTheRootAndAuthorisedRoutes()
        {
            Sql("INSERT INTO route (RouteID, RouteName, ParentID) VALUES (2, 'A', 1), (3, 'B', 1);" +
                "INSERT INTO operators (OperatorID, OperatorName, OperatorCate) VALUES (2, 'guard', 1);" +
                "INSERT INTO userrouteauthority (ID, UserID, RouteID) VALUES (1, 2, 3);");
            Assert.Equal(3, new BLL.route().GetRouteInfo(1, "").Tables[0].Rows.Count);
            Assert.Equal(new object[] { 1, 3 }, new BLL.route().GetRouteInfo(2, "").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["RouteID"]));
            Assert.Equal(new object[] { 3 }, new BLL.route().GetRouteInfo(2, " R.RouteName <> 'RootNode' ").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["RouteID"]));
        }
    }
}
