using System;

namespace PatrolCS
{
    /// <summary>
    ///  启用和禁用按钮事件
    /// </summary>
    /// <param name="state">不可用，启用</param>
    internal delegate void InitControlState(Boolean state);//不可用，启用
}
