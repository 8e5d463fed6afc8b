/*
 * Lookup row for a machine type, holding its ID, name and remarks.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Machines:字表
    /// </summary>
    [Serializable]
    public partial class machines
    {
        public machines()
        { }
        #region 属性 Model
        /// <summary>
        /// The ID is nullable, so a row built in code has no ID until one is assigned.
        /// </summary>
        private int? _machineid;
        /// <summary>
        /// 设备类型ID
        /// </summary>
        public int? MachineID
        {
            set { _machineid = value; }
            get { return _machineid; }
        }
        private string _machinename;
        /// <summary>
        /// 机器名称
        /// </summary>
        public string MachineName
        {
            set { _machinename = value; }
            get { return _machinename; }
        }
        private string _comments;
        /// <summary>
        /// 备注
        /// </summary>
        public string Comments
        {
            set { _comments = value; }
            get { return _comments; }
        }

        #endregion Model

    }
}
