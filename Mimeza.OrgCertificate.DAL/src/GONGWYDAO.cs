/*
 * Reads one person's ID and name (column XM) from t_ry_jbxx into a GONGWY object; only these two
 * columns are fetched.
 */
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:人员（t_ry_jbxx）
    /// </summary>
    public class GONGWYDAO
    {
        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public GONGWY GetModel(string gongwyId)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@ID", OleDbType.VarChar, 36) };
            parameters[0].Value = gongwyId;
            DataTable dt = DBHelperOleDb.Query("select ID,XM from t_ry_jbxx where ID=@ID", parameters).Tables[0];
            // No matching row returns null, so callers must check the result before using it.
            if (dt.Rows.Count == 0)
                return null;
            // If several rows share the ID, only the first one returned is used.
            return new GONGWY { GONGWY_ID = dt.Rows[0]["ID"].ToString(), GONGWY_NAME = dt.Rows[0]["XM"].ToString() };
        }
    }
}
