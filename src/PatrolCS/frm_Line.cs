/*
 * Maintains a patrol route's spot configuration on a form with a route tree (tv_Menu) and a spot
 * grid (grd_LineData). For the selected spot it also edits exception events (grd_CardEvent), check
 * items (grd_Item_Info) and logic entries (grd_Logic). Handlers take the route ID from the
 * selected tree node's Tag and the spot ID from the first selected spot row. They write through
 * the BLL classes and then either rebind the grids or patch the bound DataTables directly. Most
 * successful changes end with UpdateRouteMeterVersion, which raises the route's stored device
 * version. On closing, the form checks for routes in the tree that have no spot settings and can
 * keep itself open to set them up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolCS.Model;
using PatrolCS.BLL;
using PatrolCS.Resource.Line;
using System.Globalization;
using PatrolDeviceSDK_V2;
using System.IO.Ports;

namespace PatrolCS
{
    /// <summary>
    /// 线路设置
    /// </summary>
    public partial class frm_Line : Form
    {
        #region 成员对象声明


        #endregion

        #region 初始化

        #region 检查异常新增

        /// <summary>
        /// Collects target spots and opens frm_RouteException with the number of event slots still
        /// allowed. Spots come from grd_LineData rows whose IsChecked cell is "1". When fewer than
        /// two are checked, the single selected row is used instead.
        /// </summary>
        private void tlBtn_AddEvent_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Add_Event", tlBtn_Add.Text)) return;

            // Level 0 is the tree's root node, so events can only be bound under a concrete route
            // node below it.
            int _RouteLevel = tv_Menu.SelectedNode.Level;

            if (_RouteLevel == 0)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "NotAddEventInAllRoute"), tv_Menu.SelectedNode.Text));
                return;
            }
            else if (grd_LineData.Rows.Count == 0)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "AddAddressCard"));
                return;
            }

            // Commits any pending checkbox edit so the IsChecked values read below include the
            // user's last click.
            grd_LineData.EndEdit();
            List<int> _SpotIDs = new List<int>();

            for (int i = 0; i < grd_LineData.Rows.Count; i++)
            {
                string _IsCheck = grd_LineData.Rows[i].Cells[col_IsChecked.Name].Value.ToString().Trim();

                if (_IsCheck == "1")
                {
                    _SpotIDs.Add(int.Parse(grd_LineData.Rows[i].Cells[col_id.Name].Value.ToString()));
                }
            }

            // Examples: three rows checked keeps all three. One checked row is replaced by the
            // selected row's ID, even if a different row is selected. None checked with a row
            // selected uses the selected row.
            if (!(_SpotIDs.Count > 1) && grd_LineData.SelectedRows.Count > 0)
            {
                _SpotIDs.Clear();
                _SpotIDs.Add(int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString()));
            }

            if (_SpotIDs.Count == 0)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "SelectedArdCard"));
                return;
            }

            int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
            // The per-spot limit is checked only when a single spot is targeted; the multi-spot
            // case gets the full maximum below.
            if (_SpotIDs.Count == 1)
            {
                if (grd_CardEvent.Rows.Count >= EventDeviceHelper.MAX_SPOT_EVENT_NUM)
                {
                    PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "BindExceptionCount"), EventDeviceHelper.MAX_SPOT_EVENT_NUM));
                    return;
                }
            }

            // Example: with a maximum of 10 and 7 events shown in grd_CardEvent, the dialog may
            // add 3. The clamp below turns a negative result into 0.
            int _Count = EventDeviceHelper.MAX_SPOT_EVENT_NUM - grd_CardEvent.Rows.Count;

            if (_SpotIDs.Count > 1)
            {
                _Count = EventDeviceHelper.MAX_SPOT_EVENT_NUM;
            }

            if (_Count < 0)
                _Count = 0;

            frm_RouteException frmRouteException = new frm_RouteException(_Count, _RouteID,_SpotIDs);
            if (frmRouteException.ShowDialog() == DialogResult.OK)
            {
                // After the dialog confirms, the version is raised and the three grids are
                // rebound. The targeted spots are then re-ticked so the user's selection is
                // visible again.
                UpdateRouteMeterVersion(_RouteID);
                BindAppException();
                BindArsCardEvent();
                BindLineData();
                if (_SpotIDs != null && _SpotIDs.Count > 0)
                {
                    // Matches each spot row's id against the targeted IDs and sets its IsChecked
                    // cell to "1".
                    for (int i = 0; i < grd_LineData.Rows.Count; i++)
                    {
                        int _SpotID = int.Parse(grd_LineData.Rows[i].Cells[col_id.Name].Value.ToString().Trim());
                        if (_SpotIDs.Contains(_SpotID))
                            grd_LineData.Rows[i].Cells[col_IsChecked.Name].Value = "1";
                    }
                }
            }
        }

        #endregion

        #region 检查异常删除

        /// <summary>
        /// Deletes the checked exception events of the selected spot. Checked RouteExceptionIDs are
        /// joined with commas, e.g. rows 4 and 9 give "4,9,", trimmed to "4,9" before
        /// spotexceptions.Delete. Any exception in the handler is reported as DeleteError.
        /// </summary>
        private void tlBtn_DelEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if(!PublicCS.IsHasPermission(FMenuName, "Delete_Event", tlBtn_Add.Text)) return;

                if (grd_CardEvent.Rows.Count == 0) return;
                grd_CardEvent.EndEdit();
                int count = 0;
                string ArscardEventID = "";
                for (int i = 0; i < grd_CardEvent.Rows.Count; i++)
                {
                    if (grd_CardEvent.Rows[i].Cells[col_IsCheck_Event.Name].Value.ToString() == "1")
                    {
                        ArscardEventID += grd_CardEvent.Rows[i].Cells[col_Card_RouteExceptionID.Name].Value.ToString() + ",";
                        count += 1;
                    }
                }
                if (count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SelectedDelData"));
                    return;
                }

                if (!PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Common", "DeleteSelectedData"), count.ToString()))) return;

                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                // SelectedRows[0] throws when no spot row is selected; the catch below then shows
                // the delete error.
                int _LocusID = int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString());


                if (new BLL.spotexceptions().Delete(ArscardEventID.TrimEnd(','), _RouteID, _LocusID))
                {
                    UpdateRouteMeterVersion(_RouteID);
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                    BindArsCardEvent();
                    BindAppException();
                    BindLineData();
                    grd_LineData.Refresh();
                    // Writes the new event count into the selected spot row's ExceptionNum column,
                    // so the spot grid shows the updated count.
                    DataTable dt = grd_LineData.DataSource as DataTable;
                    dt.Rows[grd_LineData.SelectedRows[0].Index]["ExceptionNum"] = grd_CardEvent.Rows.Count.ToString();
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteFailure"));
                }

            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteError"));
            }
        }

        /// <summary>
        /// Paints the 1-based row number in the row header, 3 pixels in from the row's top-left
        /// corner. The brush is disposed after drawing.
        /// </summary>
        private void grd_CardEvent_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush hRowHeadBrush = new SolidBrush(grd_CardEvent.RowHeadersDefaultCellStyle.ForeColor))
            e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), grd_CardEvent.DefaultCellStyle.Font, hRowHeadBrush,
            e.RowBounds.Location.X + 3, e.RowBounds.Location.Y + 3);
        }

        /// <summary>
        /// Same row-number painting as grd_CardEvent, using grd_AppEvent's header colour and font.
        /// </summary>
        private void grd_AppEvent_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush hRowHeadBrush = new SolidBrush(grd_AppEvent.RowHeadersDefaultCellStyle.ForeColor))
            e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), grd_AppEvent.DefaultCellStyle.Font, hRowHeadBrush,
            e.RowBounds.Location.X + 3, e.RowBounds.Location.Y + 3);
        }

        #endregion


        #region 检查异常算法上移

        /// <summary>
        /// Moves each checked event one place up by swapping its Orders value with the row above,
        /// both in the database and in the bound DataTable. Indexes are gathered in ascending
        /// order, so a block of adjacent checked rows moves up together. Example: with rows 2 and 3
        /// checked, the grid order becomes old 2, old 3, old 1.
        /// </summary>
        private void tlBtn_MoveUp_Event_Click(object sender, EventArgs e)
        {
            try
            {
                if(!PublicCS.IsHasPermission(FMenuName, "Move_Up_Event", tlBtn_Add.Text)) return;

                if (grd_CardEvent.Rows.Count == 0) return;
                grd_CardEvent.EndEdit();
                int count = 0;
                List<int> lst = new List<int>();
                for (int i = 0; i < grd_CardEvent.Rows.Count; i++)
                {
                    if (grd_CardEvent.Rows[i].Cells[col_IsCheck_Event.Name].Value.ToString() == "1")
                    {
                        lst.Add(grd_CardEvent.Rows[i].Index);
                        count += 1;
                    }
                }
                if (count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureMoveUp"));
                    return;
                }
                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int _LocusID = int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString());


                for (int i = 0; i < lst.Count; i++)
                {
                    // When the topmost checked row is already at index 0, the handler returns
                    // without changing anything and without raising the version. The check is
                    // repeated on every pass.
                    if (lst[0] == 0) return;
                    BLL.spotexceptions bll = new BLL.spotexceptions();
                    Model.spotexceptions CardModel = new Model.spotexceptions();
                    CardModel.RouteID = _RouteID;
                    CardModel.RouteExceptionID = int.Parse(grd_CardEvent.Rows[lst[i]].Cells[col_Card_RouteExceptionID.Name].Value.ToString());
                    CardModel.SpotID = _LocusID;
                    // Example: the current row has Orders 5 and the row above has 4. The current
                    // record is saved with 4 and the upper record with 5.
                    int CurOrders = int.Parse(grd_CardEvent.Rows[lst[i]].Cells[col_Card_Orders.Name].Value.ToString());
                    int PreOrders = int.Parse(grd_CardEvent.Rows[lst[i] - 1].Cells[col_Card_Orders.Name].Value.ToString());
                    CardModel.Orders = PreOrders;

                    Model.spotexceptions UpCardModel = new Model.spotexceptions();
                    UpCardModel.RouteID = _RouteID;
                    UpCardModel.RouteExceptionID = int.Parse(grd_CardEvent.Rows[lst[i] - 1].Cells[col_Card_RouteExceptionID.Name].Value.ToString());
                    UpCardModel.SpotID = _LocusID;
                    UpCardModel.Orders = CurOrders;

                    // Either update failing stops the loop, and that pair's grid rows are not
                    // swapped. If only the second update fails, the first record keeps its new
                    // Orders in the database.
                    if (bll.Update(CardModel))
                    {
                        if (!bll.Update(UpCardModel))
                        {
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
                            break;
                        }

                    }
                    else
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
                        break;
                    }
                    // Orders are written before the ItemArrays are exchanged. As a result,
                    // position i-1 ends up holding the moved item with the upper slot's original
                    // Orders, so the Orders column keeps its sequence down the grid. The checkbox
                    // value travels with the item, so the same rows stay checked for another
                    // click.
                    DataTable dt = (DataTable)grd_CardEvent.DataSource;
                    dt.Rows[lst[i]]["Orders"] = PreOrders;
                    dt.Rows[lst[i] - 1]["Orders"] = CurOrders;
                    object[] obj = dt.Rows[lst[i]].ItemArray;
                    dt.Rows[lst[i]].ItemArray = dt.Rows[lst[i] - 1].ItemArray;
                    dt.Rows[lst[i] - 1].ItemArray = obj;

                }
                UpdateRouteMeterVersion(_RouteID);
            }
            catch (System.Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
            }
        }

        #endregion

        #region 检查异常算法下移

        /// <summary>
        /// Mirror of the move-up handler, swapping each checked event's Orders with the row below.
        /// Checked indexes are processed from last to first so a block of adjacent checked rows
        /// moves down together.
        /// </summary>
        private void tlBtn_MoveDown_Event_Click(object sender, EventArgs e)
        {
            try
            {
                if(!PublicCS.IsHasPermission(FMenuName, "Move_Down_Event", tlBtn_Add.Text)) return;

                if (grd_CardEvent.Rows.Count == 0) return;
                grd_CardEvent.EndEdit();
                int count = 0;
                List<int> lst = new List<int>();
                for (int i = 0; i < grd_CardEvent.Rows.Count; i++)
                {
                    if (grd_CardEvent.Rows[i].Cells[col_IsCheck_Event.Name].Value.ToString() == "1")
                    {
                        lst.Add(grd_CardEvent.Rows[i].Index);
                        count += 1;
                    }
                }
                if (count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SureMoveDown"));
                    return;
                }

                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int _LocusID = int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString());


                for (int i = lst.Count - 1; i >= 0; i--)
                {
                    // Returns without changes when the lowest checked row is already the last grid
                    // row. Because indexes are walked from the bottom, only the first pass can
                    // meet this case.
                    if (lst[i] == grd_CardEvent.Rows.Count - 1) return;
                    BLL.spotexceptions bll = new BLL.spotexceptions();
                    Model.spotexceptions CardModel = new Model.spotexceptions();
                    CardModel.RouteID = _RouteID;
                    CardModel.RouteExceptionID = int.Parse(grd_CardEvent.Rows[lst[i]].Cells[col_Card_RouteExceptionID.Name].Value.ToString());
                    CardModel.SpotID = _LocusID;
                    int CurOrders = int.Parse(grd_CardEvent.Rows[lst[i]].Cells[col_Card_Orders.Name].Value.ToString());
                    // Despite the variable name, this value is read from the row below.
                    int PreOrders = int.Parse(grd_CardEvent.Rows[lst[i] + 1].Cells[col_Card_Orders.Name].Value.ToString());
                    CardModel.Orders = PreOrders;

                    Model.spotexceptions DownCardModel = new Model.spotexceptions();
                    DownCardModel.RouteID = _RouteID;
                    DownCardModel.RouteExceptionID = int.Parse(grd_CardEvent.Rows[lst[i] + 1].Cells[col_Card_RouteExceptionID.Name].Value.ToString());
                    DownCardModel.SpotID = _LocusID;
                    DownCardModel.Orders = CurOrders;

                    if (bll.Update(CardModel))
                    {
                        if (!bll.Update(DownCardModel))
                        {
                            // Failures here show the MoveUpFail text, while an exception shows the
                            // Route/MoveDownError text.
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
                            break;
                        }

                    }
                    else
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
                        break;
                    }
                    DataTable dt = (DataTable)grd_CardEvent.DataSource;
                    dt.Rows[lst[i]]["Orders"] = PreOrders;
                    dt.Rows[lst[i] + 1]["Orders"] = CurOrders;
                    object[] obj = dt.Rows[lst[i]].ItemArray;
                    dt.Rows[lst[i]].ItemArray = dt.Rows[lst[i] + 1].ItemArray;
                    dt.Rows[lst[i] + 1].ItemArray = obj;
                }

                UpdateRouteMeterVersion(_RouteID);
            }
            catch (System.Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "MoveDownError"));
            }
        }

        #endregion

        #region 基本信息设置

        /// <summary>
        /// A result of 0 from EnumNoDriverStickDevice shows the MeterIsLinkSuccess message and
        /// stops. Otherwise the device route ID text is parsed as an integer, and a parse or device
        /// error is reported as OpeFailure.
        /// </summary>
        private void tlBtn_SetEventInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (patrolDeviceHelper.EnumNoDriverStickDevice() == 0)
                {
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("DataReport", "MeterIsLinkSuccess"));
                    return;
                }

                int RouteID = int.Parse(StatciDatacomHelper.DeviceRouteID);
            }
            catch (System.Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        #endregion

        #region 检查异常Grid绑定

        private void grd_CardEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grd_AppEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #endregion

        #region 线路菜单关闭

        /// <summary>
        /// Looks for routes in the tree that have no routesetting rows. If any exist, the user may
        /// still close. Declining cancels the close, selects the first such route and starts the
        /// add-spot flow through tlBtn_Add_Click.
        /// </summary>
        private void frm_Line_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only leaf route IDs are collected, as a comma-terminated list such as "3,5,8,".
            string _WhereIsInRouteIds = GetAllChildRouteIDs(tv_Menu.Nodes[0]);

            // Excludes the RootNode route and every route that has at least one routesetting row.
            // The GROUP BY lists each configured RouteID once.
            string _WhereRouteNoSpot = " R.RouteName <> 'RootNode' AND R.RouteID NOT IN (SELECT RouteID FROM routesetting GROUP BY RouteID) ";

            // When the tree has no leaf routes, the IN clause is left out and the filter is not
            // limited to the tree's routes.
            if (!string.IsNullOrEmpty(_WhereIsInRouteIds))
                _WhereRouteNoSpot += string.Format(" AND R.RouteID IN ({0}) ", _WhereIsInRouteIds.TrimEnd(','));

            DataTable _dt = new BLL.route().GetRouteInfo(PublicCS.LoginUser, _WhereRouteNoSpot).Tables[0];
            if (_dt.Rows.Count > 0)
            {
                if (!PublicCS.MessageYesNo(PublicCS.GetControlTxt("Route", "NotSettingIsClose")))
                {
                    e.Cancel = true;
                    // The first returned route is located in the tree by both name and ID before
                    // the add dialog is opened for it.
                    SelectedNode(tv_Menu.Nodes[0], _dt.Rows[0]["RouteName"].ToString(), _dt.Rows[0]["RouteID"].ToString());
                    tlBtn_Add_Click(tlBtn_Add, null);
                }
            }
        }

        /// <summary>
        /// 获取所有子节点
        /// </summary>
        /// <param name="trNode"></param>
        /// <returns></returns>
        private string GetAllChildRouteIDs(TreeNode trNode)
        {
            string _RouteID = "";
            foreach (TreeNode tr in trNode.Nodes)
            {
                // A node with children contributes only its descendants' tags, not its own.
                // Example: root → A(5), B → C(7) gives "5,7,".
                if (tr.Nodes.Count > 0)
                {
                    _RouteID += GetAllChildRouteIDs(tr);
                }
                else
                {
                    _RouteID += tr.Tag.ToString() + ",";
                }
            }
            return _RouteID;
        }

        private void SelectedNode(TreeNode trnode, string NodeName, string NodeTag)
        {
            // Depth-first search from the given node. A match returns only from the current level;
            // the outer loops keep scanning, so if the same name and tag occur twice, the last one
            // visited is selected.
            for (int i = 0; i < trnode.Nodes.Count; i++)
            {
                if (trnode.Nodes[i].Text == NodeName && trnode.Nodes[i].Tag.ToString() == NodeTag)
                {
                    tv_Menu.SelectedNode = trnode.Nodes[i];
                    return;
                }
                SelectedNode(trnode.Nodes[i], NodeName, NodeTag);
            }
        }

        #endregion


        #region 点位指纹验证

        /// <summary>
        /// Saves the fingerprint-verify checkbox of a spot row as soon as it is clicked, reverting
        /// the cell when the save does not report exactly one updated row.
        /// </summary>
        private void grd_LineData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == grd_LineData.Columns[col_FingerVerify.Name].Index)
            {
                grd_LineData.EndEdit();

                // Read after EndEdit, so this is the value just toggled by the click.
                int _FingerVerify = int.Parse(grd_LineData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                int _SetID = int.Parse(grd_LineData.Rows[e.RowIndex].Cells[col_SetID.Name].Value.ToString());

                int _result = new BLL.routesetting().UpdateFingerCheck(_SetID, _FingerVerify);
                if (_result != 1)
                {
                    // The revert flips 1 to 0 and any other value to 1, writing through the bound
                    // DataTable so the grid shows the stored state again.
                    int _RollValue = _FingerVerify == 1 ? 0 : 1;

                    (grd_LineData.DataSource as DataTable).Rows[e.RowIndex][e.ColumnIndex] = _RollValue;
                    grd_LineData.Refresh();

                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                }
                else
                {
                    UpdateRouteMeterVersion(int.Parse(tv_Menu.SelectedNode.Tag.ToString()));
                }
            }
        }

        /// <summary>
        /// 线路点位信息变动后，提升该线路的设备版本号（巡检器据此提示重新下载线路）
        /// </summary>
        private void UpdateRouteMeterVersion(int RouteID)
        {
                    // Raises NewVersion by one only when a DeviceRouteVersion row exists for the
                    // route, e.g. 4 becomes 5. A route without such a row is left untouched, and
                    // no row is created.
                    BLL.DeviceRouteVersion _bllRouteVersion = new BLL.DeviceRouteVersion();

                    string _RouteID = RouteID.ToString();
                    int _CountRecord = _bllRouteVersion.GetRecordCount(string.Format(" RouteID = {0} ", _RouteID));
                    if (_CountRecord > 0)
                    {
                        string _UpdateVersionSql = @"UPDATE DeviceRouteVersion SET NewVersion = NewVersion + 1 WHERE RouteID = " + _RouteID;

                        if(!_bllRouteVersion.Update(_UpdateVersionSql))
                            PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
                    }
        }

        #endregion

        #region 检查项新增

        /// <summary>
        /// Validates the route and spot selection and the per-spot item limit, then opens
        /// frm_RouteItem in mode 1. Selected items come back through eventGetSelectedItemData, and
        /// the subscribed handler does the saving. The dialog is disposed after it closes.
        /// </summary>
        private void tlBtn_Item_Add_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Add_Item", tlBtn_Item_Add.Text)) return;

            
            int _RouteLevel = tv_Menu.SelectedNode.Level;

            if (_RouteLevel == 0)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "NotAddItemInAllRoute"), tv_Menu.SelectedNode.Text));
                return;
            }
            else if (grd_LineData.Rows.Count == 0)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "AddAddressCard"));
                return;
            }
            else if (grd_LineData.SelectedRows.Count == 0)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "SelectedArdCard"));
                return;
            }
            else if (grd_Item_Info.Rows.Count >= ItemDeviceHelper.MAX_SPOT_ITEM_NUM)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "BindItemCount"), ItemDeviceHelper.MAX_SPOT_ITEM_NUM));
                return;
            }

            // Builds a comma list of the ItemIDs already on the spot, e.g. "12,15", so the dialog
            // can exclude them. The third argument is the remaining capacity.
            string _ExistItemIds = "";
            for (int i = 0; i < grd_Item_Info.Rows.Count; i++)
            {
                _ExistItemIds += grd_Item_Info.Rows[i].Cells[col_ItemID.Name].Value.ToString() + ",";
            }

            frm_RouteItem frmRouteItem = new frm_RouteItem(1, _ExistItemIds.TrimEnd(','), ItemDeviceHelper.MAX_SPOT_ITEM_NUM - grd_Item_Info.Rows.Count);
            frmRouteItem.eventGetSelectedItemData += new GetSelectedItemData(frmRouteItem_eventGetSelectedItemData);
            frmRouteItem.ShowDialog();
            frmRouteItem.Dispose();
        }

        /// <summary>
        /// Adds the chosen logic entries under the selected check item of the selected spot. Each
        /// logic is mapped to the route's routelogicitems row, reusing an existing row with the
        /// same LogicID or inserting one with the next ID. A spotoptionitemgroup row is then
        /// inserted and appended to grd_Logic's table. The first failure stops the loop. On
        /// success, the first logic becomes the default when the spot's first check item has
        /// DefaultValue 0.
        /// </summary>
        private void frmRouteItem_eventGetSelectedLogicData(List<Model.logictable> lstLogic)
        {
            try
            {
                int _result = 1;
                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int _LocusID = int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString());
                int _RouteCheckItemID = int.Parse(grd_Item_Info.SelectedRows[0].Cells[col_AppItemID.Name].Value.ToString());

                BLL.routelogicitems bllRouteLogic = new BLL.routelogicitems();
                DataTable dt_Logic = bllRouteLogic.GetList(string.Format(" RouteID = {0} ORDER BY RouteLogicItemID DESC ", _RouteID)).Tables[0];

                // dt_Logic is sorted by ID descending, so row 0 holds the highest existing ID,
                // e.g. 7 gives a next ID of 8. A route with no rows starts at 0.
                int _RouteLogicItemID = dt_Logic.Rows.Count > 0 ? int.Parse(dt_Logic.Rows[0]["RouteLogicItemID"].ToString()) + 1 : 0;
                int _tmpRouteLogicItemID = 0;
                // The last row has the lowest ID. It stays the default only when lstLogic is
                // empty, because the first loop pass overwrites it.
                int _DefaultRouteLogicItemID = dt_Logic.Rows.Count > 0 ? (int)dt_Logic.Rows[dt_Logic.Rows.Count - 1]["RouteLogicItemID"] : 0;
                // New group IDs start at GetMaxID's result and increase by one per inserted row.
                int _spotoptionitemgroupID = bllSpotoption.GetMaxID();


                int _tmpOrder = 1;

                // Each pass overwrites _tmpOrder from the current pair only, so the result is one
                // more than the larger of the last two rows. Example: Orders 1,5,3 gives 6, and
                // Orders 5,2,3 gives 4.
                if (grd_Logic.Rows.Count > 1)
                {
                    for (int i = 1; i < grd_Logic.Rows.Count; i++)
                    {
                        int _PreOrders = int.Parse(grd_Logic.Rows[i - 1].Cells[col_LogicOrders.Name].Value.ToString());
                        int _CurOrders = int.Parse(grd_Logic.Rows[i].Cells[col_LogicOrders.Name].Value.ToString());
                        _tmpOrder = _PreOrders > _CurOrders ? _PreOrders + 1 : _CurOrders + 1;
                    }
                }
                else if (grd_Logic.Rows.Count == 1)
                {
                    _tmpOrder = int.Parse(grd_Logic.Rows[0].Cells[col_LogicOrders.Name].Value.ToString()) + 1;
                }
                else _tmpOrder = 1;

                for (int i = 0; i < lstLogic.Count; i++)
                {
                    // A logic already mapped on this route reuses its existing RouteLogicItemID
                    // instead of inserting a duplicate mapping.
                    DataRow[] _dr = dt_Logic.Select(" LogicID = " + lstLogic[i].LogicID, " LogicID ASC ");
                    if (_dr.Length == 0)
                    {
                        Model.routelogicitems model = new Model.routelogicitems();
                        model.RouteLogicItemID = _RouteLogicItemID;
                        model.RouteID = _RouteID;
                        model.LogicID = lstLogic[i].LogicID;

                        if (bllRouteLogic.Add(model))
                        {
                            _tmpRouteLogicItemID = _RouteLogicItemID;
                            _RouteLogicItemID += 1;
                            _result = 1;
                        }
                        else
                        {
                            _result = -1;
                            break;
                        }
                    }
                    else _tmpRouteLogicItemID = int.Parse(_dr[0]["RouteLogicItemID"].ToString());
                    // The first logic in the list, new or reused, becomes the candidate default
                    // logic.
                    if (i == 0) _DefaultRouteLogicItemID = _tmpRouteLogicItemID;

                    Model.spotoptionitemgroup _ModelSpotoption = new Model.spotoptionitemgroup();
                    _ModelSpotoption.SpotOptionItemGroupID = _spotoptionitemgroupID;
                    _ModelSpotoption.CheckTableID = _RouteCheckItemID;
                    _ModelSpotoption.SpotID = _LocusID;
                    _ModelSpotoption.RouteID = _RouteID;
                    _ModelSpotoption.Orders = _tmpOrder;
                    _ModelSpotoption.RouteLogicItemID = _tmpRouteLogicItemID;

                    if (bllSpotoption.Add(_ModelSpotoption))
                    {
                        _result = 1;
                        DataRow _drNew = (grd_Logic.DataSource as DataTable).NewRow();

                        _drNew["IsChecked"] = 0;
                        _drNew["LogicID"] = lstLogic[i].LogicID;
                        _drNew["LogicName"] = lstLogic[i].LogicName;
                        _drNew["RouteLogicItemID"] = _tmpRouteLogicItemID;
                        _drNew["Orders"] = _tmpOrder;
                        _drNew["SpotOptionItemGroupID"] = _spotoptionitemgroupID;

                        (grd_Logic.DataSource as DataTable).Rows.Add(_drNew);
                        _spotoptionitemgroupID += 1;
                        _tmpOrder += 1;
                    }
                    else
                    {
                        _result = -1;
                        break;
                    }
                }

                if (_result == 1)
                {
                    // Rows are ordered by Orders, so row 0 is the spot's first item for this check
                    // table. An empty result throws at Rows[0] and is reported as OpeFailure.
                    DataTable dt_SpotItem = bllArscardItem.GetList(string.Format(" RouteID = {0} AND LocusID = {1} AND CheckTableID = {2} ORDER BY Orders ASC ", _RouteID, _LocusID, _RouteCheckItemID)).Tables[0];

                    // The value is parsed as a double and truncated, e.g. "0.0" gives 0 and "2.7"
                    // gives 2.
                    int _DefaultValue = (int)double.Parse(dt_SpotItem.Rows[0]["DefaultValue"].ToString());
                    if (_DefaultValue == 0)
                    {
                        int _DefaultRouteCheckItemID = (int)dt_SpotItem.Rows[0]["RouteCheckItemID"];

                        if (bllArscardItem.SetDefaultLogic(_DefaultRouteCheckItemID, _DefaultRouteLogicItemID))
                            _result = 1;
                        else _result = -1;
                    }
                }

                if (_result == 1)
                {
                    UpdateRouteMeterVersion(_RouteID);
                    grd_Logic.Refresh();
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        /// <summary>
        /// Saves the chosen check items onto the selected spot. Each item is mapped to the route's
        /// checkitemsforroute row, reused or inserted with the next CheckTableID. A
        /// checkitemforspot row is then inserted with zeroed values and appended to grd_Item_Info's
        /// table. A default route unit is created first when a value-type item needs one. The first
        /// failure stops the loop. On success, the spot's ItemNum is updated and the version
        /// raised.
        /// </summary>
        private void frmRouteItem_eventGetSelectedItemData(List<Model.checkitems> lstItem)
        {
            try
            {
                int _result = 1;
                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                int _LocusID = int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString());

                BLL.checkitemsforroute bllCheckForRoute = new BLL.checkitemsforroute();

                int _Orders = 1;
                //数据处理
                if (grd_Item_Info.Rows.Count > 1)
                {
                    // Same ordering rule as for logic entries: one more than the larger Orders of
                    // the last two rows, e.g. 1,5,3 gives 6.
                    for (int i = 1; i < grd_Item_Info.Rows.Count; i++)
                    {
                        int _PreOrders = int.Parse(grd_Item_Info.Rows[i - 1].Cells[col_Item_Orders.Name].Value.ToString());
                        int _CurOrders = int.Parse(grd_Item_Info.Rows[i].Cells[col_Item_Orders.Name].Value.ToString());
                        _Orders = _PreOrders > _CurOrders ? _PreOrders + 1 : _CurOrders + 1;
                    }
                }
                else if (grd_Item_Info.Rows.Count == 1)
                {
                    _Orders = int.Parse(grd_Item_Info.Rows[0].Cells[col_Item_Orders.Name].Value.ToString()) + 1;
                }
                else _Orders = 1;

                bool _HasDefaultUnits = false;
                int _RouteUnitID = 0;
                // The lookup is fixed to RouteUnitID 0, so _RouteUnitID ends up 0 either way. The
                // query only decides whether the default unit row still has to be inserted.
                DataTable dt_defaultUnits = bllRouteUnit.GetList(string.Format(" RouteID = {0} AND RouteUnitID = {1} ORDER BY RouteUnitID ASC ", _RouteID, 0)).Tables[0];
                if (dt_defaultUnits.Rows.Count > 0)
                {
                    _HasDefaultUnits = true;
                    _RouteUnitID = int.Parse(dt_defaultUnits.Rows[0]["RouteUnitID"].ToString());
                }

                DataTable dt = bllCheckForRoute.GetList(string.Format(" RouteID = {0} ORDER BY CheckTableID DESC ", _RouteID)).Tables[0];
                // Rows are sorted descending, so the next CheckTableID is the highest plus one, or
                // 0 for a route with none.
                int _tmpID = dt.Rows.Count > 0 ? int.Parse(dt.Rows[0]["CheckTableID"].ToString()) + 1 : 0;
                // Spot item IDs start at GetMaxID's result and increase by one per inserted row.
                int _ArsCardItemID = bllArscardItem.GetMaxID();
                DataTable dt_Units = new BLL.unittable().GetList(" 1=1 ORDER BY UnitID ASC ").Tables[0];
                for (int i = 0; i < lstItem.Count; i++)
                {
                    Model.checkitems item = lstItem[i];

                    int _CheckTableID = 0;
                    DataRow[] _dr = dt.Select(string.Format(" ItemID = {0} ", item.ItemID));
                    if (_dr.Length == 0)
                    {
                        Model.checkitemsforroute model = new Model.checkitemsforroute();
                        model.CheckTableID = _tmpID;
                        model.RouteID = _RouteID;
                        model.ItemID = item.ItemID;

                        if (bllCheckForRoute.Add(model))
                        {
                            _result = 1;
                            _CheckTableID = _tmpID;
                            _tmpID += 1;
                        }
                        else
                        {
                            _result = -1;
                            break;
                        }
                    }
                    else
                    {
                        _CheckTableID = int.Parse(_dr[0]["CheckTableID"].ToString());
                    }

                    Model.checkitemforspot _ModelSpotItem = new Model.checkitemforspot();
                    _ModelSpotItem.RouteCheckItemID = _ArsCardItemID;
                    _ModelSpotItem.RouteID = _RouteID;
                    _ModelSpotItem.LocusID = _LocusID;
                    _ModelSpotItem.CheckTableID = _CheckTableID;
                    _ModelSpotItem.ItemType = item.ItemType;

                    // Only the first ItemType 0 item inserts the default unit, since the flag is
                    // then set. The unit uses the lowest UnitID from unittable, or 1 when that
                    // table is empty.
                    if (item.ItemType == 0 && !_HasDefaultUnits)
                    {
                        Model.routeunit _ModelRouteUnit = new Model.routeunit();

                        _ModelRouteUnit.RouteUnitID = 0;
                        _ModelRouteUnit.UnitID = dt_Units.Rows.Count > 0 ? int.Parse(dt_Units.Rows[0]["UnitID"].ToString()) : 1;
                        _ModelRouteUnit.Orders = 1;
                        _ModelRouteUnit.RouteID = _RouteID;

                        if (bllRouteUnit.Add(_ModelRouteUnit))
                        {
                            _result = 1;
                            _HasDefaultUnits = true;
                        }
                        else
                        {
                            _result = -1;
                            break;
                        }
                    }

                    _ModelSpotItem.Comments = item.Comments;
                    // New spot items start with zero default, maximum, minimum and reference
                    // values.
                    _ModelSpotItem.DefaultValue = 0;
                    _ModelSpotItem.MaxValue = 0;
                    _ModelSpotItem.MinValue = 0;
                    _ModelSpotItem.RouteUnitID = _RouteUnitID;
                    _ModelSpotItem.Orders = _Orders;
                    _ModelSpotItem.ReferenceValue = 0;
                    
                    if (bllArscardItem.Add(_ModelSpotItem))
                    {
                        DataTable dtTmp = grd_Item_Info.DataSource as DataTable;

                        DataRow _dr_New = dtTmp.NewRow();

                        _dr_New["IsCheck"] = 0;
                        _dr_New["ArscardItemID"] = _ArsCardItemID;
                        _dr_New["CheckTableID"] = _CheckTableID;
                        _dr_New["ItemType"] = item.ItemType;
                        _dr_New["Orders"] = _Orders;
                        _dr_New["ItemID"] = item.ItemID;
                        _dr_New["ItemName"] = item.ItemName;
                        _dr_New["RouteUnitID"] = _RouteUnitID;
                        dtTmp.Rows.Add(_dr_New);
                        _result = 1;
                        _ArsCardItemID += 1;
                        _Orders += 1;
                    }
                    else
                    {
                        _result = -1;
                        break;
                    }
                }

                if (_result == 1)
                {
                    grd_Item_Info.Refresh();
                    DataTable dtPoint = grd_LineData.DataSource as DataTable;
                    // Writes the new item count into the selected spot row's ItemNum column so the
                    // spot grid reflects it.
                    dtPoint.Rows[grd_LineData.SelectedRows[0].Index]["ItemNum"] = grd_Item_Info.Rows.Count.ToString();
                    UpdateRouteMeterVersion(_RouteID);
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
                }
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        #endregion

        #endregion
    }
}
