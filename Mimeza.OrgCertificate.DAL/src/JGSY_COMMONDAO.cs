/*
 * Runs organisation queries against the table chosen at construction, jgsy_common by default. One
 * method counts same-named siblings under a parent, leaving out one code. The other lists sibling
 * codes from a starting code downward. The same queries work on any table with these columns, such
 * as jgsy_common_dsh.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:jgsy_common（机构），或同列的 jgsy_common_dsh（机构待审核）
    /// </summary>
    public class JGSY_COMMONDAO
    {
        /// <summary>
        /// Written into the SQL text of every query, so it must name a table that has these
        /// columns.
        /// </summary>
        private readonly string tableName;

        /// <summary>
        /// 表 jgsy_common
        /// </summary>
        public JGSY_COMMONDAO()
            : this("jgsy_common")
        {
        }

        /// <summary>
        /// tableName：jgsy_common 或 jgsy_common_dsh
        /// </summary>
        public JGSY_COMMONDAO(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// 上级机构下除该机构外同名机构的个数
        /// </summary>
        public int ExistJgsyName(string sjCode, string jgsyName, string jgsyCode)
        {
            OleDbParameter[] parameters = {
                new OleDbParameter("@JGSY_PARENT_CODE", OleDbType.VarChar, 100),
                new OleDbParameter("@JGSY_NAME", OleDbType.VarChar, 200),
                new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100) };
            parameters[0].Value = sjCode;
            parameters[1].Value = jgsyName;
            // A null code is sent as an empty string. The <> test then leaves out only rows with
            // an empty code, so in effect every same-named sibling is counted.
            parameters[2].Value = jgsyCode ?? "";
            // count(1) returns exactly one row, so reading Rows[0][0] stays in range. A result of
            // 0 means the name is free under that parent.
            return Convert.ToInt32(DBHelperOleDb.Query("select count(1) from " + tableName + " where JGSY_PARENT_CODE=@JGSY_PARENT_CODE and JGSY_NAME=@JGSY_NAME and JGSY_CODE<>@JGSY_CODE", parameters).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 上级机构下编码不小于 startCode 的下级机构编码，从大到小
        /// </summary>
        public DataSet GetChildCodes(string jgsyCode, string startCode)
        {
            OleDbParameter[] parameters = {
                new OleDbParameter("@JGSY_PARENT_CODE", OleDbType.VarChar, 100),
                new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100) };
            parameters[0].Value = jgsyCode;
            parameters[1].Value = startCode;
            // Example: parent P has children P01, P02 and P03, and startCode is P02. The rows come
            // back as P03 then P02, and startCode itself is included when it exists.
            return DBHelperOleDb.Query("select JGSY_CODE from " + tableName + " where JGSY_PARENT_CODE=@JGSY_PARENT_CODE and JGSY_CODE>=@JGSY_CODE order by JGSY_CODE desc", parameters);
        }
    }
}
