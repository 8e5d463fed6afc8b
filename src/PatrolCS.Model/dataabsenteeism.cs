/*
 * Report row naming a route, a plan, the plan's rotation cycle and the assigned patrol person or
 * team as one display string. The integers are non-nullable and default to 0.
 */
namespace PatrolCS.Model
{

    public class dataabsenteeism
    {
        /// <summary>
        /// 轮巡周期
        /// </summary>
        public int PlanTimeSectionCycle { get; set; }
        /// <summary>
        /// 路线ID
        /// </summary>
        public int RouteID { get; set; }
        /// <summary>
        /// 路线名称
        /// </summary>
        public string RouteName { get; set; }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 执勤人员
        /// </summary>
        public string PatrolUserOrTeam { get; set; }
    }

}
