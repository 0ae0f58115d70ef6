/*
 * Carries one SQL text and its parameters as a single unit; both are set only in the constructor,
 * because the setters are private.
 */
using System.Data.Common;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// 一条SQL语句及其参数（事务批量执行用）
    /// </summary>
    public class SqlParamPair
    {
        public SqlParamPair(string sql, DbParameter[] parameters)
        {
            Sql = sql;
            // No check is made here, so a null SQL or parameter array is stored unchanged.
            Parameters = parameters;
        }

        /// <summary>
        /// SQL语句
        /// </summary>
        public string Sql { get; private set; }

        /// <summary>
        /// 参数，可为 null
        /// </summary>
        public DbParameter[] Parameters { get; private set; }
    }
}
