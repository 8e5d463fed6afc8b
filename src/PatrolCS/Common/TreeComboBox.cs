/*
 * Shows a read-only text box with a drop button; clicking either one opens a drop-down that hosts
 * a TreeView just below the control. Picking a node sets SelectedNode, which puts the node's text
 * into the box and closes the drop-down. The inner tree's expand and collapse events are raised
 * again with this control as sender. Nodes exposes the tree's own collection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatrolCS.Common
{
    /// <summary>
    /// 下拉树形选择框：点击下拉按钮显示树，选择节点后显示其名称
    /// </summary>
    public class TreeComboBox : UserControl
    {
        private readonly TextBox txt_Text = new TextBox();
        private readonly Button btn_Drop = new Button();
        private readonly TreeView tv_Nodes = new TreeView();
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();

        public TreeComboBox()
        {
            txt_Text.ReadOnly = true;
            txt_Text.Dock = DockStyle.Fill;
            btn_Drop.Text = "▼";
            btn_Drop.Width = 21;
            btn_Drop.Dock = DockStyle.Right;
            btn_Drop.Click += (s, e) => ShowDropDown();
            txt_Text.Click += (s, e) => ShowDropDown();
            Controls.Add(txt_Text);
            Controls.Add(btn_Drop);
            Height = 21;

            tv_Nodes.Size = new Size(200, 180);
            tv_Nodes.HideSelection = false;
            // This also runs when SelectedNode is set from code, since the setter changes the
            // tree's selection.
            tv_Nodes.AfterSelect += (s, e) => { SelectedNode = e.Node; dropDown.Close(); };
            tv_Nodes.AfterExpand += (s, e) => { if (AfterExpand != null) AfterExpand(this, e); };
            tv_Nodes.AfterCollapse += (s, e) => { if (AfterCollapse != null) AfterCollapse(this, e); };
            ToolStripControlHost host = new ToolStripControlHost(tv_Nodes);
            host.Margin = Padding.Empty;
            // With no margin or padding and a fixed size, the drop-down takes exactly the tree's
            // size.
            host.AutoSize = false;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
        }

        /// <summary>
        /// 树节点
        /// </summary>
        public TreeNodeCollection Nodes { get { return tv_Nodes.Nodes; } }

        public event TreeViewEventHandler AfterExpand;
        public event TreeViewEventHandler AfterCollapse;

        /// <summary>
        /// 选择的节点
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return tv_Nodes.SelectedNode; }
            set
            {
                // The AfterSelect handler calls back into this setter; this check makes that
                // second pass only refresh the text.
                if (tv_Nodes.SelectedNode != value) tv_Nodes.SelectedNode = value;
                // A null node clears the text.
                txt_Text.Text = value == null ? "" : value.Text;
            }
        }

        private void ShowDropDown()
        {
            // The tree is at least 200 wide: a control 150 wide gets 200, one 260 wide gets 260.
            // Its height stays 180.
            tv_Nodes.Width = Math.Max(Width, 200);
            // Point (0, Height) is relative to this control, so the list opens right under its
            // bottom edge.
            dropDown.Show(this, new Point(0, Height));
        }
    }
}
