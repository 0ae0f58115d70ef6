/*
 * Talks to one FTP server whose host, port and credentials are fixed at construction. Each
 * operation builds a fresh passive, binary request with keep-alive off and a ten-second timeout,
 * so no connection is reused between calls. Both public methods catch every exception, log it and
 * return false instead of throwing.
 */
using System;
using System.IO;
using System.Net;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// FTP 访问：连接测试、下载文件
    /// </summary>
    public class Ftp
    {
        private readonly string host;
        private readonly int port;
        private readonly string userName;
        private readonly string password;

        public Ftp(string host, int port, string userName, string password)
        {
            this.host = host;
            this.port = port;
            this.userName = userName;
            this.password = password;
        }

        private FtpWebRequest CreateRequest(string remotePath, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}:{1}/{2}", host, port, remotePath));
            request.Method = method;
            request.Credentials = new NetworkCredential(userName, password);
            request.UseBinary = true;
            request.UsePassive = true;
            request.KeepAlive = false;
            // The timeout is in milliseconds; a server slower than 10000 ms makes GetResponse
            // throw, which both callers turn into false.
            request.Timeout = 10000;
            return request;
        }

        /// <summary>
        /// 测试能否登录FTP服务器并列出根目录
        /// </summary>
        public bool TestConnect()
        {
            try
            {
                // Success only requires the listing response to arrive; its contents are never
                // read.
                using (WebResponse response = CreateRequest("", WebRequestMethods.Ftp.ListDirectory).GetResponse())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogAccess.LogAppException("FTP连接失败:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 下载文件（remotePath 为相对FTP根目录的路径），失败返回false
        /// </summary>
        public bool DownLoadFile(string remotePath, string localFile)
        {
            try
            {
                using (WebResponse response = CreateRequest(remotePath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream file = new FileStream(localFile, FileMode.Create))
                {
                    stream.CopyTo(file);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogAccess.LogAppException("FTP下载文件失败:" + remotePath + " " + ex.Message);
                // Removing the local file keeps a failed or partial download from being left
                // behind as if it were complete.
                if (File.Exists(localFile)) File.Delete(localFile);
                return false;
            }
        }
    }
}
