using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// VersionInfo:升级信息（upgrade_info.ini 的一行：版本=升级包）
    /// </summary>
    [Serializable]
    public class VersionInfo
    {
        public VersionInfo(string id, string upgradeApp)
        {
            Id = id;
            UpgradeApp = upgradeApp;
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 升级包文件名
        /// </summary>
        public string UpgradeApp { get; set; }
    }
}
