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
    }
}
