namespace PatrolCS.Resource.Event
{

    /// <summary>
    ///  事件类型回调
    /// </summary>
    public delegate void DelUpdateData();

}
