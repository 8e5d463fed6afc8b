/*
 * Supplies frm_SelectData with the address cards not yet on a route and appends the chosen ones to
 * the route's end. GetData fills the list, and SaveData receives the rows the user selected.
 * SaveData adds them in row order with consecutive IDs and orders, and raises eventUpdRoutCardData
 * only when every row was added.
 */
using System.Collections.Generic;
using System.Data;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 添加地址卡：列出线路尚未绑定的地址卡，把选中的依次加到线路末尾
    /// </summary>
    public partial class frm_RouteCard : frm_SelectData
    {
        /// <summary>
        /// 线路巡更点已更新
        /// </summary>
        public event UpdRoutCardData eventUpdRoutCardData;
        private readonly int RouteID;

        public frm_RouteCard(int RouteID)
        {
            InitializeComponent();
            this.RouteID = RouteID;
        }

        protected override DataTable GetData()
        {
            return new BLL.cards().GetNotInRoute(RouteID).Tables[0];
        }

        protected override bool SaveData(List<DataRow> lstRow)
        {
            BLL.routesetting bll = new BLL.routesetting();
            // Postfix increments give the first row exactly these values. With 7 and 3, three rows
            // get SetIDs 7, 8, 9 and Orders 3, 4, 5.
            int _SetID = bll.GetMaxID(), _Orders = bll.GetMaxOrders(RouteID);
            foreach (DataRow row in lstRow)
            {
                Model.routesetting model = new Model.routesetting();
                model.SetID = _SetID++;
                model.RouteID = RouteID;
                // The hidden ID column holds the card row ID, stored as the route point.
                model.LocusID = int.Parse(row["ID"].ToString());
                model.Orders = _Orders++;
                model.isFingerCheck = 0;
                // Stops at the first failed insert, so earlier rows stay added and no update event
                // is raised.
                if (!bll.Add(model))
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
                    return false;
                }
            }
            if (eventUpdRoutCardData != null)
                eventUpdRoutCardData();
            return true;
        }
    }
}
