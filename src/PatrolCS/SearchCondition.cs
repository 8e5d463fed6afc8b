using System.Collections.Generic;

namespace PatrolCS
{
    /// <summary>
    /// 高级搜索条件
    /// </summary>
    /// <param name="selectedRouteIDs">选中路线</param>
    /// <param name="selectedArscardIDs">选中卡</param>
    /// <param name="selectedUserIDs">选中用户</param>
    public delegate void SearchCondition(List<string> selectedRouteIDs, List<string> selectedArscardIDs, List<string> selectedUserIDs);
}
