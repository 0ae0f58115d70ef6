/*
 * Reads non-establishment staff from table t_bwry_jbxx through the generic JBXXDAO, which takes
 * the table name, and offers lookup by ID and a check whether an ID-card number is already used.
 */
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 编外人员
    /// </summary>
    public class T_BWRY_JBXXService
    {
        private readonly JBXXDAO<T_BWRY_JBXX> dal = new JBXXDAO<T_BWRY_JBXX>("t_bwry_jbxx");

        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public T_BWRY_JBXX GetModel(string id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 是否已有人员使用该身份证号
        /// </summary>
        public bool ExistsBySfzh(string sfzh)
        {
            return dal.ExistsBySFZH(sfzh);
        }
    }
}
