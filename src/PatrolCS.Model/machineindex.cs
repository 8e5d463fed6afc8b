/*
 * Wraps a single nullable index for a machine's last record. Null means no index has been set,
 * which is distinct from 0.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// 机器最后一条记录
    /// </summary>
    [Serializable]
    public partial class machineindex
    {
        public machineindex()
        { }
        #region 属性 Model
        private int? _machineindex;
        /// <summary>
        /// 机器最后一条记录
        /// </summary>
        public int? MachineIndex
        {
            set { _machineindex = value; }
            get { return _machineindex; }
        }


        #endregion Model
    }
}
