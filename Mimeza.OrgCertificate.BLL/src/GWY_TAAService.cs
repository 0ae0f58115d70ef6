/*
 * Delegates the lookup of one person's appraisal for one year to GWY_TAADAO, returning whatever
 * that DAO returns.
 */
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 年度考核
    /// </summary>
    public class GWY_TAAService
    {
        private readonly GWY_TAADAO dal = new GWY_TAADAO();

        /// <summary>
        /// 人员某年度的考核，没有时为 null
        /// </summary>
        public GWY_TAA GetModel(string gongwyId, string year)
        {
            return dal.GetModel(gongwyId, year);
        }
    }
}
