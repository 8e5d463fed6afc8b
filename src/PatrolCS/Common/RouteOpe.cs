/*
 * Builds a WinForms dialog for adding or editing a patrol route, and fills TreeViews with the
 * route hierarchy loaded through the route BLL. DrawingRouteOpeForm stores the dialog in the
 * static nodeOpe field. The save handler later reads the dialog's controls back through that same
 * field, so a save always acts on the most recently built dialog. The public static SelectedNode
 * carries state both ways: callers set it beforehand to preset the parent or the route being
 * edited, the bind methods set it when a row matches the requested ID, and a successful save
 * replaces it with a node for the saved route. Each hierarchy starts from rows with ParentID 0 and
 * recurses through BindBaseChildData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using PatrolCS.BLL;
using System.Data;
namespace PatrolCS.Common
{
    public static class RouteOpe
    {
        /// <summary>
        /// Returns 1 and hands back the built but unshown dialog in FRouteForm. On any exception it
        /// shows the error, sets FRouteForm to null and returns -1. OpeType 2 selects edit presets.
        /// The value also reaches the save handler through btn_Save.Tag, where 1 adds and any other
        /// value updates.
        /// </summary>
        public static int DrawingRouteOpeForm(int OpeType, out Form FRouteForm, string OpeTitle)
        {
            try
            {
                // Each call replaces the shared dialog, and the save handler finds its controls
                // through this field.
                nodeOpe = new Form();
                nodeOpe.Width = 430;
                nodeOpe.Height = 262;
                nodeOpe.ShowIcon = false;
                nodeOpe.StartPosition = FormStartPosition.CenterParent;
                nodeOpe.MinimizeBox = false;
                nodeOpe.MaximizeBox = true;
                nodeOpe.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                nodeOpe.Text = OpeTitle;

                Label lbl_RouteName = new Label();
                lbl_RouteName.Location = new System.Drawing.Point(72, 53);
                lbl_RouteName.Text = PublicCS.GetControlTxt("Route", "RouteName") + ": ";
                lbl_RouteName.AutoSize = true;

                Label lbl_ParentRoute = new Label();
                lbl_ParentRoute.Location = new System.Drawing.Point(72, 95);
                lbl_ParentRoute.Text = PublicCS.GetControlTxt("Route", "ParentRoute") + ": ";
                lbl_ParentRoute.AutoSize = true;

                TextBox txt_RouteName = new TextBox();
                txt_RouteName.Location = new System.Drawing.Point(143, 49);
                txt_RouteName.Size = new System.Drawing.Size(178, 21);
                txt_RouteName.Name = "txt_RouteName";

                TreeComboBox tcb_ParentData = new TreeComboBox();
                tcb_ParentData.Location = new System.Drawing.Point(143, 91);
                tcb_ParentData.Size = new Size(178, 21);

                Button btn_Save = new Button();
                btn_Save.Location = new Point(139, 151);
                btn_Save.Size = new Size(70, 30);
                btn_Save.Text = PublicCS.GetControlTxt("Common", "Save");
                // The save handler parses this Tag back to an int to choose between add and
                // update.
                btn_Save.Tag = OpeType.ToString();

                Button btn_Cancel = new Button();
                btn_Cancel.Location = new Point(220, 151);
                btn_Cancel.Size = new Size(70, 30);
                btn_Cancel.Text = PublicCS.GetControlTxt("Common","Cancel");

                nodeOpe.Controls.Add(lbl_RouteName);
                nodeOpe.Controls.Add(lbl_ParentRoute);
                nodeOpe.Controls.Add(txt_RouteName);
                nodeOpe.Controls.Add(btn_Save);
                nodeOpe.Controls.Add(btn_Cancel);
                nodeOpe.Controls.Add(tcb_ParentData);

                //添加事件 
                btn_Cancel.Click += btn_RouteCancel_Click;
                btn_Save.Click += btn_RouteSave_Click;

                // If loading fails, GetRouteInfo returns null and the Select call throws, which
                // lands in the catch below and yields -1.
                DataTable dt = GetRouteInfo("");
                DataRow[] dr = dt.Select("ParentID = 0");
                foreach (DataRow rowMain in dr)
                {
                    TreeNode trMain = new TreeNode();
                    trMain.Tag = rowMain["RouteID"].ToString();
                    // Route 1 is shown with a localized all-routes caption instead of its stored
                    // name.
                    trMain.Text = rowMain["RouteID"].ToString() == "1" ? PublicCS.GetControlTxt("Route", "AllRoute") : rowMain["RouteName"].ToString();
                    tcb_ParentData.Nodes.Add(trMain);
                    BindBaseChildData(trMain, dt, "");
                }
                //新增时上级为选择的线路；修改时显示原名称和上级，且不能选择自身及下级
                if (SelectedNode != null)
                {
                    // Matching by the RouteID string in Tag finds the copy of the node in this
                    // dialog's tree, not the caller's node.
                    TreeNode trSelected = FindNode(tcb_ParentData.Nodes, SelectedNode.Tag.ToString());
                    // In add mode, or when no match is found, the match becomes the preselected
                    // parent, which is null when nothing matched.
                    if (OpeType == 2 && trSelected != null)
                    {
                        txt_RouteName.Text = SelectedNode.Text;
                        tcb_ParentData.SelectedNode = trSelected.Parent;
                        // Removing the edited node also drops its subtree, so neither the route
                        // nor its descendants can be picked as its parent. A root route gets a
                        // null parent here, so the user must pick one before saving.
                        trSelected.Remove();
                    }
                    else
                        tcb_ParentData.SelectedNode = trSelected;
                }
                // These handlers swap image indexes 0 and 1 so that node icons follow expand and
                // collapse.
                tcb_ParentData.AfterExpand += new TreeViewEventHandler(tcbDataType_AfterExpand);
                tcb_ParentData.AfterCollapse += new TreeViewEventHandler(tcbDataType_AfterCollapse);

                FRouteForm = nodeOpe;

                return 1;
            }
            catch (Exception ex)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "Error") + ": " + ex.Message);
                FRouteForm = null;
                return -1;
            }
        }

        /// <summary>
        /// Validates the name and parent, then adds or updates through the route BLL. On success it
        /// replaces SelectedNode and sets DialogResult.OK. On any validation or save failure it
        /// shows a message and leaves the dialog open.
        /// </summary>
        private static void btn_RouteSave_Click(object sender, EventArgs e)
        {
            // Searches the static dialog recursively by control Name, not the form that raised the
            // click.
            Control[] ctl = nodeOpe.Controls.Find("txt_RouteName", true);
            string RouteName = (ctl[0] as TextBox).Text;
            Button btn = sender as Button;

            int OpeType = int.Parse(btn.Tag.ToString());
            if (RouteName.Trim() == "")
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "RouteNameNotEmpty"));
                return;
            }
            // Takes the first TreeComboBox on the dialog; a null selection means no parent was
            // chosen.
            TreeNode trParent = nodeOpe.Controls.OfType<TreeComboBox>().First().SelectedNode;
            if (trParent == null)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "SelectParentRoute"));
                return;
            }
            route bll = new route();
            PatrolCS.Model.route model = new PatrolCS.Model.route();
            model.RouteName = RouteName.Trim();
            model.ParentID = int.Parse(trParent.Tag.ToString());
            bool IsSuccess;
            if (OpeType == 1)
            {
                // A new route takes its ID from GetMaxID before the insert.
                model.RouteID = bll.GetMaxID();
                IsSuccess = bll.Add(model);
            }
            else
            {
                // The update path needs SelectedNode to hold the edited route, because its Tag
                // supplies the ID.
                model.RouteID = int.Parse(SelectedNode.Tag.ToString());
                IsSuccess = bll.Update(model);
            }
            if (!IsSuccess)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "SaveFailure"));
                return;
            }
            // A fresh node lets callers read the saved name and ID after the dialog closes.
            SelectedNode = new TreeNode(model.RouteName);
            SelectedNode.Tag = model.RouteID.ToString();
            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to the
            // caller.
            nodeOpe.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 按线路ID查找节点
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, string RouteID)
        {
            // The search is depth-first and pre-order: each node is checked before its children,
            // and the first match is returned. For example, searching "3" in 1→2→3 checks 1, then
            // 2, then returns 3. It returns null when no node carries that Tag.
            foreach (TreeNode node in nodes)
            {
                if (node.Tag.ToString() == RouteID) return node;
                TreeNode child = FindNode(node.Nodes, RouteID);
                if (child != null) return child;
            }
            return null;
        }

        private static void btn_RouteCancel_Click(object sender, EventArgs e)
        {
            // Closes the button's parent only when that parent is a Form; otherwise nothing
            // happens.
            Form frmRouteOpe = (sender as Button).Parent as Form;
            if (frmRouteOpe != null)
            {
                frmRouteOpe.Close();
            }
        }

        /// <summary>
        /// This is the shared dialog instance, and each DrawingRouteOpeForm call replaces its
        /// initial Form.
        /// </summary>
        static Form nodeOpe = new Form();
        /// <summary>
        /// The bind methods leave this value unchanged when no row matches the requested ID.
        /// </summary>
        public static TreeNode SelectedNode = null;

        #region 巡更路线树形图绑定

        /// <summary>
        /// 绑定巡更路线
        /// </summary>
        /// <param name="treeView">巡更路线树形图</param>
        /// <param name="SelectedNodeID">选择ID</param>
        /// <param name="IsChecked">是否选择</param>
        public static void BindBaseData(TreeView treeView, string SelectedNodeID = "", bool IsChecked = false)
        {
            try
            {
                // Clearing first makes repeated calls rebuild the tree rather than append to it.
                treeView.Nodes.Clear();

                DataTable dt = GetRouteInfo("");
                DataRow[] dr = dt.Select("ParentID = 0");
                foreach (DataRow rowMain in dr)
                {
                    TreeNode trMain = new TreeNode();
                    trMain.Tag = rowMain["RouteID"].ToString();
                    trMain.Checked = IsChecked;
                    if (rowMain["RouteID"].ToString() == "1")
                        trMain.Text = PublicCS.GetControlTxt("Route","AllRoute");
                    else
                        trMain.Text = rowMain["RouteName"].ToString();
                    treeView.Nodes.Add(trMain);
                    if (SelectedNodeID != "" && rowMain["RouteID"].ToString() == SelectedNodeID) SelectedNode = trMain;
                    BindBaseChildData(trMain, dt, SelectedNodeID, IsChecked);
                }
            }
            catch (Exception)
            {
                // Any failure in the root loop, including a null table from GetRouteInfo, shows
                // one localized error.
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetAllRouteError"));
            }
        }

        /// <summary>
        /// 获取所有巡更路线数据
        /// </summary>
        /// <returns>所有路线DataTable表</returns>
        public static DataTable GetRouteInfo(string strWhere = "")
        {
            try
            {
                route bll = new route();

                // Rows are scoped to the logged-in user and the optional filter, and only the
                // first table of the DataSet is used.
                return bll.GetRouteInfo(PublicCS.LoginUser, strWhere).Tables[0];
            }
            catch (Exception)
            {
                // Any error is turned into null, and callers must handle that.
                return null;
            }
        }

        /// <summary>
        /// 绑定子节点路线数据
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="dtRoute">数据集</param>
        /// <param name="SelectedNodeID">选择ID</param>
        public static void BindBaseChildData(TreeNode parentNode, DataTable dtRoute, string SelectedNodeID = "", bool IsChecked = false)
        {
            try
            {
                // Tag must hold an integer RouteID, because it is formatted into the ParentID
                // filter below.
                int parentID = int.Parse(parentNode.Tag.ToString());//父节点ID

                DataRow[] drChild = dtRoute.Select(string.Format("ParentID = {0}", parentID));//获取父节点下的所有子节点
                if (drChild.Length == 0)
                {
                    return;
                }
                foreach (DataRow rowChild in drChild)
                {
                    TreeNode trNode = new TreeNode();
                    trNode.Tag = rowChild["RouteID"].ToString();
                    trNode.Text = rowChild["RouteName"].ToString();
                    trNode.Checked = IsChecked;
                    parentNode.Nodes.Add(trNode);
                    if (SelectedNodeID != "" && SelectedNodeID == rowChild["RouteID"].ToString()) SelectedNode = trNode;
                    // Recursion builds the tree depth-first. For example, rows (1, parent 0), (2,
                    // parent 1) and (3, parent 2) put 1 at the root, 2 under 1 and 3 under 2. Each
                    // level has its own catch, so a failure under one child shows a message and
                    // the loop moves on to the next sibling.
                    BindBaseChildData(trNode, dtRoute, SelectedNodeID, IsChecked);
                }
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Route", "GetChildRouteError"));
            }
        }

        /// <summary>
        /// 树形节点收缩
        /// </summary>
        public static void tcbDataType_AfterCollapse(Object sender, TreeViewEventArgs e)
        {
            // Only nodes showing the expanded image (1) switch back to 0, and both the normal and
            // selected indexes change; nodes with other indexes keep theirs.
            if (e.Node.ImageIndex == 1)
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 0;
        }

        /// <summary>
        /// 树形节点扩展
        /// </summary>
        public static void tcbDataType_AfterExpand(Object sender, TreeViewEventArgs e)
        {
            // Mirrors the collapse handler: index 0 becomes 1 for both the normal and selected
            // image.
            if (e.Node.ImageIndex == 0)
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 1;
        }
        #endregion


    }
}
