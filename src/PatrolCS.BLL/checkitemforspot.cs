/*
 * Forwards check-item operations for spots to one data-layer instance created with this object,
 * adding no checks or caching. Reads return DataSets, GetMaxID returns an int, and writes return a
 * bool or a count exactly as the data layer reports them.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类checkitemforspot 的摘要说明。
    /// </summary>
    public class checkitemforspot
    {
        private readonly PatrolCS.DAL.checkitemforspot dal = new PatrolCS.DAL.checkitemforspot();
        public checkitemforspot()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.checkitemforspot model)
        {
            return dal.Add(model);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public bool SetDefaultLogic(int RouteCheckItemID, int RouteLogicItemID)
        {
            return dal.SetDefaultLogic(RouteCheckItemID, RouteLogicItemID);
        }
        public bool UpdateOrder(int RouteCheckItemID, int Orders)
        {
            return dal.UpdateOrder(RouteCheckItemID, Orders);
        }
        /// <summary>
        /// The four numeric settings go through in one call, in the order maximum, minimum,
        /// default, unit, and are keyed by the route check item.
        /// </summary>
        public bool UpdateNumeric(int RouteCheckItemID, double MaxValue, double MinValue, double DefaultValue, int RouteUnitID)
        {
            return dal.UpdateNumeric(RouteCheckItemID, MaxValue, MinValue, DefaultValue, RouteUnitID);
        }
        public System.Data.DataSet GetArscardItemNumeric(int RouteCheckItemID)
        {
            return dal.GetArscardItemNumeric(RouteCheckItemID);
        }
        public System.Data.DataSet GetRouteItemData(int RouteID)
        {
            return dal.GetRouteItemData(RouteID);
        }
        public System.Data.DataSet GetArscardItem(int RouteID, int SpotID)
        {
            return dal.GetArscardItem(RouteID, SpotID);
        }
        /// <summary>
        /// ListCheckTableID is a string passed on unparsed together with the route and spot IDs;
        /// the int result is whatever count the data layer returns.
        /// </summary>
        public int DeleteArscardItem(string ListCheckTableID, int RouteID, int SpotID)
        {
            return dal.DeleteArscardItem(ListCheckTableID, RouteID, SpotID);
        }
        #endregion  成员方法
    }
}
