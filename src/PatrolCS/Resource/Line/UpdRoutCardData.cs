namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 更新线路中的巡更点
    /// </summary>
    public delegate void UpdRoutCardData();

}
