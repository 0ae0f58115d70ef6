/*
 * Writes operation-log entries through sys_logDAO: callers get the next order number and then add
 * a sys_log whose fields they have filled.
 */
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public class sys_logService
    {
        private readonly sys_logDAO dal = new sys_logDAO();

        /// <summary>
        /// 下一条日志的序号
        /// </summary>
        public int GetMaxSysLogOrder()
        {
            return dal.GetMaxSysLogOrder();
        }

        /// <summary>
        /// 增加一条日志
        /// </summary>
        public bool Add(sys_log model)
        {
            return dal.Add(model);
        }
    }
}
