/*
 * Reads and writes appSettings entries in the running program's own configuration file, opening
 * the file anew through a file map on every call so that a read sees values saved earlier in the
 * same run. SetValue adds a missing key or overwrites an existing one, then saves and refreshes
 * the section; GetValue returns null for an absent key.
 */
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
            Configuration config = Open();
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            // Only changed sections are written; refreshing afterwards makes
            // ConfigurationManager.AppSettings reread the file instead of serving its cached copy.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 读取 appSettings 的键值（读配置文件，含本次运行中写入的值）；无此键时为 null
        /// </summary>
        public static string GetValue(string key)
        {
            KeyValueConfigurationElement element = Open().AppSettings.Settings[key];
            return element == null ? null : element.Value;
        }

        private static Configuration Open()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
