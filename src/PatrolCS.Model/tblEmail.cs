/*
 * Carries the settings for one email report job as auto-properties with no checks. These cover the
 * mail server and account details, what to report, the sending schedule, and the last day, week
 * and month a send happened.
 */
namespace PatrolCS.Model
{
    public class tblEmail
    {
        public int ID { get; set; }
        public string F_ReceiverEmail { get; set; }//接收人信箱
        public string F_SenderEmail { get; set; }//发件人邮箱
        public string F_SendEmailPWD { get; set; }//设置密码
        public string F_SMTP { get; set; }//SMTP服务器
        public int F_SSL { get; set; }//是否加密
        public string F_Port { get; set; }//端口
        public string F_RouteInfo { get; set; }//路线信息
        public int F_AutoSend { get; set; }//是否自动发送
        public string F_ReportInfo { get; set; }//报告信息
        public string F_CycleModel { get; set; }//模式（周期巡检.按天报表.按周报表.按月报表.指定时间）
        public string F_EmailTime { get; set; }//间隔时间或者发送时间
        public int F_CreateUserID { get; set; }//创建人
        /// <summary>
        /// These three are plain strings rather than dates, so any text format is kept exactly as
        /// it is set.
        /// </summary>
        public string F_LastSendDay { get; set; }
        public string F_LastSendWeek { get; set; }
        public string F_LastSendMonth { get; set; }

       
    }
}
