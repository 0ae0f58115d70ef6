using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// T_RY_JBXX:实有人员基本信息
    /// </summary>
    [Serializable]
    public class T_RY_JBXX
    {
        /// <summary>
        /// 人员主键
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        public string JGSY_CODE { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string SFZH { get; set; }
    }
}
