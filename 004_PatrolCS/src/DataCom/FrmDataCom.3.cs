using System.Windows.Forms;
using PatrolCS.BLL;
using PatrolCS.Model;
using PatrolDeviceSDK_V2;
using PatrolCS.Common;
namespace PatrolCS.DataCom
{
    public partial class FrmDataCom : Form
    {        
        //Bll
        private static origin bllOrigin = new origin();
    }
}
