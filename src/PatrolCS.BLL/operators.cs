/*
 * Answers operator lookups and permission checks by forwarding to one data-layer instance. A menu
 * permission is tested by menu name, and a function permission by menu name plus button ID.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类operators 的摘要说明。
    /// </summary>
    public class operators
    {
        private readonly PatrolCS.DAL.operators dal = new PatrolCS.DAL.operators();
        public operators()
        { }
        #region  成员方法

        public PatrolCS.Model.operators GetModel(int OperatorID)
        {
            return dal.GetModel(OperatorID);
        }
        public bool HasMenuAuthority(int OperatorID, string MenuName)
        {
            return dal.HasMenuAuthority(OperatorID, MenuName);
        }
        public bool HasFunctionAuthority(int OperatorID, string MenuName, string ButtonID)
        {
            return dal.HasFunctionAuthority(OperatorID, MenuName, ButtonID);
        }
        #endregion  成员方法
    }
}
