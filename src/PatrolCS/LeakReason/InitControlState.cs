namespace PatrolCS.LeakReason
{
    /// <summary>
    /// 启用和禁用按钮事件
    /// </summary>
    /// <param name="state">禁用/可用</param>
    internal delegate void InitControlState(bool state);
}
