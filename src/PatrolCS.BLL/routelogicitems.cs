/*
 * Adds and lists route logic items by forwarding each call to one data-layer instance, returning
 * its bool or DataSet unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类routelogicitems 的摘要说明。
    /// </summary>
    public class routelogicitems
    {
        private readonly PatrolCS.DAL.routelogicitems dal = new PatrolCS.DAL.routelogicitems();
        public routelogicitems()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.routelogicitems model)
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
