/*
 * Forwards exception settings for a spot on a route to one data-layer instance. Orders, deletes
 * and lookups are all keyed by route ID plus ArsCardID.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类spotexceptions 的摘要说明。
    /// </summary>
    public class spotexceptions
    {
        private readonly PatrolCS.DAL.spotexceptions dal = new PatrolCS.DAL.spotexceptions();
        public spotexceptions()
        { }
        #region  成员方法

        public int GetMaxOrders(int RouteID, int ArsCardID)
        {
            return dal.GetMaxOrders(RouteID, ArsCardID);
        }
        public bool Add(PatrolCS.Model.spotexceptions model)
        {
            return dal.Add(model);
        }
        public bool Update(PatrolCS.Model.spotexceptions model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// The exception IDs arrive as one string and are passed on together with the route and
        /// card.
        /// </summary>
        public bool Delete(string ListRouteExceptionID, int RouteID, int ArsCardID)
        {
            return dal.Delete(ListRouteExceptionID, RouteID, ArsCardID);
        }
        public System.Data.DataSet GetArsCardException(int RouteID, int ArsCardID)
        {
            return dal.GetArsCardException(RouteID, ArsCardID);
        }
        #endregion  成员方法
    }
}
