/*
 * Lists event-card information by calling the data layer's GetList with an empty condition string.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类eventcardinfo 的摘要说明。
    /// </summary>
    public class eventcardinfo
    {
        private readonly PatrolCS.DAL.eventcardinfo dal = new PatrolCS.DAL.eventcardinfo();
        public eventcardinfo()
        { }
        #region  成员方法

        public System.Data.DataSet GetAllList()
        {
            return dal.GetList("");
        }
        #endregion  成员方法
    }
}
