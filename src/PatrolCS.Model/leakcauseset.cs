/*
 * Dictionary entry for a missed-check cause, with its name, last update time and updating user.
 */
using System;

namespace PatrolCS.Model
{
    /// <summary>
    /// 漏检原因字典类
    /// </summary>
    public class leakcauseset
    {
        public int Id { get; set; }
        public string CauseName { get; set; }
        public DateTime UpdateTime { get; set; }
        public string UserName { get; set; }
    }
}
