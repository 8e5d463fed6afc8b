/*
 * Search result row for one check, holding route, checkpoint, plan window, planner, patroller,
 * check time, result, events and items as strings. ToArray flattens it into one string per column
 * for an Excel export.
 */
using System.Collections.Generic;

namespace PatrolCS.Model
{

    public class datasearchpostdata
    {
        /// <summary>
        /// 当前巡检路线
        /// </summary>
        public string RouteName { get; set; }
        /// <summary>
        /// 地址点名称
        /// </summary>
        public string AddressName { get; set; }
        /// <summary>
        /// 地址点卡号
        /// </summary>
        public string AddressCardNo { get; set; }
        /// <summary>
        /// 计划开始时间
        /// </summary>
        public string PlanStartTime { get; set; }
        /// <summary>
        /// 计划结束时间
        /// </summary>
        public string PlanEndTime { get; set; }
        /// <summary>
        /// 计划人
        /// </summary>
        public string PlanUserName { get; set; }
        /// <summary>
        /// 巡更人
        /// </summary>
        public string PatrolUserName { get; set; }

        /// <summary>
        /// 巡更时间
        /// </summary>
        public string PatrolTime { get; set; }
        /// <summary>
        /// 巡更结果
        /// </summary>
        public string PatrolResult { get; set; }
        /// <summary>
        /// 事件信息
        /// </summary>
        public string EventInfo { get; set; }
        /// <summary>
        /// 巡检项信息
        /// </summary>
        public string ItemInfo { get; set; }

        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <returns></returns>
        public string[] ToArray()
        {
            // Builds the row in a fixed column order that differs from the order of the
            // properties. Of the eleven values, index 5 is PatrolTime, 6 is PlanUserName, 7 is
            // PatrolUserName and 10 is ItemInfo.
            List<string> list = new List<string>();
            list.Add(this.RouteName);
            list.Add(this.AddressName);
            list.Add(this.AddressCardNo);
            list.Add(this.PlanStartTime);
            list.Add(this.PlanEndTime);
            // PatrolTime comes straight after the plan window and before the two user names, so
            // any header written for, or reader of, this array must follow this order.
            list.Add(this.PatrolTime);
            list.Add(this.PlanUserName);
            list.Add(this.PatrolUserName);
            list.Add(this.PatrolResult);
            list.Add(this.EventInfo);
            list.Add(this.ItemInfo);

            // Null properties go into the array as null entries, so it always holds eleven
            // elements and a reader must handle null cells.
            return list.ToArray(); 


        }

    }

}
