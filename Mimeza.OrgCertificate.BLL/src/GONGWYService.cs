/*
 * Fetches one person by ID through GONGWYDAO, which reads only ID and XM from t_ry_jbxx and
 * returns null when no row matches.
 */
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 人员
    /// </summary>
    public class GONGWYService
    {
        private readonly GONGWYDAO dal = new GONGWYDAO();

        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public GONGWY GetModel(string gongwyId)
        {
            return dal.GetModel(gongwyId);
        }
    }
}
