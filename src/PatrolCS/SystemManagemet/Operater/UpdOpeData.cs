namespace PatrolCS.SystemManagemet.Operater
{

    /// <summary>
    /// 更新操作员表格数据
    /// </summary>
    public delegate void UpdOpeData();
}
