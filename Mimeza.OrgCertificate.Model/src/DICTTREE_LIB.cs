using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// DICTTREE_LIB:树形字典（职务等）
    /// </summary>
    [Serializable]
    public class DICTTREE_LIB
    {
        /// <summary>
        /// 代码值
        /// </summary>
        public string DICTT_VALUE { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DICTT_DISPLAYNAME { get; set; }
    }
}
