using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// DICT_BZZSMAPPING:编制职数字典对照（按机构类别）
    /// </summary>
    [Serializable]
    public class DICT_BZZSMAPPING
    {
        /// <summary>
        /// 机构类别
        /// </summary>
        public string DBZ_JGTYPE { get; set; }
        /// <summary>
        /// 字典种类（1 编制类别，2 人员分类，3 职数级别，10 其他）
        /// </summary>
        public int? DBZ_DICTTYPE { get; set; }
        /// <summary>
        /// 代码值
        /// </summary>
        public string DBZ_DICTVALUE { get; set; }
        /// <summary>
        /// 代码名称
        /// </summary>
        public string DBZ_DICTNAME { get; set; }
    }
}
