/*
 * Forwards route-exception operations to one data-layer instance. The highest ID is taken per
 * route, and deletion takes a list of IDs as one string together with the route ID.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类routeexceptions 的摘要说明。
    /// </summary>
    public class routeexceptions
    {
        private readonly PatrolCS.DAL.routeexceptions dal = new PatrolCS.DAL.routeexceptions();
        public routeexceptions()
        { }
        #region  成员方法

        public int GetMaxID(int RouteID)
        {
            return dal.GetMaxID(RouteID);
        }
        public bool Add(PatrolCS.Model.routeexceptions model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// ListRouteExceptionID is passed on as a single string, not parsed here.
        /// </summary>
        public bool Delete(string ListRouteExceptionID, int RouteID)
        {
            return dal.Delete(ListRouteExceptionID, RouteID);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public System.Data.DataSet GetRouteList(int RouteID)
        {
            return dal.GetRouteList(RouteID);
        }
        #endregion  成员方法
    }
}
