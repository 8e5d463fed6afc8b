/*
 * Forwards plan operations to one data-layer instance. Exists checks a plan name within one route,
 * GetMaxID returns the data layer's highest ID, and Add returns its bool.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类planinfo 的摘要说明。
    /// </summary>
    public class planinfo
    {
        private readonly PatrolCS.DAL.planinfo dal = new PatrolCS.DAL.planinfo();
        public planinfo()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.planinfo model)
        {
            return dal.Add(model);
        }
        public bool Exists(int RouteID, string PlanName)
        {
            return dal.Exists(RouteID, PlanName);
        }
        #endregion  成员方法
    }
}
