/*
 * Lets the user tick event types and attach them to a route and, optionally, to one or more of its
 * spots. GetData picks the candidate list according to how many spots were given, and the base
 * form shows it. SaveData first makes sure each ticked event has a route-level record, then binds
 * that record to each given spot that still has room. The count, route and spot list are fixed at
 * construction and read by both methods.
 */
using System.Collections.Generic;
using System.Data;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 添加事件：列出尚未绑定的事件类型，把选中的加到线路事件，并绑定到各巡更点（每点最多15个）
    /// </summary>
    public partial class frm_RouteException : frm_SelectData
    {
        /// <summary>
        /// Cap on ticked rows; it is enforced only when spotIDs is non-empty.
        /// </summary>
        private readonly int count;
        private readonly int routeID;
        private readonly List<int> spotIDs;

        /// <param name="count">最多可选择的事件数（绑定到巡更点时）</param>
        /// <param name="routeID">线路ID</param>
        /// <param name="spotIDs">巡更点ID，为空时只添加线路事件</param>
        public frm_RouteException(int count, int routeID, List<int> spotIDs)
        {
            InitializeComponent();
            this.count = count;
            this.routeID = routeID;
            this.spotIDs = spotIDs;
        }

        protected override DataTable GetData()
        {
            BLL.exceptiontable bll = new BLL.exceptiontable(PublicCS.GetControlTxt("DataReport", "Normal"));
            // With two or more spots the two-argument overload is called with 0, so routeID plays
            // no part. With one spot that spot's ID is passed, and with none 0 is passed.
            if (spotIDs.Count > 1)
                return bll.GetNotInRouteOrCardEvent("", 0).Tables[0];
            return bll.GetNotInRouteOrCardEvent("", routeID, spotIDs.Count == 1 ? spotIDs[0] : 0).Tables[0];
        }

        protected override bool SaveData(List<DataRow> lstRow)
        {
            // The cap applies only when binding to spots, so an empty spot list lets any number of
            // events be added to the route. Returning false keeps the dialog open.
            if (spotIDs.Count > 0 && lstRow.Count > count)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Common", "SelectedCountMore"), count));
                return false;
            }
            BLL.routeexceptions bllRoute = new BLL.routeexceptions();
            BLL.spotexceptions bllSpot = new BLL.spotexceptions();
            // Existing route events are loaded once, so a ticked event that is already on the
            // route reuses its RouteExceptionID instead of getting a second route record.
            DataTable dtRoute = bllRoute.GetRouteList(routeID).Tables[0];
            // New IDs start at whatever GetMaxID returns and go up by one per new record. For
            // example, if it returns 7, two new events get 7 and 8.
            int _NextID = bllRoute.GetMaxID(routeID);
            foreach (DataRow row in lstRow)
            {
                int _RouteExceptionID;
                // ExceptionID is spliced into the filter text as-is, so it is expected to be
                // numeric.
                DataRow[] drRoute = dtRoute.Select("ExceptionID = " + row["ExceptionID"]);
                if (drRoute.Length > 0)
                {
                    _RouteExceptionID = int.Parse(drRoute[0]["RouteExceptionID"].ToString());
                }
                else
                {
                    Model.routeexceptions model = new Model.routeexceptions();
                    model.RouteExceptionID = _RouteExceptionID = _NextID++;
                    model.RouteID = routeID;
                    model.ExceptionID = int.Parse(row["ExceptionID"].ToString());
                    // A failed Add ends the save through SaveFailure; records written earlier in
                    // the loop stay in place.
                    if (!bllRoute.Add(model)) return SaveFailure();
                }
                // Runs only after the route record exists, because each spot binding refers to it
                // by _RouteExceptionID.
                foreach (int spotID in spotIDs)
                {
                    // Re-read for every spot and every event, so bindings added in earlier passes
                    // count toward the limit of 15 and the duplicate check.
                    DataTable dtSpot = bllSpot.GetArsCardException(routeID, spotID).Tables[0];
                    // A spot with 15 or more bindings, or one already bound to this route event,
                    // is skipped silently rather than failing the save.
                    if (dtSpot.Rows.Count >= 15 || dtSpot.Select("RouteExceptionID = " + _RouteExceptionID).Length > 0) continue;
                    Model.spotexceptions model = new Model.spotexceptions();
                    model.RouteID = routeID;
                    model.SpotID = spotID;
                    model.RouteExceptionID = _RouteExceptionID;
                    // Queried fresh before each Add, so each new binding gets the value that is
                    // current after the previous insert.
                    model.Orders = bllSpot.GetMaxOrders(routeID, spotID);
                    if (!bllSpot.Add(model)) return SaveFailure();
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the generic save-failure message and returns false, so callers can return its
        /// result straight to the base form, which then leaves the dialog open.
        /// </summary>
        private bool SaveFailure()
        {
            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
            return false;
        }
    }
}
