/*
 * Supports creating organizations in jgsy_common: a count of duplicate names under a parent, the
 * existing child codes from which a new internal code can follow, and an organization's type.
 */
using System.Data;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 机构（jgsy_common）
    /// </summary>
    public class JGSY_COMMONService
    {
        private readonly JGSY_COMMONDAO dal = new JGSY_COMMONDAO();

        /// <summary>
        /// 上级机构下除该机构（jgsycode）外同名机构的个数，0 为不重复
        /// </summary>
        public int ExistJgsyName(string sjCode, string jgsyName, string newjgsyType, string jgsycode)
        {
            return dal.ExistJgsyName(sjCode, jgsyName, jgsycode);
        }

        /// <summary>
        /// 上级机构下已有的内设机构编码（自 上级编码-10000 起，事业单位 12 自 -60000 起），最大的在首行
        /// </summary>
        public DataSet Get_NSJG_Code(string jgsyCode, string jgsyType)
        {
            // Example: parent code 110 of type 12 passes "110-60000" as the starting code; a
            // parent of any other type passes "110-10000".
            return dal.GetChildCodes(jgsyCode, jgsyCode + (jgsyType == Constant.JGLX_SYDW ? "-60000" : "-10000"));
        }

        /// <summary>
        /// 机构的类型（JGSY_TYPE），无此机构时为空字符串
        /// </summary>
        public string GetThisOrganizationType(string jgsyCode)
        {
            JGSYTree model = new JGSYTreeDAO().GetModel(jgsyCode);
            // Returns "" rather than null, so callers can compare the type without a null check.
            return model == null ? "" : model.JGSY_TYPE;
        }
    }
}
