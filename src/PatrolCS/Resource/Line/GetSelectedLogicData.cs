using System.Collections.Generic;
using PatrolCS.Model;

namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 返回选择的逻辑值
    /// </summary>
    public delegate void GetSelectedLogicData(List<logictable> lstLogic);

}
