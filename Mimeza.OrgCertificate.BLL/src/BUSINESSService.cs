/*
 * Answers questions about business records by delegating to BUSINESSDAO: whether a business ID
 * exists, its rows, and which business of an organization is still open. The state codes passed
 * here and in JGSYTreeService are "1" and "2".
 */
using System.Data;
using Mimeza.OrgCertificate.DAL;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 业务
    /// </summary>
    public class BUSINESSService
    {
        private readonly BUSINESSDAO dal = new BUSINESSDAO();

        /// <summary>
        /// 是否存在该业务
        /// </summary>
        public bool Exists(string bnsId)
        {
            return dal.Exists(bnsId);
        }

        /// <summary>
        /// 该业务的记录（业务单）
        /// </summary>
        public DataTable GetList(string bnsId)
        {
            return dal.GetList(bnsId);
        }

        /// <summary>
        /// 本地是否已有该业务（业务更新时已有的业务包不再处理）
        /// </summary>
        public bool ExistsBNSId(string bnsId)
        {
            // Runs the same query as Exists, so both methods return the same answer for the same
            // ID.
            return dal.Exists(bnsId);
        }

        /// <summary>
        /// 机构上次申报的业务是否尚未结束（已申报、未经业务更新）
        /// </summary>
        public bool ExistsByJgsyCodeCheckUpdata(string jgsyCode)
        {
            // State "2" is the state this check looks for; state "1" is checked separately by
            // JGSYTreeService.GetApplyState.
            return dal.ExistsByState(jgsyCode, "2");
        }

        /// <summary>
        /// 机构未完成的业务编号，没有时为空字符串
        /// </summary>
        public string GetBNSidByJgsyCode(string jgsyCode)
        {
            // When an organization has both a state "2" and a state "1" business, the DAO's
            // descending sort returns the "2" one.
            return dal.GetUnfinishedBNSId(jgsyCode);
        }
    }
}
