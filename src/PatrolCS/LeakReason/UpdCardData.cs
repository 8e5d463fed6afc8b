namespace PatrolCS.LeakReason
{
    /// <summary>
    /// 更新漏巡周期表格数据
    /// </summary>
    public delegate void UpdCardData();
    /// <summary>
    /// 更新漏巡周期表格数据（漏巡设置）
    /// </summary>
    public delegate void UpdCardDatap();
}
