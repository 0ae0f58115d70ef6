/*
 * Reads a whole image file into memory, first mapping every '\' in the path to this platform's
 * separator so backslash paths resolve on any system.
 */
using System.IO;

namespace Mimeza.OrgCertificate.Common
{
    /// <summary>
    /// 图片帮助类
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 读取图片文件的字节（路径中的 '\' 按本系统的路径分隔符处理）
        /// </summary>
        public static byte[] getImageByte(string path)
        {
            return File.ReadAllBytes(path.Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
