using System.Collections.Generic;
using PatrolCS.Model;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 返回选择的检查项
    /// </summary>
    public delegate void GetSelectedItemData(List<checkitems> lstItem);

}
