/*
 * Passes a new attachment storage path to ZJ_WJYSDAO and returns the DAO's success flag.
 */
using Mimeza.OrgCertificate.DAL;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 文件元素（附件）
    /// </summary>
    public class ZJ_WJYSService
    {
        private readonly ZJ_WJYSDAO dal = new ZJ_WJYSDAO();

        /// <summary>
        /// 附件存储路径改为 cclj
        /// </summary>
        public bool UpdateWJLJ(string cclj)
        {
            return dal.UpdateWJLJ(cclj);
        }
    }
}
