/*
 * Lists users through one data-layer instance. GetAllList calls GetList with an empty condition
 * string.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类users 的摘要说明。
    /// </summary>
    public class users
    {
        private readonly PatrolCS.DAL.users dal = new PatrolCS.DAL.users();
        public users()
        { }
        #region  成员方法

        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public System.Data.DataSet GetAllList()
        {
            return dal.GetList("");
        }
        #endregion  成员方法
    }
}
