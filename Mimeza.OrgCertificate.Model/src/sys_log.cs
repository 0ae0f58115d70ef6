using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// sys_log:操作日志
    /// </summary>
    [Serializable]
    public class sys_log
    {
        /// <summary>
        /// 日志主键
        /// </summary>
        public string LOG_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime LOG_TIME { get; set; }
        /// <summary>
        /// 操作用户
        /// </summary>
        public string LOG_USER { get; set; }
        /// <summary>
        /// 操作内容
        /// </summary>
        public string LOG_CONTENT { get; set; }
        /// <summary>
        /// 日志序号
        /// </summary>
        public int LOG_ORDER { get; set; }
    }
}
