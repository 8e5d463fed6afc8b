namespace PatrolCS.Resource.Card
{
    /// <summary>
    /// 更新巡更卡周期表格数据
    /// </summary>
    /// <param name="KeepChoice">保持选择</param>
    public delegate void UpdCardData(bool KeepChoice);

}
