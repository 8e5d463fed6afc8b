/*
 * Adds and lists route check items by forwarding each call to one data-layer instance. The bool
 * from Add and the DataSet from GetList come back unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类checkitemsforroute 的摘要说明。
    /// </summary>
    public class checkitemsforroute
    {
        private readonly PatrolCS.DAL.checkitemsforroute dal = new PatrolCS.DAL.checkitemsforroute();
        public checkitemsforroute()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.checkitemsforroute model)
        {
            return dal.Add(model);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  成员方法
    }
}
