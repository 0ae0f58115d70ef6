/*
 * Decides whether a person may be processed by asking GONGWY_DSHDAO whether a pending record
 * exists for that person ID.
 */
using Mimeza.OrgCertificate.DAL;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 人员（待审核）
    /// </summary>
    public class GONGWY_DSHService
    {
        private readonly GONGWY_DSHDAO dal = new GONGWY_DSHDAO();

        /// <summary>
        /// 人员可否办理：没有申报未办结的待审核记录时为 true
        /// </summary>
        public bool ValidatedBlState(string gongwyId)
        {
            // Negated: an existing record means the person cannot be processed now.
            return !dal.Exists(gongwyId);
        }
    }
}
