/*
 * Dialog that edits an item's numeric range and unit. Load fills the unit list and the item's
 * stored values, and also keeps the item's route ID. Save validates the input, stores the unit for
 * that route, writes the values with the route unit ID, and then raises eventUpdateNumeric. It
 * closes with OK only after both database calls succeed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 编辑数值型项目的最大值、最小值、默认值和单位
    /// </summary>
    public partial class frm_ItemNumeric : Form
    {
        /// <summary>
        /// 数值已保存
        /// </summary>
        public event UpdateNumeric eventUpdateNumeric;
        private readonly int itemID;
        private readonly int unitID;
        /// <summary>
        /// Set during Load from the item's row; it stays 0 if no row is found.
        /// </summary>
        private int routeID;

        /// <param name="itemID">巡更点检查项目ID（RouteCheckItemID）</param>
        /// <param name="unitID">线路单位序号（RouteUnitID）</param>
        public frm_ItemNumeric(int itemID, int unitID)
        {
            InitializeComponent();
            this.itemID = itemID;
            this.unitID = unitID;
        }

        /// <summary>
        /// The unit list must be bound before the stored UnitID is set as SelectedValue, or that
        /// selection cannot match an item. Any failure shows one error and leaves the form open.
        /// </summary>
        private void frm_ItemNumeric_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_Unit.DisplayMember = "UnitName";
                cmb_Unit.ValueMember = "UnitID";
                cmb_Unit.DataSource = new BLL.unittable().GetList(" 1=1 ORDER BY UnitID ASC ").Tables[0];
                DataTable dt = new BLL.checkitemforspot().GetArscardItemNumeric(itemID).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    routeID = int.Parse(dt.Rows[0]["RouteID"].ToString());
                    txt_Max.Text = dt.Rows[0]["MaxValue"].ToString();
                    txt_Min.Text = dt.Rows[0]["MinValue"].ToString();
                    txt_Default.Text = dt.Rows[0]["DefaultValue"].ToString();
                    cmb_Unit.SelectedValue = dt.Rows[0]["UnitID"];
                }
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        /// <summary>
        /// Checks run in this order: all three values parse, min does not exceed max, the default
        /// lies within the range, a unit is chosen. Equal bounds are accepted. With max 10, min 2
        /// and default 12, the third check rejects the input.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                double _Max, _Min, _Default;
                // Parsing uses the current culture's number format.
                if (!double.TryParse(txt_Max.Text.Trim(), out _Max) || !double.TryParse(txt_Min.Text.Trim(), out _Min) || !double.TryParse(txt_Default.Text.Trim(), out _Default))
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "NumericError"));
                    return;
                }
                if (_Min > _Max)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "MinMoreThanMax"));
                    return;
                }
                if (_Default < _Min || _Default > _Max)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "DefaultOutOfRange"));
                    return;
                }
                if (cmb_Unit.SelectedValue == null)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "AddUnitInfo"));
                    return;
                }
                int _UnitID = int.Parse(cmb_Unit.SelectedValue.ToString());
                // SaveUnit returns the route unit ID, and a negative ID counts as failure. The
                // item row stores this route unit ID, not the unit table ID.
                int _RouteUnitID = new BLL.routeunit().SaveUnit(routeID, _UnitID);
                if (_RouteUnitID < 0 || !new BLL.checkitemforspot().UpdateNumeric(itemID, _Max, _Min, _Default, _RouteUnitID))
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
                    return;
                }
                if (eventUpdateNumeric != null)
                    eventUpdateNumeric(_Max, _Min, _Default, _UnitID, cmb_Unit.Text);
                // Setting DialogResult closes the modal dialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }
    }
}
