/*
 * Records one exception entry for a checkpoint on a route, under its own RouteSpotExceptionID key
 * and with an Orders value.
 */
using System;

namespace PatrolCS.Model
{
    [Serializable]
    public class spotexceptionlist
    {
        /// <summary>
        /// RouteID, SpotID and ExceptionID are double?, while the matching properties in
        /// spotexceptions are int?, so copying a value from one to the other needs an explicit
        /// cast.
        /// </summary>
        private double? _routeid;
        private double? _spotid;
        private double? _exceptionid;
        private int? _orders;
        private int? _routespotexceptionid;
        public spotexceptionlist()
        { }
        public double? RouteID
        {
            set { _routeid = value; }
            get { return _routeid; }
        }
        public double? SpotID
        {
            set { _spotid = value; }
            get { return _spotid; }
        }
        public double? ExceptionID
        {
            set { _exceptionid = value; }
            get { return _exceptionid; }
        }
        public int? Orders
        {
            set { _orders = value; }
            get { return _orders; }
        }
        public int? RouteSpotExceptionID
        {
            set { _routespotexceptionid = value; }
            get { return _routespotexceptionid; }
        }
    }
}
