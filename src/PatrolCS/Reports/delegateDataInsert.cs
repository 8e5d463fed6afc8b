namespace PatrolCS.Reports
{
    /// <summary>
    /// 数据插入
    /// </summary>
    internal delegate void delegateDataInsert();
}
