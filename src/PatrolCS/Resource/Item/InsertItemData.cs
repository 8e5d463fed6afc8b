using PatrolCS.Model;

namespace PatrolCS.Resource.Item
{
    /// <summary>
    /// 回调委托
    /// </summary>
    /// <param name="model">检查项内容实体</param>
    /// <param name="opetype">操作类型</param>
    public delegate void InsertItemData(checkitems model, int opetype);
}
