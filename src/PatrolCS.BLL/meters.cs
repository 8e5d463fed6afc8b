/*
 * Forwards meter operations to one data-layer instance: the highest ID, adding a meter, changing
 * its route, and reading route information by meter ID.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类meters 的摘要说明。
    /// </summary>
    public class meters
    {
        private readonly PatrolCS.DAL.meters dal = new PatrolCS.DAL.meters();
        public meters()
        { }
        #region  成员方法

        public int GetMaxID()
        {
            return dal.GetMaxID();
        }
        public bool Add(PatrolCS.Model.meters model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// The current model and the new route ID are passed together, so the data layer sees both.
        /// </summary>
        public bool UpdateDeviceRoute(PatrolCS.Model.meters model, int newRouteId)
        {
            return dal.UpdateDeviceRoute(model, newRouteId);
        }
        public System.Data.DataSet GetMeterRouteInfoByMeterID(string MeterID)
        {
            return dal.GetMeterRouteInfoByMeterID(MeterID);
        }
        #endregion  成员方法
    }
}
