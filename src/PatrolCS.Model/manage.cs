/*
 * Links a management group to a route, with an access flag and a route type.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// Conversion:Table
    /// </summary>
    [Serializable]
    public partial class manage
    {
        public manage()
        { }
        #region 属性 Model
        private int? _manageid;
        public int? ManageID
        {
            set { _manageid = value; }
            get { return _manageid; }
        }
        /// <summary>
        /// ManageGroupID carries the same value as a managegroup's ManageGroupID, which is how the
        /// two classes connect.
        /// </summary>
        private int? _managegroupid;
        public int? ManageGroupID
        {
            set { _managegroupid = value; }
            get { return _managegroupid; }
        }
        private int? _routeid;
        public int? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }
        /// <summary>
        /// AllowAccess is an int? rather than a bool, so null is a third state alongside any stored
        /// flag values.
        /// </summary>
        private int? _allowaccess;
        public int? AllowAccess
        {
            set { _allowaccess = value; }
            get { return _allowaccess; }
        }
        private int? _routetype;
        public int? RouteType
        {
            set { _routetype = value; }
            get { return _routetype; }
        }

        #endregion Model

    }
}
