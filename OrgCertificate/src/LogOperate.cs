/*
 * Writes an operation record for the current user to the system log through the business-layer
 * service. It also builds success or failure prompt text from an operation type and a sender.
 */
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate
{
    public class LogOperate
    {
        /// <summary>
        /// Any exception during the write is caught and turned into a false result, so callers
        /// learn of a failure only from the return value.
        /// </summary>
        public static bool AddOperateLog(string logContent)
        {
            try
            {
                Mimeza.OrgCertificate.BLL.sys_logService ser = new
                    Mimeza.OrgCertificate.BLL.sys_logService();
                Mimeza.OrgCertificate.Model.sys_log log = new
                    Mimeza.OrgCertificate.Model.sys_log();
                // The "N" format gives a 32-character hex id with no hyphens.
                log.LOG_ID = System.Guid.NewGuid().ToString("N");
                log.LOG_TIME = System.DateTime.Now;
                log.LOG_USER = Mimeza.OrgCertificate.BLL.Global.User.JS_USER_NAME;
                log.LOG_CONTENT = logContent;


                // LOG_ORDER takes the value GetMaxSysLogOrder returns, unchanged.
                int maxOrderId = ser.GetMaxSysLogOrder();
                log.LOG_ORDER = maxOrderId;
                ser.Add(log);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// 根据类型进行提示
        /// </summary>
        public static string PromptMessage(bool IsSuccess, Mimeza.OrgCertificate.BLL.Constant.HandleType handleType, Mimeza.OrgCertificate.BLL.Constant.Sender sender)
        {
            if (IsSuccess == true)
            {
                // Enum arguments format as their member names, so the text is the handle type
                // name, then the sender name, then the success suffix.
                return string.Format("{0}{1}信息成功。", handleType, sender);
            }
            else
            {
                return string.Format("{0}{1}信息失败。", handleType, sender);
            }
        }
    }
}
