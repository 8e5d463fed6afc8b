/*
 * Passes unknown-card list queries and batched inserts to one data-layer instance, returning its
 * DataSet or bool unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类UnknownCards 的摘要说明。
    /// </summary>
    public class UnknownCards
    {
        private readonly PatrolCS.DAL.UnknownCards dal = new PatrolCS.DAL.UnknownCards();
        public UnknownCards()
        { }
        #region  成员方法

        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// The whole list of value strings is handed over in one call.
        /// </summary>
        public bool InsertSqlList(System.Collections.Generic.List<string> lstValues)
        {
            return dal.InsertSqlList(lstValues);
        }
        #endregion  成员方法
    }
}
