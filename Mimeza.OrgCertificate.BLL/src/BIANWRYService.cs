/*
 * Business-layer wrapper that hands an organization code to BIANWRYDAO.GetList, which selects
 * BIANWRY rows with that jgsy_code and maps them through the shared reflection mapper.
 */
using System.Collections.Generic;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 编外人员
    /// </summary>
    public class BIANWRYService
    {
        private readonly BIANWRYDAO dal = new BIANWRYDAO();

        /// <summary>
        /// 机构的编外人员
        /// </summary>
        public List<BIANWRY> GetList(string jgsyCode)
        {
            return dal.GetList(jgsyCode);
        }
    }
}
