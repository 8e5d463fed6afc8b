/*
 * Forwards route operations to one data-layer instance: highest ID, add, update, delete by ID,
 * list, count and operator-filtered route information. Each result is returned exactly as the data
 * layer produces it.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类route 的摘要说明。
    /// </summary>
    public class route
    {
        private readonly PatrolCS.DAL.route dal = new PatrolCS.DAL.route();
        public route()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.route model)
        {
            return dal.Add(model);
        }
        public bool Update(PatrolCS.Model.route model)
        {
            return dal.Update(model);
        }
        public bool Delete(int RouteID)
        {
            return dal.Delete(RouteID);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// Runs the same query as GetList with an empty condition string.
        /// </summary>
        public System.Data.DataSet GetAllList()
        {
            return dal.GetList("");
        }
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// Both the operator ID and the extra condition are passed through, so filtering by
        /// operator happens in the data layer.
        /// </summary>
        public System.Data.DataSet GetRouteInfo(int OperaterID, string strWhere)
        {
            return dal.GetRouteInfo(OperaterID, strWhere);
        }
        #endregion  成员方法
    }
}
