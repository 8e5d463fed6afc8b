using System.Windows.Forms;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 选择线路
    /// </summary>
    /// <param name="trNode">树形结构节点</param>
    public delegate void SelectRoute(TreeNode trNode);
}
