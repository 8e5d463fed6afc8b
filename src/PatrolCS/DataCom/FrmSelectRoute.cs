/*
 * Lets the user pick a route from a fully expanded tree and hands the chosen node to
 * eventSelectRoute subscribers before closing with OK.
 */
using System;
using System.Windows.Forms;
using PatrolCS.Common;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 选择线路：确定时通过eventSelectRoute返回选择的线路节点
    /// </summary>
    public partial class FrmSelectRoute : Form
    {
        /// <summary>
        /// 选择线路
        /// </summary>
        public event SelectRoute eventSelectRoute;

        public FrmSelectRoute()
        {
            InitializeComponent();
        }

        private void FrmSelectRoute_Load(object sender, EventArgs e)
        {
            RouteOpe.BindBaseData(tv_Route);
            tv_Route.ExpandAll();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Level 0 nodes are the tree's top level, so a node at least one level down must be
            // chosen; otherwise the dialog stays open.
            if (tv_Route.SelectedNode == null || tv_Route.SelectedNode.Level == 0)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "SelectRoute"));
                return;
            }
            // Subscribers run before DialogResult closes the form; with none attached the dialog
            // still closes with OK.
            if (eventSelectRoute != null)
                eventSelectRoute(tv_Route.SelectedNode);
            DialogResult = DialogResult.OK;
        }
    }
}
