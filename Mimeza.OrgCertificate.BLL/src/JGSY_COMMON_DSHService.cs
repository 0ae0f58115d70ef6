/*
 * Mirrors the jgsy_common checks against the pending-review table by giving JGSY_COMMONDAO the
 * table name jgsy_common_dsh.
 */
using System.Data;
using Mimeza.OrgCertificate.DAL;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 机构（待审核）
    /// </summary>
    public class JGSY_COMMON_DSHService
    {
        private readonly JGSY_COMMONDAO dal = new JGSY_COMMONDAO("jgsy_common_dsh");

        /// <summary>
        /// 待审核表中上级机构下除该机构（jgsycode）外同名机构的个数，0 为不重复
        /// </summary>
        public int ExistJgsyName(string sjCode, string jgsyName, string newjgsyType, string jgsycode)
        {
            return dal.ExistJgsyName(sjCode, jgsyName, jgsycode);
        }

        /// <summary>
        /// 待审核表中上级机构下最大的内设机构编码（自 上级编码-10000 起，事业单位 12 自 -60000 起），没有时为 null
        /// </summary>
        public string GetMaxCode(string jgsyCode, string jgsyType)
        {
            // Uses the same starting codes as JGSY_COMMONService.Get_NSJG_Code: -60000 after the
            // parent code for type 12, -10000 otherwise.
            DataTable dt = dal.GetChildCodes(jgsyCode, jgsyCode + (jgsyType == Constant.JGLX_SYDW ? "-60000" : "-10000")).Tables[0];
            // Relies on the DAO putting the largest code in the first row; the first column is
            // returned as text, and no rows gives null.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : null;
        }
    }
}
