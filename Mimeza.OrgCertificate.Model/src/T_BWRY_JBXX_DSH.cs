using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// T_BWRY_JBXX_DSH:编外人员基本信息（待审核）
    /// </summary>
    [Serializable]
    public class T_BWRY_JBXX_DSH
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
        /// <summary>
        /// 业务编号
        /// </summary>
        public string BNS_ID { get; set; }
    }
}
