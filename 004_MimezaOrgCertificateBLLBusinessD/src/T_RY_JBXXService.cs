using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 实有人员
    /// </summary>
    public class T_RY_JBXXService
    {
        private readonly T_RY_JBXXDAO dal = new T_RY_JBXXDAO();

        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public T_RY_JBXX GetModel(string id)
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
