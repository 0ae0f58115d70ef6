// Stand-in for the USB key's driver (EliteE): a device that cannot be had here.
// It always answers that no key is inserted; nothing passes the program's key check.
namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// USB key 驱动（替身）：始终回答未插入Key
    /// </summary>
    public class EliteE
    {
        /// <summary>
        /// 查询Key所在盘符；空字符串表示未插入Key
        /// </summary>
        public string QueryDriveName()
        {
            return "";
        }

        /// <summary>
        /// 初始化Key；0表示成功，无Key时失败
        /// </summary>
        public int InitUniKey()
        {
            return -1;
        }

        /// <summary>
        /// 登出Key；空字符串表示成功（无Key时无须登出）
        /// </summary>
        public string ExitUkey()
        {
            return "";
        }
    }
}
