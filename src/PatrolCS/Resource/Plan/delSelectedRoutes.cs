using System;

namespace PatrolCS.Resource.Plan
{
    /// <summary>
    /// 选择的路线回调
    /// </summary>
    /// <param name="RouteIDs">路线ID</param>
    public delegate void delSelectedRoutes(string RouteIDs,DateTime dtTimeStart);
}
