/*
 * Business-layer wrapper that hands an organization code to BIANWAIUSEDAO.GetList, which selects
 * BIANWAIUSE rows with that jgsy_code and maps each row to an object.
 */
using System.Collections.Generic;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 编外使用人员
    /// </summary>
    public class BIANWAIUSEService
    {
        private readonly BIANWAIUSEDAO dal = new BIANWAIUSEDAO();

        /// <summary>
        /// 机构的编外使用人员
        /// </summary>
        public List<BIANWAIUSE> GetList(string jgsyCode)
        {
            return dal.GetList(jgsyCode);
        }
    }
}
