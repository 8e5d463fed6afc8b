namespace PatrolCS.Resource.Device
{
    /// <summary>
    /// 回调方法
    /// </summary>
    public delegate void UpdMeterData();
}
