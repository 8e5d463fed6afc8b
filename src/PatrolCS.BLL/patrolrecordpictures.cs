/*
 * Adds patrol-record picture entries by forwarding the model to one data-layer instance and
 * returning its bool.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类patrolrecordpictures 的摘要说明。
    /// </summary>
    public class patrolrecordpictures
    {
        private readonly PatrolCS.DAL.patrolrecordpictures dal = new PatrolCS.DAL.patrolrecordpictures();
        public patrolrecordpictures()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.patrolrecordpictures model)
        {
            return dal.Add(model);
        }
        #endregion  成员方法
    }
}
