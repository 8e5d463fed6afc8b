/*
 * Forwards check-item list queries to a data-layer checkitems instance, passing the condition
 * string through unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类checkitems 的摘要说明。
    /// </summary>
    public class checkitems
    {
        private readonly PatrolCS.DAL.checkitems dal = new PatrolCS.DAL.checkitems();
        public checkitems()
        { }
        #region  成员方法

        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  成员方法
    }
}
