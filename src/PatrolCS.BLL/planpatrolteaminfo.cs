/*
 * Exposes GetMaxID and Add for plan team entries. Both are forwarded to one data-layer instance,
 * and its int and bool results are returned unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类planpatrolteaminfo 的摘要说明。
    /// </summary>
    public class planpatrolteaminfo
    {
        private readonly PatrolCS.DAL.planpatrolteaminfo dal = new PatrolCS.DAL.planpatrolteaminfo();
        public planpatrolteaminfo()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.planpatrolteaminfo model)
        {
            return dal.Add(model);
        }
        #endregion  成员方法
    }
}
