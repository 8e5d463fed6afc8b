/*
 * Lists, binds, unbinds and updates finger records by forwarding each call to one data-layer
 * instance, returning its DataSet or bool as is.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类fingeranduserbindinfo 的摘要说明。
    /// </summary>
    public class fingeranduserbindinfo
    {
        private readonly PatrolCS.DAL.fingeranduserbindinfo dal = new PatrolCS.DAL.fingeranduserbindinfo();
        public fingeranduserbindinfo()
        { }
        #region  成员方法

        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public System.Data.DataSet GetListByDevice(string DeviceID)
        {
            return dal.GetListByDevice(DeviceID);
        }
        /// <summary>
        /// Bind, Unbind and UpdateFile all identify a finger by device ID plus finger index.
        /// </summary>
        public bool Bind(string DeviceID, int FingerIndex, int UserID)
        {
            return dal.Bind(DeviceID, FingerIndex, UserID);
        }
        public bool Unbind(string DeviceID, int FingerIndex)
        {
            return dal.Unbind(DeviceID, FingerIndex);
        }
        public bool UpdateFile(string DeviceID, int FingerIndex, string FingerFileName)
        {
            return dal.UpdateFile(DeviceID, FingerIndex, FingerFileName);
        }
        #endregion  成员方法
    }
}
