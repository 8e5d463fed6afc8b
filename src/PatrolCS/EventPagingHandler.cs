using System;

namespace PatrolCS
{
    /// <summary>
    /// 分页事件
    /// </summary>
    /// <param name="e">EventArgs提供不含事件数据的事件的基类</param>
    public delegate void EventPagingHandler(EventArgs e);
}
