using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// GWY_TAA:年度考核
    /// </summary>
    [Serializable]
    public class GWY_TAA
    {
        /// <summary>
        /// 人员主键
        /// </summary>
        public string GONGWY_ID { get; set; }
        /// <summary>
        /// 考核年度
        /// </summary>
        public string GT_YEAR { get; set; }
        /// <summary>
        /// 考核结果（代码）
        /// </summary>
        public string GT_RATING { get; set; }
    }
}
