using System.Data.SqlClient;
using System.Windows.Forms;
using PatrolCS.BLL;
using PatrolCS.Model;

namespace PatrolCS
{
    //线路管理
    public partial class frm_Line : Form
    {
        private static string FMenuName = "Line_Management";//线路管理菜单名称
        private static string OtherFilePath = Application.StartupPath + "\\other\\ini\\other.ini";

    }
}
