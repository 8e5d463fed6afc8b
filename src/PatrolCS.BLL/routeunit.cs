/*
 * Forwards route-unit operations to one data-layer instance: add, list, save a unit for a route,
 * delete a list of units, and read units for several routes.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类routeunit 的摘要说明。
    /// </summary>
    public class routeunit
    {
        private readonly PatrolCS.DAL.routeunit dal = new PatrolCS.DAL.routeunit();
        public routeunit()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.routeunit model)
        {
            return dal.Add(model);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public int SaveUnit(int RouteID, int UnitID)
        {
            return dal.SaveUnit(RouteID, UnitID);
        }
        public int DeleteRouteAppUnit(string ListRouteUnitID, int RouteID)
        {
            return dal.DeleteRouteAppUnit(ListRouteUnitID, RouteID);
        }
        /// <summary>
        /// RouteIDs is one string holding the route IDs, handed on as is.
        /// </summary>
        public System.Data.DataSet GetRouteUnit(string RouteIDs)
        {
            return dal.GetRouteUnit(RouteIDs);
        }
        #endregion  成员方法
    }
}
