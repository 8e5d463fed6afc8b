using System.Windows.Forms;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 设置界面显示
    /// </summary>
    public delegate void ChangeFormInfo();

}
