/*
 * Main window whose menu items open the route manager, the data communication window, or a route
 * picker followed by the plan editor for the chosen route.
 */
using System;
using System.Windows.Forms;

namespace PatrolCS
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class frm_Main : Form
    {
        public frm_Main()
        {
            InitializeComponent();
        }

        private void mnu_Line_Click(object sender, EventArgs e)
        {
            new frm_Line().Show(this);
        }

        private void mnu_DataCom_Click(object sender, EventArgs e)
        {
            new DataCom.FrmDataCom().Show(this);
        }

        /// <summary>
        /// 选择线路后为其添加计划
        /// </summary>
        private void mnu_AddPlan_Click(object sender, EventArgs e)
        {
            TreeNode trRoute = null;
            using (DataCom.FrmSelectRoute frmRoute = new DataCom.FrmSelectRoute())
            {
                frmRoute.eventSelectRoute += trNode => trRoute = trNode;
                if (frmRoute.ShowDialog(this) != DialogResult.OK) return;
            }
            // Reached only when the picker returned OK; the node its event handed back carries the
            // route ID as text in Tag, parsed to an int for the plan editor.
            new frm_PlanOpeT(int.Parse(trRoute.Tag.ToString())).Show(this);
        }
    }
}
