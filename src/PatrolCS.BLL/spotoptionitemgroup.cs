/*
 * Forwards option-group operations to one data-layer instance: highest ID, add, list, reading and
 * deleting item logic, route logic data, and reordering. Its results are returned unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类spotoptionitemgroup 的摘要说明。
    /// </summary>
    public class spotoptionitemgroup
    {
        private readonly PatrolCS.DAL.spotoptionitemgroup dal = new PatrolCS.DAL.spotoptionitemgroup();
        public spotoptionitemgroup()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.spotoptionitemgroup model)
        {
            return dal.Add(model);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public System.Data.DataSet GetItemLogic(int RouteID, int ArsCardID, int AppItemID)
        {
            return dal.GetItemLogic(RouteID, ArsCardID, AppItemID);
        }
        /// <summary>
        /// Unlike the other methods here, the route ID is taken as a string.
        /// </summary>
        public System.Data.DataSet GetRouteLogicData(string RouteID)
        {
            return dal.GetRouteLogicData(RouteID);
        }
        /// <summary>
        /// The logic IDs to delete arrive as one string and are scoped by item, route and card.
        /// </summary>
        public int DeleteItemLogic(int AppItemID, int RouteID, int ArsCardID, string lstAppLogicID)
        {
            return dal.DeleteItemLogic(AppItemID, RouteID, ArsCardID, lstAppLogicID);
        }
        public bool UpdateOrder(int ID, int Orders)
        {
            return dal.UpdateOrder(ID, Orders);
        }
        #endregion  成员方法
    }
}
