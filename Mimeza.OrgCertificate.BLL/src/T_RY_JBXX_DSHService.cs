/*
 * Same operations as T_RY_JBXXService's lookups, but the generic JBXXDAO is pointed at the
 * pending-review table t_ry_jbxx_dsh and returns T_RY_JBXX_DSH objects.
 */
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 实有人员（待审核）
    /// </summary>
    public class T_RY_JBXX_DSHService
    {
        private readonly JBXXDAO<T_RY_JBXX_DSH> dal = new JBXXDAO<T_RY_JBXX_DSH>("t_ry_jbxx_dsh");

        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public T_RY_JBXX_DSH GetModel(string id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 是否已有人员使用该身份证号
        /// </summary>
        public bool ExistsBySFZH(string sfzh)
        {
            return dal.ExistsBySFZH(sfzh);
        }
    }
}
