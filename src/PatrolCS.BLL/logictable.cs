/*
 * Forwards logic-table list queries to a data-layer logictable instance with the condition string
 * unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类logictable 的摘要说明。
    /// </summary>
    public class logictable
    {
        private readonly PatrolCS.DAL.logictable dal = new PatrolCS.DAL.logictable();
        public logictable()
        { }
        #region  成员方法

        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        #endregion  成员方法
    }
}
