using System;
using System.Configuration;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// 程序配置（appSettings）读写
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// 写入 appSettings 的键值并保存到程序的配置文件
        /// </summary>
        public static void SetValue(string key, string value)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
