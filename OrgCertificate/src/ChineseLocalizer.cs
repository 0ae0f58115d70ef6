/*
 * Sets the UI culture to Simplified Chinese when constructed.
 */
using System.Globalization;
using System.Threading;

namespace OrgCertificate
{
    /// <summary>
    /// 界面汉化：创建时将界面语言设为简体中文
    /// </summary>
    public class ChineseLocalizer
    {
        public ChineseLocalizer()
        {
            CultureInfo culture = new CultureInfo("zh-CN");
            Thread.CurrentThread.CurrentUICulture = culture;
            // The current thread changes at once, and threads created later default to the same UI
            // culture.
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
