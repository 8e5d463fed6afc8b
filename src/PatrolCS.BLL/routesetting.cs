/*
 * Forwards route-setting operations to one data-layer instance: IDs and per-route order numbers,
 * adding and deleting settings, swapping the order of two settings, toggling the finger check, and
 * paged or filtered card lists.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类routesetting 的摘要说明。
    /// </summary>
    public class routesetting
    {
        private readonly PatrolCS.DAL.routesetting dal = new PatrolCS.DAL.routesetting();
        public routesetting()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public int GetMaxOrders(int RouteID)
        {
            return dal.GetMaxOrders(RouteID);
        }
        public bool Add(PatrolCS.Model.routesetting model)
        {
            return dal.Add(model);
        }
        public bool Delete(int SetID, int RouteID, int LocusID)
        {
            return dal.Delete(SetID, RouteID, LocusID);
        }
        /// <summary>
        /// Both setting IDs go to the data layer in one call, which performs the exchange.
        /// </summary>
        public bool SwapOrders(int SetID1, int SetID2)
        {
            return dal.SwapOrders(SetID1, SetID2);
        }
        public int UpdateFingerCheck(int SetID, int isFingerCheck)
        {
            return dal.UpdateFingerCheck(SetID, isFingerCheck);
        }
        /// <summary>
        /// The paging arguments and both out counts pass straight through; TotalCount and PageCount
        /// are set by the data layer.
        /// </summary>
        public System.Data.DataSet BindRouteData(int RouteID, string CardID, string CardName, int isFingerCheck, int CurrentPage, int PageSize, out int TotalCount, out int PageCount)
        {
            return dal.BindRouteData(RouteID, CardID, CardName, isFingerCheck, CurrentPage, PageSize, out TotalCount, out PageCount);
        }
        public System.Data.DataSet GetRouteCardByCondition(string strWhere)
        {
            return dal.GetRouteCardByCondition(strWhere);
        }
        #endregion  成员方法
    }
}
