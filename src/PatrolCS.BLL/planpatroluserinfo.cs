/*
 * Exposes GetMaxID and Add for plan user entries. Both are forwarded to one data-layer instance,
 * and its int and bool results are returned unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类planpatroluserinfo 的摘要说明。
    /// </summary>
    public class planpatroluserinfo
    {
        private readonly PatrolCS.DAL.planpatroluserinfo dal = new PatrolCS.DAL.planpatroluserinfo();
        public planpatroluserinfo()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.planpatroluserinfo model)
        {
            return dal.Add(model);
        }
        #endregion  成员方法
    }
}
