namespace PatrolCS.Resource.Line
{
    /// <summary>
    /// 更新数值型
    /// </summary>
    /// <param name="MaxValue">允许最大值</param>
    /// <param name="MinValue">允许最小值</param>
    /// <param name="DefValue">默认值</param>
    /// <param name="UnitID">单位</param>
    /// <param name="UnitName">单位名称</param>
    public delegate void UpdateNumeric(double MaxValue, double MinValue, double DefValue, int UnitID, string UnitName);
}
