/*
 * Forwards each device-route-version operation unchanged to a data-layer instance created with
 * this object. Results and exceptions come straight from the data layer.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类DeviceRouteVersion 的摘要说明。
    /// </summary>
    public class DeviceRouteVersion
    {
        /// <summary>
        /// Constructing the data-layer object probes its table and creates the table if the probe
        /// fails, so creating this object can change the schema.
        /// </summary>
        private readonly PatrolCS.DAL.DeviceRouteVersion dal = new PatrolCS.DAL.DeviceRouteVersion();
        public DeviceRouteVersion()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.DeviceRouteVersion model)
        {
            return dal.Add(model);
        }
        public bool Update(PatrolCS.Model.DeviceRouteVersion model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// Runs the given statement as is and reports whether any row was affected; an empty string
        /// returns false.
        /// </summary>
        public bool Update(string sql)
        {
            return dal.Update(sql);
        }
        public bool DeleteByMeterID(string MeterID)
        {
            return dal.DeleteByMeterID(MeterID);
        }
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// Returns the first matching row as a model, or null when none match.
        /// </summary>
        public PatrolCS.Model.DeviceRouteVersion GetModel(string strWhere)
        {
            return dal.GetModel(strWhere);
        }
        #endregion  成员方法
    }
}
