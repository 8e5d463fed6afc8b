namespace PatrolCS
{
    /// <summary>
    /// 更新主界面的title
    /// </summary>
    public delegate void UpdateMainTitle(string MainTitle);

}
