/*
 * Checks a login by loading the user by name and comparing the stored password with the given one
 * by exact, case-sensitive string equality; an unknown name or any mismatch returns null.
 */
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class JG_SYDW_USERService
    {
        /// <summary>
        /// 校验用户名和密码；正确时返回该用户，否则为 null
        /// </summary>
        public JG_SYDW_USER Login(string userName, string password)
        {
            JG_SYDW_USER user = new JG_SYDW_USERDAO().GetModel(userName);
            return user != null && user.JS_USER_PASSWORD == password ? user : null;
        }
    }
}
