/*
 * Tracks a route's version on one device: the device as MeterID, the route, and the old and new
 * version numbers.
 */
using System;


namespace PatrolCS.Model
{

    [Serializable]
    public class DeviceRouteVersion
    {
        #region 属性 Model
        private int _id;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _routeid;

        public int RouteID
        {
            get { return _routeid; }
            set { _routeid = value; }
        }

        private string _meterid;

        public string MeterID
        {
            get { return _meterid; }
            set { _meterid = value; }
        }
        /// <summary>
        /// All the ints are non-nullable, so an unset old or new version reads 0 and cannot be told
        /// apart from a real version 0.
        /// </summary>
        private int _oldversion;

        public int OldVersion
        {
            get { return _oldversion; }
            set { _oldversion = value; }
        }
        private int _newversion;

        public int NewVersion
        {
            get { return _newversion; }
            set { _newversion = value; }
        }
        #endregion Model



    }
}
