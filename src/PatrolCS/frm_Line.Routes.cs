/*
 * Manages patrol routes on a form: a route tree, a paged grid of the selected route's patrol
 * spots, and below it either check items or events for the selected spot, next to route-wide
 * events. Selecting a tree node resets paging and rebinds the route events and the spot grid, and
 * a change in spot selection rebinds the item or event grid. Each tree node's Tag holds its route
 * ID as text, and the level 0 root cannot be edited or deleted, nor can spots or events be added
 * to it. Each toolbar action first passes a permission check, and each change to a route's spots
 * or route events calls UpdateRouteMeterVersion before the grids are rebound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using PatrolCS.BLL;
using PatrolCS.Common;
using PatrolCS.Model;
using PatrolCS.Resource.Line;
using PatrolDeviceSDK_V2;

namespace PatrolCS
{
    //线路管理
    public partial class frm_Line : Form
    {
        /// <summary>
        /// Menu key passed to every PublicCS.IsHasPermission call in this file.
        /// </summary>
        private static string FMenuName = "Line_Management";//线路管理菜单名称
        /// <summary>
        /// Ini file read in frm_Line_Shown for the Route/IsUnfold setting.
        /// </summary>
        private static string OtherFilePath = Application.StartupPath + "\\other\\ini\\other.ini";

        private BLL.spotoptionitemgroup bllSpotoption = new BLL.spotoptionitemgroup();
        /// <summary>
        /// Used by BindArsCardItem to load the check items of the selected spot.
        /// </summary>
        private BLL.checkitemforspot bllArscardItem = new BLL.checkitemforspot();
        private BLL.routeunit bllRouteUnit = new BLL.routeunit();
        private StickDeviceHelper patrolDeviceHelper = new StickDeviceHelper();
        private DataGridviewCheckboxHeaderCell ckbHeader, ckbCardEventHeader, ckbAppEventHeader, ckbItemHeader, ckbLogicHeader;

        public frm_Line()
        {
            InitializeComponent();
            // With auto-generation off, the grids show only their designer columns, so table
            // columns without a matching column stay hidden.
            grd_LineData.AutoGenerateColumns = grd_CardEvent.AutoGenerateColumns = grd_AppEvent.AutoGenerateColumns = false;
            grd_Item_Info.AutoGenerateColumns = grd_Logic.AutoGenerateColumns = false;
        }

        #region 初始化

        private void frm_Line_Shown(object sender, EventArgs e)
        {
            try
            {
                //指纹机型才显示指纹验证
                cmb_IsFingerVerify.SelectedIndex = 0;
                // The finger verification filter and column appear only when
                // PublicCS.FIsFingerMeter is true; index 0 is selected first so that, when hidden,
                // BindLineData falls back to 2.
                lbl_FingerVerify.Visible = cmb_IsFingerVerify.Visible = col_FingerVerify.Visible = PublicCS.FIsFingerMeter;
                //巡检仪显示项目，事件型巡检器显示事件
                Panel pnlShow = PublicCS.FCurrentOperaterMeterType == 3 ? pnl_Item : pnl_Event;
                pnl_Item.Visible = pnlShow == pnl_Item;
                pnl_Event.Visible = pnlShow == pnl_Event;
                pnlShow.Dock = DockStyle.Fill;
                GridSetCheckedBox();

                StringBuilder sbUnfold = new StringBuilder(10);
                // Reads up to 10 characters into sbUnfold, with "False" as the default when the
                // key is missing.
                PublicCS.ReadIniData("Route", "IsUnfold", "False", sbUnfold, 10, OtherFilePath);
                RouteOpe.BindBaseData(tv_Menu);
                ckb_Unfold.Checked = sbUnfold.ToString() == "True";
                // Selecting the first node raises tv_Menu_AfterSelect, which performs the first
                // binding of all grids; an empty tree leaves them unbound.
                if (tv_Menu.Nodes.Count > 0)
                    tv_Menu.SelectedNode = tv_Menu.Nodes[0];
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        private void tv_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Paging restarts at 1 so a newly selected route is not asked for a page beyond its
            // own page count.
            pgControl.CurrentPage = 1;
            BindAppException();
            BindLineData();
        }

        #endregion

        #region 线路节点操作

        private void tlBtn_Menu_Add_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Add_Route", tlBtn_Menu_Add.Text)) return;
            ShowRouteOpeForm(1, tlBtn_Menu_Add.Text);
        }

        private void tlBtn_Menu_Edit_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Edit_Route", tlBtn_Menu_Edit.Text)) return;
            // A null selection or the root node is rejected, and the message is formatted with the
            // root's text.
            if (tv_Menu.SelectedNode == null || tv_Menu.SelectedNode.Level == 0)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "NotEditAllRoute"), tv_Menu.Nodes[0].Text));
                return;
            }
            ShowRouteOpeForm(2, tlBtn_Menu_Edit.Text);
        }

        /// <summary>
        /// 显示线路新增(1)或修改(2)窗口，保存后重新绑定并选中该线路
        /// </summary>
        private void ShowRouteOpeForm(int OpeType, string OpeTitle)
        {
            Form frmRouteOpe;
            // RouteOpe keeps the selected node as shared state: DrawingRouteOpeForm reads it, and
            // it is read again after the dialog closes.
            RouteOpe.SelectedNode = tv_Menu.SelectedNode;
            // Any result other than 1 means no dialog was built, so nothing is shown.
            if (RouteOpe.DrawingRouteOpeForm(OpeType, out frmRouteOpe, OpeTitle) != 1) return;
            // The using block disposes the dialog even when the return inside it is taken on a
            // non-OK result.
            using (frmRouteOpe)
            {
                if (frmRouteOpe.ShowDialog(this) != DialogResult.OK) return;
            }
            // Rebinds the tree with the route ID from the node's Tag, then reselects whatever node
            // RouteOpe.SelectedNode holds after the rebind.
            RouteOpe.BindBaseData(tv_Menu, RouteOpe.SelectedNode.Tag.ToString());
            if (ckb_Unfold.Checked) tv_Menu.ExpandAll();
            tv_Menu.SelectedNode = RouteOpe.SelectedNode;
        }

        private void tlBtn_Menu_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Delete_Route", tlBtn_Menu_Delete.Text)) return;
                TreeNode trNode = tv_Menu.SelectedNode;
                if (trNode == null || trNode.Level == 0)
                {
                    PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "NotDeleteAllRoute"), tv_Menu.Nodes[0].Text));
                    return;
                }
                if (!PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Route", "SureDeleteRoute"), trNode.Text))) return;

                //删除该线路及其下级线路
                List<TreeNode> lstNode = new List<TreeNode>();
                lstNode.Add(trNode);
                BLL.route bll = new BLL.route();
                for (int i = 0; i < lstNode.Count; i++)
                {
                    foreach (TreeNode child in lstNode[i].Nodes) lstNode.Add(child);
                    bll.Delete(int.Parse(lstNode[i].Tag.ToString()));
                }
                // The deleted node no longer exists, so the whole tree is rebuilt and the root is
                // selected.
                RouteOpe.BindBaseData(tv_Menu);
                if (ckb_Unfold.Checked) tv_Menu.ExpandAll();
                tv_Menu.SelectedNode = tv_Menu.Nodes[0];
                PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteError"));
            }
        }

        #endregion

        #region 线路巡更点

        /// <summary>
        /// 绑定选择线路的巡更点（分页）
        /// </summary>
        private void BindLineData()
        {
            try
            {
                // Throws when no node is selected; the catch then shows GetDataError.
                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                // The spot ID is read before the grid is rebound so the same spot can be selected
                // again afterwards.
                int _SpotID = SelectedSpotID();
                // Maps the filter to a number: hidden or index 0 gives 2, index 1 gives 2-1=1, and
                // index 2 gives 2-2=0.
                int _FingerCheck = cmb_IsFingerVerify.Visible && cmb_IsFingerVerify.SelectedIndex > 0 ? 2 - cmb_IsFingerVerify.SelectedIndex : 2;
                int _TotalCount, _PageCount;
                DataTable dt = new BLL.routesetting().BindRouteData(_RouteID, txt_CardNo.Text.Trim(), txt_Address.Text.Trim(), _FingerCheck,
                    pgControl.CurrentPage, pgControl.pageSize, out _TotalCount, out _PageCount).Tables[0];
                pgControl.TotalCount = _TotalCount;
                pgControl.PageCount = _PageCount;
                grd_LineData.DataSource = dt;
                //重新绑定后仍选择原来的巡更点
                foreach (DataGridViewRow row in grd_LineData.Rows)
                    if (row.Cells[col_id.Name].Value.ToString() == _SpotID.ToString()) grd_LineData.CurrentCell = row.Cells[col_CardNo.Name];
                lbl_Empty.Visible = dt.Rows.Count == 0;
                // With an empty table, the selection handler is called directly so the detail grid
                // is rebound for spot ID -1 and keeps no rows from the previous route.
                if (dt.Rows.Count == 0)
                    grd_LineData_SelectionChanged(grd_LineData, EventArgs.Empty);
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        /// <summary>
        /// Raised by the paging control after the user changes page; pgControl.CurrentPage already
        /// holds the new page.
        /// </summary>
        private void Paging_EventPaging(EventArgs e)
        {
            BindLineData();
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            pgControl.CurrentPage = 1;
            BindLineData();
        }

        private void tlBtn_Add_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Add_Spot", tlBtn_Add.Text)) return;
            if (tv_Menu.SelectedNode == null || tv_Menu.SelectedNode.Level == 0)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "NotAddCardInAllRoute"), tv_Menu.Nodes[0].Text));
                return;
            }
            // The dialog gets the route ID, and its update event bumps the route version and
            // rebinds the spot grid.
            frm_RouteCard frmRouteCard = new frm_RouteCard(int.Parse(tv_Menu.SelectedNode.Tag.ToString()));
            frmRouteCard.eventUpdRoutCardData += new UpdRoutCardData(frmRouteCard_eventUpdRoutCardData);
            frmRouteCard.ShowDialog();
        }

        private void frmRouteCard_eventUpdRoutCardData()
        {
            UpdateRouteMeterVersion(int.Parse(tv_Menu.SelectedNode.Tag.ToString()));
            BindLineData();
        }

        private void tlBtn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Delete_Spot", tlBtn_Delete.Text)) return;
                if (grd_LineData.Rows.Count == 0) return;
                // EndEdit commits a checkbox that is still being edited, so the loop below reads
                // its new value.
                grd_LineData.EndEdit();
                List<DataGridViewRow> lstRow = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in grd_LineData.Rows)
                {
                    // A value of "1" marks a row as checked; the cell must not be null, or
                    // ToString throws and the catch reports DeleteError.
                    if (row.Cells[col_IsChecked.Name].Value.ToString() == "1") lstRow.Add(row);
                }
                if (lstRow.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SelectedDelData"));
                    return;
                }
                if (!PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Common", "DeleteSelectedData"), lstRow.Count))) return;

                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                BLL.routesetting bll = new BLL.routesetting();
                foreach (DataGridViewRow row in lstRow)
                {
                    // Each delete passes the setting ID, the route ID and the spot ID of the row.
                    bll.Delete(int.Parse(row.Cells[col_SetID.Name].Value.ToString()), _RouteID, int.Parse(row.Cells[col_id.Name].Value.ToString()));
                }
                // The version is bumped once, after all rows are deleted.
                UpdateRouteMeterVersion(_RouteID);
                BindLineData();
                PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteError"));
            }
        }

        private void tlBtn_MoveUp_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Move_Up_Spot", tlBtn_MoveUp.Text)) return;
            MoveLineData(-1);
        }

        private void tlBtn_MoveDown_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Move_Down_Spot", tlBtn_MoveDown.Text)) return;
            MoveLineData(1);
        }

        /// <summary>
        /// 选中的巡更点上移(-1)或下移(1)一位
        /// </summary>
        private void MoveLineData(int Step)
        {
            try
            {
                if (grd_LineData.Rows.Count == 0) return;
                grd_LineData.EndEdit();
                List<int> lst = new List<int>();
                // Indices are collected in ascending order; for a move down the list is reversed
                // so the lowest row moves first and each swap goes into a row that is not moved
                // later.
                for (int i = 0; i < grd_LineData.Rows.Count; i++)
                {
                    if (grd_LineData.Rows[i].Cells[col_IsChecked.Name].Value.ToString() == "1") lst.Add(i);
                }
                if (lst.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", Step < 0 ? "SureMoveUp" : "SureMoveDown"));
                    return;
                }
                if (Step > 0) lst.Reverse();
                // Only the first row to move is bounds checked; when it would leave the grid,
                // nothing moves. Example: rows 0 and 2 checked and moved up gives 0-1<0, so both
                // stay in place.
                if (lst[0] + Step < 0 || lst[0] + Step >= grd_LineData.Rows.Count) return;

                BLL.routesetting bll = new BLL.routesetting();
                DataTable dt = (DataTable)grd_LineData.DataSource;
                foreach (int i in lst)
                {
                    // The database order is swapped first; on failure the loop stops, and rows
                    // already swapped stay swapped both in the database and in the table.
                    if (!bll.SwapOrders(int.Parse(dt.Rows[i]["SetID"].ToString()), int.Parse(dt.Rows[i + Step]["SetID"].ToString())))
                    {
                        PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
                        break;
                    }
                    // Swapping ItemArray between the two DataTable rows updates the grid without a
                    // new query. Example: checked c and d in a,b,c,d moved up gives a,c,b,d and
                    // then a,c,d,b.
                    object[] obj = dt.Rows[i].ItemArray;
                    dt.Rows[i].ItemArray = dt.Rows[i + Step].ItemArray;
                    dt.Rows[i + Step].ItemArray = obj;
                }
                // Runs after the loop even when the loop stopped on a failed swap.
                UpdateRouteMeterVersion(int.Parse(tv_Menu.SelectedNode.Tag.ToString()));
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "MoveUpFail"));
            }
        }

        private void grd_LineData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grd_LineData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void grd_LineData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grd = sender as DataGridView;
            // Draws the 1-based row number in the row header, 3 pixels from the row's top-left
            // corner; the brush is disposed after each row.
            using (SolidBrush hRowHeadBrush = new SolidBrush(grd.RowHeadersDefaultCellStyle.ForeColor))
            e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), grd.DefaultCellStyle.Font, hRowHeadBrush,
            e.RowBounds.Location.X + 3, e.RowBounds.Location.Y + 3);
        }

        /// <summary>
        /// 选择巡更点后显示其事件或项目
        /// </summary>
        private void grd_LineData_SelectionChanged(object sender, EventArgs e)
        {
            // Selection can change while the form is being disposed, and binding then would use
            // controls that are being torn down.
            if (Disposing) return;
            if (pnl_Item.Visible)
                BindArsCardItem();
            else
                BindArsCardEvent();
        }

        #endregion

        #region 巡更点事件与项目

        /// <summary>
        /// 绑定线路的全局事件（按事件序号）
        /// </summary>
        private void BindAppException()
        {
            try
            {
                // Route-wide events come from the selected route only, independent of the selected
                // spot.
                grd_AppEvent.DataSource = new BLL.routeexceptions().GetRouteList(int.Parse(tv_Menu.SelectedNode.Tag.ToString())).Tables[0];
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        /// <summary>
        /// 选择的巡更点ID，没有巡更点时为-1
        /// </summary>
        private int SelectedSpotID()
        {
            // Only the first selected row counts; with none selected, -1 is passed to the detail
            // queries.
            return grd_LineData.SelectedRows.Count > 0 ? int.Parse(grd_LineData.SelectedRows[0].Cells[col_id.Name].Value.ToString()) : -1;
        }

        /// <summary>
        /// 绑定选择巡更点的事件
        /// </summary>
        private void BindArsCardEvent()
        {
            try
            {
                // Events are queried by both the route ID and the spot ID, so the same spot on
                // another route can have other events.
                grd_CardEvent.DataSource = new BLL.spotexceptions().GetArsCardException(int.Parse(tv_Menu.SelectedNode.Tag.ToString()), SelectedSpotID()).Tables[0];
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        /// <summary>
        /// 绑定选择巡更点的检查项目
        /// </summary>
        private void BindArsCardItem()
        {
            try
            {
                grd_Item_Info.DataSource = bllArscardItem.GetArscardItem(int.Parse(tv_Menu.SelectedNode.Tag.ToString()), SelectedSpotID()).Tables[0];
                // The item grid's selection handler is called directly so it runs for the new data
                // even when the grid raises no selection change.
                grd_Item_Info_SelectionChanged(grd_Item_Info, EventArgs.Empty);
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetDataError"));
            }
        }

        private void tlBtn_AddAppEvent_Click(object sender, EventArgs e)
        {
            if (!PublicCS.IsHasPermission(FMenuName, "Add_Route_Event", tlBtn_AddAppEvent.Text)) return;
            if (tv_Menu.SelectedNode == null || tv_Menu.SelectedNode.Level == 0)
            {
                PublicCS.MessageError(string.Format(PublicCS.GetControlTxt("Route", "NotAddEventInAllRoute"), tv_Menu.Nodes[0].Text));
                return;
            }
            int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
            frm_RouteException frmRouteException = new frm_RouteException(0, _RouteID, new List<int>());
            // The route version and event grid are refreshed only when the dialog returns OK.
            if (frmRouteException.ShowDialog() == DialogResult.OK)
            {
                UpdateRouteMeterVersion(_RouteID);
                BindAppException();
            }
        }

        private void tlBtn_DelAppEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PublicCS.IsHasPermission(FMenuName, "Delete_Route_Event", tlBtn_DelAppEvent.Text)) return;
                if (grd_AppEvent.Rows.Count == 0) return;
                grd_AppEvent.EndEdit();
                // The checked IDs are joined with commas, for example "4,7", and removed in one
                // Delete call for the route.
                List<string> lstID = new List<string>();
                foreach (DataGridViewRow row in grd_AppEvent.Rows)
                {
                    if (row.Cells[col_IsCheck_AppEvent.Name].Value.ToString() == "1")
                        lstID.Add(row.Cells[col_RouteExceptionID.Name].Value.ToString());
                }
                if (lstID.Count == 0)
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SelectedDelData"));
                    return;
                }
                if (!PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Common", "DeleteSelectedData"), lstID.Count))) return;

                int _RouteID = int.Parse(tv_Menu.SelectedNode.Tag.ToString());
                if (new BLL.routeexceptions().Delete(string.Join(",", lstID), _RouteID))
                {
                    UpdateRouteMeterVersion(_RouteID);
                    BindAppException();
                    // The spot grid is rebound as well as the route event grid after a successful
                    // delete.
                    BindLineData();
                    PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
                }
                else
                {
                    PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteFailure"));
                }
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "DeleteError"));
            }
        }

        #endregion
    }
}
