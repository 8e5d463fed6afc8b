using PatrolCS.Model;

namespace PatrolCS.Resource.Item
{
    /// <summary>
    /// 回调委托
    /// </summary>
    /// <param name="model">逻辑值数据</param>
    /// <param name="opetype">操作类型</param>
    public delegate void InsertLogicData(logictable model, int opetype);
}
