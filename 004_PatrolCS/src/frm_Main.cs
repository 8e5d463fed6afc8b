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
    }
}
