using PatrolCS.Model;

namespace PatrolCS.Resource.Item
{
    /// <summary>
    /// 回调委托
    /// </summary>
    /// <param name="model">单位表实体</param>
    /// <param name="opetype">操作类型</param>
    public delegate void InsertUnitData(unittable model, int opetype);
}
