/*
 * Exposes GetMaxID and Add for plan time sections. Both are forwarded to one data-layer instance,
 * and its int and bool results are returned unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类plantimesectioninfo 的摘要说明。
    /// </summary>
    public class plantimesectioninfo
    {
        private readonly PatrolCS.DAL.plantimesectioninfo dal = new PatrolCS.DAL.plantimesectioninfo();
        public plantimesectioninfo()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.plantimesectioninfo model)
        {
            return dal.Add(model);
        }
        #endregion  成员方法
    }
}
