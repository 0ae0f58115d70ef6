using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// GONGWY:人员（实有人员的编号与姓名）
    /// </summary>
    [Serializable]
    public class GONGWY
    {
        /// <summary>
        /// 人员主键
        /// </summary>
        public string GONGWY_ID { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string GONGWY_NAME { get; set; }
    }
}
