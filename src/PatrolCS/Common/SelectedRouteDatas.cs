namespace PatrolCS.Common
{
    /// <summary>
    /// 选择路线得到选择的线路ID和名称回调方法
    /// </summary>
    /// <param name="RouteIDs">路线ID集合</param>
    /// <param name="RouteNames">路线名称集合</param>
    public delegate void SelectedRouteDatas(string RouteIDs, string RouteNames);
}
