/*
 * Checks whether a person already has a row in the pending-review table t_ry_jbxx_dsh, by counting
 * rows with that ID through DBHelperOleDb.Exists.
 */
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:人员（待审核，t_ry_jbxx_dsh）
    /// </summary>
    public class GONGWY_DSHDAO
    {
        /// <summary>
        /// 人员是否有待审核（申报未办结）的记录
        /// </summary>
        public bool Exists(string gongwyId)
        {
            // The ID is bound as a parameter of up to 36 characters rather than written into the
            // SQL text.
            OleDbParameter[] parameters = { new OleDbParameter("@ID", OleDbType.VarChar, 36) };
            parameters[0].Value = gongwyId;
            return DBHelperOleDb.Exists("select count(1) from t_ry_jbxx_dsh where ID=@ID", parameters);
        }
    }
}
