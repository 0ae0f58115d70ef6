/*
 * Wraps SharpZipLib's FastZip to zip a folder or extract an archive; both pass a null file filter,
 * so every file is included. Compress returns true or throws; it never returns false.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// 压缩、解压（SharpZipLib）
    /// </summary>
    public class SharpZipLibHelper
    {
        /// <summary>
        /// 将文件夹压缩为zip文件
        /// </summary>
        /// <param name="sourceFolder">要压缩的文件夹</param>
        /// <param name="zipFile">zip文件</param>
        /// <param name="recurse">是否包含子文件夹</param>
        public bool Compress(string sourceFolder, string zipFile, bool recurse)
        {
            new FastZip().CreateZip(zipFile, sourceFolder, recurse, null);
            return true;
        }

        /// <summary>
        /// 将zip文件解压到目标文件夹，失败时抛出异常
        /// </summary>
        public void UnZipDirectory(string zipFile, string targetDir, string password)
        {
            FastZip fastZip = new FastZip();
            // A null or empty password leaves the archive treated as unencrypted.
            if (!string.IsNullOrEmpty(password))
            {
                fastZip.Password = password;
            }
            fastZip.ExtractZip(zipFile, targetDir, null);
        }
    }
}
