using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// sys_configure:系统配置
    /// </summary>
    [Serializable]
    public class sys_configure
    {
        /// <summary>
        /// 配置类型（申报配置时为表名）
        /// </summary>
        public string SCONF_TYPE { get; set; }
        /// <summary>
        /// 配置值（申报配置时为查询语句，{0} 为机构编码）
        /// </summary>
        public string SCONF_VALUE { get; set; }
        /// <summary>
        /// 配置标志（"2" 为申报配置）
        /// </summary>
        public string SCONF_FLAG { get; set; }
    }
}
