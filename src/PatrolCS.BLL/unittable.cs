/*
 * Forwards unit-table list queries to a data-layer unittable instance with the condition string
 * unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类unittable 的摘要说明。
    /// </summary>
    public class unittable
    {
        private readonly PatrolCS.DAL.unittable dal = new PatrolCS.DAL.unittable();
        public unittable()
        { }
        #region  成员方法

        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  成员方法
    }
}
