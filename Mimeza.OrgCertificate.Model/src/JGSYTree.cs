using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// JGSYTree:机构树节点
    /// </summary>
    [Serializable]
    public class JGSYTree
    {
        /// <summary>
        /// 机构编码
        /// </summary>
        public string JGSY_CODE { get; set; }
        /// <summary>
        /// 上级机构编码
        /// </summary>
        public string JGSY_PARENT_CODE { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string JGSY_NAME { get; set; }
        /// <summary>
        /// 机构类型（04 主管部门，05 其内设机构，06 下设机构，07 其内设机构，10 街乡镇，11 其内设机构，12 事业单位，13 其内设机构）
        /// </summary>
        public string JGSY_TYPE { get; set; }
        /// <summary>
        /// 区划编码
        /// </summary>
        public string DEP_CODE { get; set; }
        /// <summary>
        /// 是否事业单位或事业单位内设机构
        /// </summary>
        public bool IsSYDWOrSYDWNS
        {
            get { return JGSY_TYPE == "12" || JGSY_TYPE == "13"; }
        }
    }
}
