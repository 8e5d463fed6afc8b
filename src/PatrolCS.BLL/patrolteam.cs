/*
 * Reads team information for an operator, passing the operator ID and the condition string to the
 * data layer unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类patrolteam 的摘要说明。
    /// </summary>
    public class patrolteam
    {
        private readonly PatrolCS.DAL.patrolteam dal = new PatrolCS.DAL.patrolteam();
        public patrolteam()
        { }
        #region  成员方法

        public System.Data.DataSet GetTeamInfo(int OperaterID, string sqlWhere)
        {
            return dal.GetTeamInfo(OperaterID, sqlWhere);
        }
        #endregion  成员方法
    }
}
