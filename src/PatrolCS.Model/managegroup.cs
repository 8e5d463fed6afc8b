/*
 * Names a management group and gives it a description. manage rows refer to it through
 * ManageGroupID.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class managegroup
    {
        public managegroup()
        { }
        #region 属性 Model
        /// <summary>
        /// The ID is nullable, so a group built in code has no ID until one is assigned.
        /// </summary>
        private int? _managegroupid;
        public int? ManageGroupID
        {
            set { _managegroupid = value; }
            get { return _managegroupid; }
        }
        private string _managegroupname;
        public string ManageGroupName
        {
            set { _managegroupname = value; }
            get { return _managegroupname; }
        }
        private string _description;
        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }

        #endregion Model

    }
}
