/*
 * Forwards patrol-origin operations to one data-layer instance: the highest batch number, running
 * a multi-statement SQL script, an existence check, and an ID lookup.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类origin 的摘要说明。
    /// </summary>
    public class origin
    {
        private readonly PatrolCS.DAL.origin dal = new PatrolCS.DAL.origin();
        public origin()
        { }
        #region  成员方法

        public int GetMaxBatchNo()
        {
            return dal.GetMaxBatchNo();
        }
        public int InsertMulSqlScript(string SQLString)
        {
            return dal.InsertMulSqlScript(SQLString);
        }
        /// <summary>
        /// The patrol time is passed as a string together with the meter ID, and the int result
        /// comes straight from the data layer.
        /// </summary>
        public int CheckIsExsit(string MeterID, string PatrolTime)
        {
            return dal.CheckIsExsit(MeterID, PatrolTime);
        }
        public string GetUnsionID(string MeterID, string CardID, string PatrolTime)
        {
            return dal.GetUnsionID(MeterID, CardID, PatrolTime);
        }
        #endregion  成员方法
    }
}
