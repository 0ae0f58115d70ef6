/*
 * Looks up one user in JG_SYDW_USER by user name. It copies the user's id, name, stored password
 * and organisation code into a JG_SYDW_USER, or returns null when no row matches.
 */
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:JG_SYDW_USER
    /// </summary>
    public class JG_SYDW_USERDAO
    {
        /// <summary>
        /// 按用户名得到一个对象实体，无此用户时为 null
        /// </summary>
        public JG_SYDW_USER GetModel(string userName)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@JS_USER_NAME", OleDbType.VarChar, 32) };
            parameters[0].Value = userName;
            DataTable dt = DBHelperOleDb.Query("select JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE from JG_SYDW_USER where JS_USER_NAME=@JS_USER_NAME", parameters).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // If several rows share the name, only the first is used. Null columns become empty
            // strings.
            DataRow row = dt.Rows[0];
            return new JG_SYDW_USER
            {
                JS_USER_ID = row["JS_USER_ID"].ToString(),
                JS_USER_NAME = row["JS_USER_NAME"].ToString(),
                JS_USER_PASSWORD = row["JS_USER_PASSWORD"].ToString(),
                JGSY_CODE = row["JGSY_CODE"].ToString()
            };
        }
    }
}
