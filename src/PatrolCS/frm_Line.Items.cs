/*
 * Handlers for the check-item and logic-option grids of the spot selected in grd_LineData, on the
 * route selected in tv_Menu. The route ID is the selected tree node's Tag, the spot ID comes from
 * the selected spot row, and the item comes from the selected row of grd_Item_Info. Ticked rows,
 * whose check cell reads "1", decide which rows an action touches. Selecting an item shows either
 * the numeric pane or the logic pane according to its type. Deletes, reorders, default-logic
 * changes and numeric edits are followed by UpdateRouteMeterVersion for the route.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolCS.Resource.Line;

namespace PatrolCS
{
    public partial class frm_Line
    {
        #region 项目Item操作

        private void tlBtn_Item_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Permission is checked before anything else, with the button text passed as the
                // action label.
                if (!PublicCS.IsHasPermission(FMenuName, "Delete_Item", tlBtn_Item_Delete.Text)) { return; }
                if (grd_Item_Info.Rows.Count == 0) { return; }

                // Commits a pending tick so the scan below sees it.
                grd_Item_Info.EndEdit();
                string strArsCardItemID = "";
                String strUnitID = "";
                // A missing tree or spot selection throws here and ends in the delete error
                // message.
                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());

                //获取是否使用绑定
                DataTable dt_isUseLogic = bllSpotoption.GetList(string.Format(" RouteID = {0} AND SpotID = {1} ", RouteID, SpotID)).Tables[0];

                // Spot option rows for this route and spot are loaded once. Any ticked item whose
                // AppItemID appears as CheckTableID there blocks the whole delete.
                int Checked_Count = 0;
                List<int> Arr_SelectedIndex = new List<int>();
                for (int j = 0; j < this.grd_Item_Info.Rows.Count; j++)
                {
                    // The scan finishes before anything is deleted, so one bound item aborts the
                    // operation with nothing removed.
                    if (grd_Item_Info.Rows[j].Cells[this.col_Item_Check.Name].Value.ToString() == "1")
                    {
                        string AppItemID = grd_Item_Info.Rows[j].Cells[this.col_AppItemID.Name].Value.ToString();
                        DataRow[] dr_IsUse = dt_isUseLogic.Select(string.Format(" CheckTableID = {0} ", AppItemID));
                        if (dr_IsUse.Length > 0)
                        {
                            //提示已被使用，不能直接删除
                            PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "ItemBindLogicNotDel"), grd_Item_Info.Rows[j].Cells[this.col_ItemName.Name].Value.ToString()));
                            return;
                        }
                        // Type "0" marks a numeric item, whose unit is collected so the route unit
                        // is deleted along with it. For example, ticking numeric items with units
                        // 4 and 9 builds "4,9,".
                        if (grd_Item_Info.Rows[j].Cells[this.col_ItemType.Name].Value.ToString() == "0")
                        {
                            //数值
                            strUnitID += grd_Item_Info.Rows[j].Cells[this.col_AppUnitID.Name].Value.ToString() + ",";
                        }
                        // Each ticked item's AppItemID goes into the comma list passed to the
                        // delete.
                        strArsCardItemID += AppItemID + ",";
                        Arr_SelectedIndex.Add(grd_Item_Info.Rows[j].Index);
                        Checked_Count++;
                    }
                }
                // Zero ticked rows shows a prompt and stops; otherwise the user must confirm, and
                // the prompt shows the count.
                if (Checked_Count == 0) { PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureDelete")); return; }
                if (PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Common", "DeleteSelectedData"), Checked_Count)) == false) { return; }

                int Isdel = 1;
                // Deletes all ticked items for this route and spot in one call; a return of 1
                // means success.
                if (this.bllArscardItem.DeleteArscardItem(strArsCardItemID.TrimEnd(','), RouteID, SpotID) == 1)
                {
                    Isdel = 1;
                }
                else
                {
                    Isdel = -1;
                }
                // Units are deleted only after the items succeed, and only if some numeric item
                // was ticked.
                if (Isdel == 1 && !string.IsNullOrEmpty(strUnitID))
                {
                    //删除单位
                    if (this.bllRouteUnit.DeleteRouteAppUnit(strUnitID.TrimEnd(','), RouteID) == 1)
                        Isdel = 1;
                    else
                        Isdel = -1;
                }


                // Isdel is 1 only if the item delete returned 1 and, when units were collected,
                // the unit delete also returned 1.
                if (Isdel == 1)
                {
                    UpdateRouteMeterVersion(RouteID);
                    // BindArsCardItem reloads the item grid, so its row count afterwards is the
                    // new item total.
                    BindArsCardItem();
                    DataTable dt = grd_LineData.DataSource as DataTable;
                    // Writes that total into the ItemNum cell of the spot's bound table row, using
                    // the selected grid row's index as the table index.
                    dt.Rows[grd_LineData.SelectedRows[0].Index]["ItemNum"] = grd_Item_Info.Rows.Count.ToString();
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteDataFailure"));
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteError"));
            }
        }

        private void tlBtn_Item_MoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Move_Up_Item", tlBtn_Item_MoveUp.Text)) { return; }
                if (grd_Item_Info.Rows.Count == 0) { return; }
                grd_Item_Info.EndEdit();
                int Checked_Count = 0;
                List<int> Arr_SelectedIndex = new List<int>();
                for (int j = 0; j < this.grd_Item_Info.Rows.Count; j++)
                {
                    if (grd_Item_Info.Rows[j].Cells[this.col_Item_Check.Name].Value.ToString() == "1")
                    {
                        Arr_SelectedIndex.Add(grd_Item_Info.Rows[j].Index);
                        Checked_Count++;
                    }
                }
                if (Checked_Count == 0) { PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureMoveUp")); return; }

                // Read only after the tick scan, so an empty selection never touches the tree or
                // spot grid.
                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());
                // Ticked indexes are walked top-down so a block of adjacent ticked rows moves up
                // together. For [2,3], row 2 swaps with row 1, then row 3 swaps with the new row
                // 2.
                for (int i = 0; i < Arr_SelectedIndex.Count; i++)
                {
                    // If the first ticked row is already at the top, the method returns before any
                    // swap, so nothing moves and the version is not updated.
                    if (Arr_SelectedIndex[0] == 0) { return; }
                    // Two rows are swapped by exchanging their Orders values in the database,
                    // keyed by SpotOptionID.
                    int nSpotOptionID = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i]].Cells[col_SpotOptionID.Name].Value.ToString());
                    int nSpotOptionID_1 = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i] - 1].Cells[col_SpotOptionID.Name].Value.ToString());

                    int nOrder = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i]].Cells[col_Item_Orders.Name].Value.ToString());
                    int nOrder_1 = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i] - 1].Cells[col_Item_Orders.Name].Value.ToString());

                    //更新
                    if (this.bllArscardItem.UpdateOrder(nSpotOptionID, nOrder_1) == true)
                    {
                        // If either update fails, a message is shown and the loop stops. Pairs
                        // already swapped stay swapped, and UpdateRouteMeterVersion below still
                        // runs.
                        if (this.bllArscardItem.UpdateOrder(nSpotOptionID_1, nOrder) == false)
                        {
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                        }
                    }
                    else
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                    }

                    DataTable dt = (DataTable)this.grd_Item_Info.DataSource;
                    // The bound table is changed to match. Orders values are exchanged first, then
                    // the whole ItemArrays, so the moved item lands one row up with the smaller
                    // order. For example, with rows 2 and 3 holding Orders 5 and 6, ticking row 3
                    // leaves row 2 showing that item with 5 and row 3 showing the other with 6.
                    dt.Rows[Arr_SelectedIndex[i]]["Orders"] = nOrder_1;
                    dt.Rows[Arr_SelectedIndex[i] - 1]["Orders"] = nOrder;

                    // The copy is taken before overwriting, so the row's values, including its
                    // tick, survive the exchange and the tick moves with the item.
                    object[] newRow = dt.Rows[Arr_SelectedIndex[i]].ItemArray;

                    dt.Rows[Arr_SelectedIndex[i]].ItemArray = dt.Rows[Arr_SelectedIndex[i] - 1].ItemArray;
                    dt.Rows[Arr_SelectedIndex[i] - 1].ItemArray = newRow;
                }
                UpdateRouteMeterVersion(RouteID);
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
            }
        }

        private void tlBtn_Item_MoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Move_Down_Item", tlBtn_Item_MoveDown.Text)) { return; }
                if (grd_Item_Info.Rows.Count == 0) { return; }
                grd_Item_Info.EndEdit();
                int Checked_Count = 0;
                List<int> Arr_SelectedIndex = new List<int>();
                for (int j = 0; j < this.grd_Item_Info.Rows.Count; j++)
                {
                    if (grd_Item_Info.Rows[j].Cells[this.col_Item_Check.Name].Value.ToString() == "1")
                    {
                        Arr_SelectedIndex.Add(grd_Item_Info.Rows[j].Index);
                        Checked_Count++;
                    }
                }
                // Nothing ticked shows a prompt and stops.
                if (Checked_Count == 0) { PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureMoveDown")); return; }

                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());
                // Walked bottom-up, the mirror of move up, so adjacent ticked rows move down as a
                // block.
                for (int i = Arr_SelectedIndex.Count - 1; i >= 0; i--)
                {
                    // The first pass checks the lowest ticked row; if it is already last, the
                    // method returns and nothing moves.
                    if (Arr_SelectedIndex[i] == grd_Item_Info.Rows.Count - 1) { return; }
                    // Same swap as in move up, but with the row below.
                    int nSpotOptionID = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i]].Cells[col_SpotOptionID.Name].Value.ToString());
                    int nSpotOptionID_1 = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i] + 1].Cells[col_SpotOptionID.Name].Value.ToString());

                    int nOrder = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i]].Cells[col_Item_Orders.Name].Value.ToString());
                    int nOrder_1 = int.Parse(grd_Item_Info.Rows[Arr_SelectedIndex[i] + 1].Cells[col_Item_Orders.Name].Value.ToString());

                    //更新
                    if (this.bllArscardItem.UpdateOrder(nSpotOptionID, nOrder_1) == true)
                    {
                        if (this.bllArscardItem.UpdateOrder(nSpotOptionID_1, nOrder) == false)
                        {
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                        }
                    }
                    else
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                    }

                    DataTable dt = (DataTable)this.grd_Item_Info.DataSource;
                    dt.Rows[Arr_SelectedIndex[i]]["Orders"] = nOrder_1;
                    dt.Rows[Arr_SelectedIndex[i] + 1]["Orders"] = nOrder;

                    object[] newRow = dt.Rows[Arr_SelectedIndex[i]].ItemArray;

                    dt.Rows[Arr_SelectedIndex[i]].ItemArray = dt.Rows[Arr_SelectedIndex[i] + 1].ItemArray;
                    dt.Rows[Arr_SelectedIndex[i] + 1].ItemArray = newRow;
                }
                // Runs even when the loop stopped on a failed update.
                UpdateRouteMeterVersion(RouteID);
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "MoveDownError"));
            }
        }

        private void grd_Item_Info_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the item-type column is translated: "1" shows the logic label, "0" the numeric
            // label, and any other value is left as it is.
            if (e.RowIndex > -1 && e.ColumnIndex == grd_Item_Info.Columns[col_ItemType.Name].Index)
            {
                if (e.Value == null) { return; }

                if (e.Value.ToString() == "1")
                {
                    e.Value = PublicCS.GetControlTxt("Item", "LogicType");
                }
                else if (e.Value.ToString() == "0")
                {
                    e.Value = PublicCS.GetControlTxt("Item", "NumericType");
                }
            }
        }

        private void grd_Item_Info_SelectionChanged(object sender, EventArgs e)
        {
            if (grd_Item_Info.SelectedRows.Count > 0)
            {

                // Type "0" is numeric and shows the numeric grid; any other value shows the logic
                // pane.
                if (grd_Item_Info.SelectedRows[0].Cells[col_ItemType.Name].Value.ToString() == "0")
                {
                    // Dock is cleared on the pane being hidden and set to Fill on the pane shown,
                    // so only one pane fills the area.
                    pnl_Item_Logic.Dock = DockStyle.None;
                    pnl_Item_Logic.Visible = false;

                    grd_numeric.Visible = true;
                    grd_numeric.Dock = DockStyle.Fill;
                    GetItemOtherData();
                }
                else
                {
                    grd_numeric.Dock = DockStyle.None;
                    grd_numeric.Visible = false;

                    pnl_Item_Logic.Visible = true;
                    pnl_Item_Logic.Dock = DockStyle.Fill;
                    GetLogicData();
                }

            }
            else
            {
                // With no selected row, both panes are hidden.
                pnl_Item_Logic.Visible = false;
                grd_numeric.Visible = false;
            }
        }
        /// <summary>
        /// 获取Item中Logic项的数据
        /// </summary>
        public void GetLogicData()
        {
            try
            {
                // Reads the three selections; if any is missing, the exception ends in the load
                // error message.
                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());
                int ItemID = int.Parse(grd_Item_Info.SelectedRows[0].Cells[col_AppItemID.Name].Value.ToString());
                // A fresh table with a leading IsChecked column set to 0 on every row, so each
                // reload starts with no ticks.
                DataTable dt = new DataTable();
                dt.Columns.Add("IsChecked");
                dt.Columns.Add("LogicName");
                dt.Columns.Add("LogicID");
                dt.Columns.Add("RouteLogicItemID");
                dt.Columns.Add("Orders");
                dt.Columns.Add("SpotOptionItemGroupID");


                // Rows come from GetItemLogic for this route, spot and item, and keep the order in
                // which they are returned.
                DataTable dt_Have = this.bllSpotoption.GetItemLogic(RouteID, SpotID, ItemID).Tables[0];
                for (int i = 0; i < dt_Have.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["IsChecked"] = 0;
                    dr["LogicName"] = dt_Have.Rows[i]["LogicName"];
                    dr["LogicID"] = dt_Have.Rows[i]["LogicID"];
                    dr["RouteLogicItemID"] = dt_Have.Rows[i]["RouteLogicItemID"];
                    dr["Orders"] = dt_Have.Rows[i]["Orders"];
                    dr["SpotOptionItemGroupID"] = dt_Have.Rows[i]["SpotOptionItemGroupID"];
                    dt.Rows.Add(dr);
                }

                grd_Logic.DataSource = dt;
                grd_Logic.Refresh();

                // Header checkboxes are rebuilt after the rebind.
                this.GridSetCheckedBox();
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        /// <summary>
        /// 获取选中Item项的属性
        /// </summary>
        private void GetItemOtherData()
        {
            try
            {
                //获取选中的项目
                string AppItemID = grd_Item_Info.SelectedRows[0].Cells[col_SpotOptionID.Name].Value.ToString();
                // Looks up the numeric settings by the selected item's SpotOptionID, not its
                // AppItemID.
                DataTable dt = bllArscardItem.GetArscardItemNumeric(int.Parse(AppItemID)).Tables[0];
                if (grd_numeric.Rows.Count > 0)
                {
                    // Cleared first so the grid holds at most one row, which the numeric edit
                    // callback writes back to.
                    grd_numeric.Rows.Clear();
                }
                if (dt.Rows.Count > 0)
                {
                    // Only the first result row is shown. The last cell gets the Edit text, which
                    // the click handler treats as the edit action.
                    int rows_index = grd_numeric.Rows.Add();
                    grd_numeric.Rows[rows_index].Cells[col_numeric_max.Name].Value = dt.Rows[0]["MaxValue"].ToString();
                    grd_numeric.Rows[rows_index].Cells[col_numeric_min.Name].Value = dt.Rows[0]["MinValue"].ToString();
                    grd_numeric.Rows[rows_index].Cells[col_numeric_default.Name].Value = dt.Rows[0]["DefaultValue"].ToString();
                    grd_numeric.Rows[rows_index].Cells[col_numeric_unit.Name].Value = dt.Rows[0]["UnitName"];
                    grd_numeric.Rows[rows_index].Cells[col_Numeric_UnitID.Name].Value = dt.Rows[0]["UnitID"];
                    grd_numeric.Rows[rows_index].Cells[col_numeric_operate.Name].Value = PublicCS.GetControlTxt("Common", "Edit");
                }
                else
                {
                    // When no numeric record exists, the user is asked to add unit information.
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "AddUnitInfo"), this);
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }
        /// <summary>
        /// 绑定CheckBox
        /// </summary>
        private void GridSetCheckedBox()
        {
            // A new header cell is made for each of the five grids and bound to that grid, so a
            // header click ticks rows only in its own grid. Each cell replaces the header of
            // column 0, which must be the tick column.
            this.ckbHeader = new PatrolCS.Common.DataGridviewCheckboxHeaderCell();
            this.ckbHeader.Value = string.Empty;
            this.ckbHeader.dataGrid = this.grd_LineData;
            this.ckbHeader.OnCheckBoxClicked += new PatrolCS.Common.CheckBoxClickedHandler(this.ckbHeader.cbHeader_OnCheckBoxClicked);
            this.grd_LineData.Columns[0].HeaderCell = ckbHeader;

            this.ckbCardEventHeader = new PatrolCS.Common.DataGridviewCheckboxHeaderCell();
            this.ckbCardEventHeader.Value = string.Empty;
            this.ckbCardEventHeader.dataGrid = this.grd_CardEvent;
            this.ckbCardEventHeader.OnCheckBoxClicked += new PatrolCS.Common.CheckBoxClickedHandler(this.ckbCardEventHeader.cbHeader_OnCheckBoxClicked);
            this.grd_CardEvent.Columns[0].HeaderCell = ckbCardEventHeader;

            this.ckbAppEventHeader = new PatrolCS.Common.DataGridviewCheckboxHeaderCell();
            this.ckbAppEventHeader.Value = string.Empty;
            this.ckbAppEventHeader.dataGrid = this.grd_AppEvent;
            this.ckbAppEventHeader.OnCheckBoxClicked += new PatrolCS.Common.CheckBoxClickedHandler(this.ckbAppEventHeader.cbHeader_OnCheckBoxClicked);
            this.grd_AppEvent.Columns[0].HeaderCell = ckbAppEventHeader;

            this.ckbItemHeader = new PatrolCS.Common.DataGridviewCheckboxHeaderCell();
            this.ckbItemHeader.Value = string.Empty;
            this.ckbItemHeader.dataGrid = this.grd_Item_Info;
            this.ckbItemHeader.OnCheckBoxClicked += new PatrolCS.Common.CheckBoxClickedHandler(this.ckbItemHeader.cbHeader_OnCheckBoxClicked);
            this.grd_Item_Info.Columns[0].HeaderCell = ckbItemHeader;

            this.ckbLogicHeader = new PatrolCS.Common.DataGridviewCheckboxHeaderCell();
            this.ckbLogicHeader.Value = string.Empty;
            this.ckbLogicHeader.dataGrid = this.grd_Logic;
            this.ckbLogicHeader.OnCheckBoxClicked += new PatrolCS.Common.CheckBoxClickedHandler(this.ckbLogicHeader.cbHeader_OnCheckBoxClicked);
            this.grd_Logic.Columns[0].HeaderCell = ckbLogicHeader;
        }


        private void tlBtn_Logic_Add_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Add_Logical_Options", tlBtn_Logic_Add.Text)) { return; }

                // Level 0 is the tree's top node, which is not a single route, so logic options
                // cannot be added there.
                int nLevel = this.tv_Menu.SelectedNode.Level;
                if (nLevel == 0)
                {
                    String strTip = String.Format(PublicCS.GetControlTxt("Route", "NotAddLogicInAllRoute"), this.tv_Menu.SelectedNode.Text);
                    PublicCS.MessageError(strTip);
                    return;
                }

                // Requires at least one spot row and a selected spot, since the options are bound
                // under that spot.
                if (grd_LineData.Rows.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "AddAddressCard"));
                    return;
                }
                if (grd_LineData.SelectedRows.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Route", "SelectedArdCard"));
                    return;
                }
                // An item holds at most 8 logic options.
                if (grd_Logic.Rows.Count >= 8)
                {
                    PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "BindLogicCount"), 8));
                    return;
                }

                // IDs already bound are excluded from the picker, and the remaining room becomes
                // its limit. For example, with 5 options bound, at most 3 may be picked.
                string _ExistLogicIds = "";
                for (int i = 0; i < this.grd_Logic.Rows.Count; i++)
                {
                    _ExistLogicIds += grd_Logic.Rows[i].Cells[col_LogicID.Name].Value.ToString() + ",";
                }
                // Type 2 opens the picker in logic-option mode.
                frm_RouteItem rFrm = new frm_RouteItem(2, _ExistLogicIds.TrimEnd(','), 8 - grd_Logic.Rows.Count);
                // Results come back only through this event, raised before ShowDialog returns; the
                // dialog is disposed right after.
                rFrm.eventGetSelectedLogicData += new GetSelectedLogicData(frmRouteItem_eventGetSelectedLogicData);
                rFrm.ShowDialog();
                rFrm.Dispose();
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        private void tlBtn_Logic_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Delete_Logical_Options", tlBtn_Logic_Delete.Text)) { return; }

                if (grd_Logic.Rows.Count == 0) { return; }
                grd_Logic.EndEdit();
                string strLogicIDs = "";
                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());
                // The item is the selected row of the item grid; route and spot are read as in the
                // other handlers.
                int ItemID = int.Parse(grd_Item_Info.SelectedRows[0].Cells[this.col_AppItemID.Name].Value.ToString());

                int Checked_Count = 0;
                List<int> Arr_SelectedIndex = new List<int>();
                for (int j = 0; j < this.grd_Logic.Rows.Count; j++)
                {
                    if (grd_Logic.Rows[j].Cells[this.col_Logic_Check.Name].Value.ToString() == "1")
                    {
                        // Collects col_AppLogicID values with a comma after each. For example, IDs
                        // 3 and 7 give "3,7,", which is trimmed to "3,7" before the call.
                        strLogicIDs += grd_Logic.Rows[j].Cells[this.col_AppLogicID.Name].Value.ToString() + ",";
                        Arr_SelectedIndex.Add(grd_Logic.Rows[j].Index);
                        Checked_Count++;
                    }
                }
                // Zero ticked options shows a prompt; otherwise the user confirms with the count
                // shown.
                if (Checked_Count == 0) { PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureDelete")); return; }
                if (PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Common", "DeleteSelectedData"), Checked_Count)) == false) { return; }

                // A return of 1 means success. The logic grid is then reloaded, which also clears
                // its ticks.
                if (this.bllSpotoption.DeleteItemLogic(ItemID, RouteID, SpotID, strLogicIDs.TrimEnd(',')) == 1)
                {
                    UpdateRouteMeterVersion(RouteID);
                    GetLogicData();
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteDataFailure"));
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        private void tlBtn_Logic_MoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Move_Up_Logical_Options", tlBtn_Logic_MoveUp.Text)) { return; }
                if (grd_Logic.Rows.Count == 0) { return; }
                grd_Logic.EndEdit();
                int Checked_Count = 0;
                List<int> Arr_SelectedIndex = new List<int>();
                for (int j = 0; j < this.grd_Logic.Rows.Count; j++)
                {
                    if (grd_Logic.Rows[j].Cells[this.col_Logic_Check.Name].Value.ToString() == "1")
                    {
                        Arr_SelectedIndex.Add(grd_Logic.Rows[j].Index);
                        Checked_Count++;
                    }
                }
                if (Checked_Count == 0) { PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureMoveUp")); return; }

                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());
                // Same top-down block swap as for items, but keyed by SpotOptionItemGroupID and
                // written through bllSpotoption.
                for (int i = 0; i < Arr_SelectedIndex.Count; i++)
                {
                    // If the first ticked option is already at the top, the method returns and
                    // nothing moves.
                    if (Arr_SelectedIndex[0] == 0) { return; }
                    int nSpotOptionItemGroupID = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i]].Cells[this.col_LogicBindItemID.Name].Value.ToString());
                    int nSpotOptionItemGroupID_1 = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i] - 1].Cells[this.col_LogicBindItemID.Name].Value.ToString());

                    int nOrder = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i]].Cells[this.col_LogicOrders.Name].Value.ToString());
                    int nOrder_1 = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i] - 1].Cells[this.col_LogicOrders.Name].Value.ToString());

                    //更新
                    if (this.bllSpotoption.UpdateOrder(nSpotOptionItemGroupID, nOrder_1) == true)
                    {
                        if (this.bllSpotoption.UpdateOrder(nSpotOptionItemGroupID_1, nOrder) == false)
                        {
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                        }
                    }
                    else
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                    }

                    DataTable dt = (DataTable)this.grd_Logic.DataSource;
                    dt.Rows[Arr_SelectedIndex[i]]["Orders"] = nOrder_1;
                    dt.Rows[Arr_SelectedIndex[i] - 1]["Orders"] = nOrder;

                    object[] newRow = dt.Rows[Arr_SelectedIndex[i]].ItemArray;

                    dt.Rows[Arr_SelectedIndex[i]].ItemArray = dt.Rows[Arr_SelectedIndex[i] - 1].ItemArray;
                    dt.Rows[Arr_SelectedIndex[i] - 1].ItemArray = newRow;
                }
                UpdateRouteMeterVersion(RouteID);
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
            }
        }

        private void tlBtn_Logic_MoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Move_Down_Logical_Options", tlBtn_Logic_MoveDown.Text)) { return; }
                if (grd_Logic.Rows.Count == 0) { return; }
                grd_Logic.EndEdit();
                int Checked_Count = 0;
                List<int> Arr_SelectedIndex = new List<int>();
                for (int j = 0; j < this.grd_Logic.Rows.Count; j++)
                {
                    if (grd_Logic.Rows[j].Cells[this.col_Logic_Check.Name].Value.ToString() == "1")
                    {
                        Arr_SelectedIndex.Add(grd_Logic.Rows[j].Index);
                        Checked_Count++;
                    }
                }
                if (Checked_Count == 0) { PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureMoveDown")); return; }

                int RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int SpotID = int.Parse(grd_LineData.SelectedRows[0].Cells[this.col_id.Name].Value.ToString());
                // Walked bottom-up, as for items, so adjacent ticked options move down as a block.
                for (int i = Arr_SelectedIndex.Count - 1; i >= 0; i--)
                {
                    // The method returns before any change if the lowest ticked option is already
                    // last.
                    if (Arr_SelectedIndex[i] == grd_Logic.Rows.Count - 1) { return; }
                    int nSpotOptionItemGroupID = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i]].Cells[this.col_LogicBindItemID.Name].Value.ToString());
                    int nSpotOptionItemGroupID_1 = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i] + 1].Cells[this.col_LogicBindItemID.Name].Value.ToString());

                    int nOrder = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i]].Cells[this.col_LogicOrders.Name].Value.ToString());
                    int nOrder_1 = int.Parse(grd_Logic.Rows[Arr_SelectedIndex[i] + 1].Cells[this.col_LogicOrders.Name].Value.ToString());

                    //更新
                    if (this.bllSpotoption.UpdateOrder(nSpotOptionItemGroupID, nOrder_1) == true)
                    {
                        if (this.bllSpotoption.UpdateOrder(nSpotOptionItemGroupID_1, nOrder) == false)
                        {
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                        }
                    }
                    else
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail")); break;
                    }

                    DataTable dt = (DataTable)this.grd_Logic.DataSource;
                    dt.Rows[Arr_SelectedIndex[i]]["Orders"] = nOrder_1;
                    dt.Rows[Arr_SelectedIndex[i] + 1]["Orders"] = nOrder;

                    object[] newRow = dt.Rows[Arr_SelectedIndex[i]].ItemArray;

                    dt.Rows[Arr_SelectedIndex[i]].ItemArray = dt.Rows[Arr_SelectedIndex[i] + 1].ItemArray;
                    dt.Rows[Arr_SelectedIndex[i] + 1].ItemArray = newRow;
                }
                UpdateRouteMeterVersion(RouteID);
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "MoveDownError"));
            }
        }

        private void tlBtn_Logic_Default_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "SetDefault", tlBtn_Logic_Default.Text)) { return; }

                if (grd_Logic.Rows.Count == 0 || grd_Item_Info.Rows.Count == 0) { return; }

                // Works on the highlighted logic row, not the ticked ones; the first selected row
                // becomes the default.
                if (grd_Logic.SelectedRows.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SelData")); return;
                }

                string logicId = grd_Logic.SelectedRows[0].Cells[col_AppLogicID.Name].Value.ToString();
                // The item is identified by SpotOptionID here, the same key GetItemOtherData uses.
                String itemId = grd_Item_Info.SelectedRows[0].Cells[col_SpotOptionID.Name].Value.ToString();
                // Only a true result updates the route version.
                if (bllArscardItem.SetDefaultLogic(int.Parse(itemId), int.Parse(logicId)))
                {
                    UpdateRouteMeterVersion(int.Parse(tv_Menu.SelectedNode.Tag.ToString()));
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }



        /// <summary>
        /// 数值类型，点击编辑操作
        /// </summary>
        private void grd_numeric_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks in the operate column open the editor, and that cell's own text is
                // used as the permission label.
                if (e.ColumnIndex == grd_numeric.Columns[col_numeric_operate.Name].Index)
                {
                    if (!PublicCS.IsHasPermission(FMenuName, "Edit_Number_Item", grd_numeric.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())) { return; }
                    String itemId = grd_Item_Info.SelectedRows[0].Cells[col_SpotOptionID.Name].Value.ToString();
                    // The editor gets the item's SpotOptionID and AppUnitID from the selected item
                    // row.
                    String unitId = grd_Item_Info.SelectedRows[0].Cells[col_AppUnitID.Name].Value.ToString();
                    frm_ItemNumeric frm = new frm_ItemNumeric(int.Parse(itemId), int.Parse(unitId));
                    frm.eventUpdateNumeric += new UpdateNumeric(frmItemNumeric_eventUpdateNumeric);
                    // Edits come back through eventUpdateNumeric while the modal dialog is open.
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }
        /// <summary>
        /// 编辑数值后的委托
        /// </summary>
        /// <param name="MaxValue">最大值</param>
        /// <param name="MinValue">最小值</param>
        /// <param name="DefValue">默认值</param>
        /// <param name="UnitID">单位ID</param>
        /// <param name="UnitName">单位名称</param>
        private void frmItemNumeric_eventUpdateNumeric(double MaxValue, double MinValue, double DefValue, int UnitID, string UnitName)
        {
            // Writes to row 0, the single row GetItemOtherData keeps in the numeric grid. The grid
            // takes the callback values instead of being reloaded.
            grd_numeric.Rows[0].Cells[col_numeric_max.Name].Value = MaxValue;
            grd_numeric.Rows[0].Cells[col_numeric_min.Name].Value = MinValue;
            grd_numeric.Rows[0].Cells[col_numeric_default.Name].Value = DefValue;
            grd_numeric.Rows[0].Cells[col_Numeric_UnitID.Name].Value = UnitID;
            grd_numeric.Rows[0].Cells[col_numeric_unit.Name].Value = UnitName;
            UpdateRouteMeterVersion(int.Parse(tv_Menu.SelectedNode.Tag.ToString()));
        }

        #endregion

        private void ckb_Unfold_CheckedChanged(object sender, EventArgs e)
        {
            if (ckb_Unfold.Checked)
                tv_Menu.ExpandAll();
            else
                tv_Menu.CollapseAll();
            // Stores "True" or "False" under Route/IsUnfold in the file at OtherFilePath.
            PublicCS.WriteIniData("Route", "IsUnfold", ckb_Unfold.Checked.ToString(), OtherFilePath);
        }
    }
}
