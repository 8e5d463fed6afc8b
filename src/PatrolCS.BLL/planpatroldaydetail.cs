/*
 * Exposes GetMaxID and Add for plan day details. Both are forwarded to one data-layer instance,
 * and its int and bool results are returned unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类planpatroldaydetail 的摘要说明。
    /// </summary>
    public class planpatroldaydetail
    {
        private readonly PatrolCS.DAL.planpatroldaydetail dal = new PatrolCS.DAL.planpatroldaydetail();
        public planpatroldaydetail()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.planpatroldaydetail model)
        {
            return dal.Add(model);
        }
        #endregion  成员方法
    }
}
