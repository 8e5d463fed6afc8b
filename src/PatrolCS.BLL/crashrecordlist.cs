/*
 * Stores and lists crash records through one data-layer instance. GetList takes a device ID rather
 * than a condition and passes it on unchanged.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类crashrecordlist 的摘要说明。
    /// </summary>
    public class crashrecordlist
    {
        private readonly PatrolCS.DAL.crashrecordlist dal = new PatrolCS.DAL.crashrecordlist();
        public crashrecordlist()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.crashrecordlist model)
        {
            return dal.Add(model);
        }
        public System.Data.DataSet GetList(string DeviceID)
        {
            return dal.GetList(DeviceID);
        }
        #endregion  成员方法
    }
}
