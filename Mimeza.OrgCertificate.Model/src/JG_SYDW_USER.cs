using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// JG_SYDW_USER:用户
    /// </summary>
    [Serializable]
    public class JG_SYDW_USER
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string JS_USER_ID { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string JS_USER_NAME { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string JS_USER_PASSWORD { get; set; }
        /// <summary>
        /// 用户所属机构编码
        /// </summary>
        public string JGSY_CODE { get; set; }
    }
}
