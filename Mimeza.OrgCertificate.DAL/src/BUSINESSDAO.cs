/*
 * Queries the business table by business ID, or by organization and state. The parameters are
 * declared VarChar: 36 characters for BNS_ID, 100 for JGSY_CODE and 2 for BNS_STATE. The state
 * values callers pass are "1" and "2".
 */
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:business（业务）
    /// </summary>
    public class BUSINESSDAO
    {
        /// <summary>
        /// 是否存在该业务
        /// </summary>
        public bool Exists(string bnsId)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@BNS_ID", OleDbType.VarChar, 36) };
            parameters[0].Value = bnsId;
            return DBHelperOleDb.Exists("select count(1) from business where BNS_ID=@BNS_ID", parameters);
        }

        /// <summary>
        /// 该业务的记录
        /// </summary>
        public DataTable GetList(string bnsId)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@BNS_ID", OleDbType.VarChar, 36) };
            parameters[0].Value = bnsId;
            return DBHelperOleDb.Query("select * from business where BNS_ID=@BNS_ID", parameters).Tables[0];
        }

        /// <summary>
        /// 机构是否有该状态的业务
        /// </summary>
        public bool ExistsByState(string jgsyCode, string bnsState)
        {
            // Parameters are listed in the same order as their markers in the SQL, which matters
            // if the provider binds them by position.
            OleDbParameter[] parameters = {
                new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100),
                new OleDbParameter("@BNS_STATE", OleDbType.VarChar, 2) };
            parameters[0].Value = jgsyCode;
            parameters[1].Value = bnsState;
            return DBHelperOleDb.Exists("select count(1) from business where JGSY_CODE=@JGSY_CODE and BNS_STATE=@BNS_STATE", parameters);
        }

        /// <summary>
        /// 机构未完成的业务（已申报的在前），没有时为空字符串
        /// </summary>
        public string GetUnfinishedBNSId(string jgsyCode)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100) };
            parameters[0].Value = jgsyCode;
            // Only states "1" and "2" count as unfinished, and descending order puts "2" before
            // "1". Example: rows (X, "1") and (Y, "2") return Y. The order among several rows of
            // the same state is not set by this query.
            DataTable dt = DBHelperOleDb.Query("select BNS_ID from business where JGSY_CODE=@JGSY_CODE and BNS_STATE in ('1','2') order by BNS_STATE desc", parameters).Tables[0];
            // Returns an empty string, not null, when nothing is open, so callers test for "".
            return dt.Rows.Count > 0 ? dt.Rows[0]["BNS_ID"].ToString() : "";
        }
    }
}
