/*
 * Looks up events that are not in a route or on a card, through a data-layer object built per
 * instance. ArsCardID defaults to 0 when the caller omits it.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类exceptiontable 的摘要说明。
    /// </summary>
    public class exceptiontable
    {
        private readonly PatrolCS.DAL.exceptiontable dal;
        /// <param name="normalName">“正常”事件的名称（不存在时新增）</param>
        public exceptiontable(string normalName)
        {
            // The name is handed to the data-layer constructor, so each instance gets its own data
            // object built for that name.
            dal = new PatrolCS.DAL.exceptiontable(normalName);
        }
        #region  成员方法

        public System.Data.DataSet GetNotInRouteOrCardEvent(string ExceptionName, int RouteID, int ArsCardID = 0)
        {
            return dal.GetNotInRouteOrCardEvent(ExceptionName, RouteID, ArsCardID);
        }
        #endregion  成员方法
    }
}
