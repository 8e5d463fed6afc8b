namespace PatrolCS.DataCom
{
    /// <summary>
    /// 数据插入
    /// </summary>
    public delegate void delegateDataInsert();

}
