/*
 * Gives read access to card lists by forwarding to one data-layer cards instance. GetAllList
 * passes an empty condition to GetList, and GetNotInRoute passes the route ID through.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类cards 的摘要说明。
    /// </summary>
    public class cards
    {
        private readonly PatrolCS.DAL.cards dal = new PatrolCS.DAL.cards();
        public cards()
        { }
        #region  成员方法

        public System.Data.DataSet GetAllList()
        {
            return dal.GetList("");
        }
        public System.Data.DataSet GetNotInRoute(int RouteID)
        {
            return dal.GetNotInRoute(RouteID);
        }
        #endregion  成员方法
    }
}
