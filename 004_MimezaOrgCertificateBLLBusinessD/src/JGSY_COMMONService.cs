using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 机构（jgsy_common）
    /// </summary>
    public class JGSY_COMMONService
    {
        /// <summary>
        /// 机构的类型（JGSY_TYPE），无此机构时为空字符串
        /// </summary>
        public string GetThisOrganizationType(string jgsyCode)
        {
            JGSYTree model = new JGSYTreeDAO().GetModel(jgsyCode);
            return model == null ? "" : model.JGSY_TYPE;
        }
    }
}
