/*
 * Search row for a missed check that also carries the missed-check record: the person involved,
 * the reason, the corrective measure, the reply and the registering user. ToArray flattens it for
 * an Excel export.
 */
using System.Collections.Generic;

namespace PatrolCS.Model
{

    public class datasearchpostdataLeakreas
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
        /// 当事人
        /// </summary>
        public string ProjectPersonne { get; set; }
        /// <summary>
        /// 漏检原因
        /// </summary>
        public string LeakReason { get; set; }
        /// <summary>
        /// 整改措施
        /// </summary>
        public string Rectification { get; set; }
        /// <summary>
        /// 回复
        /// </summary>
        public string Reply { get; set; }
        /// <summary>
        /// 登记人
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 导出到excel
        /// </summary>
        /// <returns></returns>
        public string[] ToArray()
        {
            // Writes the same nine leading columns, in the same order, as
            // datasearchpostdata.ToArray: route, point name, card number, plan start, plan end,
            // patrol time, planner, patroller and result.
            List<string> list = new List<string>();
            list.Add(this.RouteName);
            list.Add(this.AddressName);
            list.Add(this.AddressCardNo);
            list.Add(this.PlanStartTime);
            list.Add(this.PlanEndTime);
            // As in the plain search row, PatrolTime sits at index 5, ahead of the two user names.
            list.Add(this.PatrolTime);
            list.Add(this.PlanUserName);
            list.Add(this.PatrolUserName);
            list.Add(this.PatrolResult);
            list.Add(this.ProjectPersonne);
            list.Add(this.LeakReason);
            list.Add(this.Rectification);
            list.Add(this.Reply);
            list.Add(this.UserName);


            // The array always has fourteen elements, nulls included: the nine above, then
            // ProjectPersonne, LeakReason, Rectification, Reply and UserName.
            return list.ToArray();


        }

    }

}
