/*
 * Appends one timestamped line per call to Log.txt or AppException.txt in the program's base
 * directory, creating the file on first write.
 */
using System;
using System.IO;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// 日志：写入程序目录下的日志文件
    /// </summary>
    public static class LogAccess
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 运行日志（Log.txt）
        /// </summary>
        public static void Log(string message)
        {
            Write("Log.txt", message);
        }

        /// <summary>
        /// 异常日志（AppException.txt）
        /// </summary>
        public static void LogAppException(string message)
        {
            Write("AppException.txt", message);
        }

        private static void Write(string fileName, string message)
        {
            // One lock shared by both files serializes all writes in this process, so concurrent
            // lines are neither interleaved nor lost to file-sharing errors.
            lock (locker)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
