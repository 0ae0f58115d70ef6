/*
 * Returns the embedded ImportRY.xml as a string, reading the resource stream anew on each property
 * access.
 */
using System.IO;

namespace OrgCertificate.Properties
{
    /// <summary>
    /// 程序资源
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 人员导入EXCEL列配置（嵌入资源 ImportRY.xml）
        /// </summary>
        internal static string ImportRY
        {
            get
            {
                // The resource name must match exactly; otherwise the stream is null and the
                // StreamReader constructor throws ArgumentNullException.
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("OrgCertificate.Properties.ImportRY.xml"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
