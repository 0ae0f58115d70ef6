using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// DICT_CODE_LIB:代码字典
    /// </summary>
    [Serializable]
    public class DICT_CODE_LIB
    {
        /// <summary>
        /// 代码类别号
        /// </summary>
        public string CODE_TYPE_NO { get; set; }
        /// <summary>
        /// 代码值
        /// </summary>
        public string CODE_VALUE { get; set; }
        /// <summary>
        /// 代码名称
        /// </summary>
        public string CODE_CHIN_NAME { get; set; }
    }
}
