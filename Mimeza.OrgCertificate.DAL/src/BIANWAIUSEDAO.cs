/*
 * Loads BIANWAIUSE rows for one organization with a parameterized OleDb query and maps them
 * through BIANWRYDAO.ToList.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:BIANWAIUSE（编外使用人员）
    /// </summary>
    public class BIANWAIUSEDAO
    {
        /// <summary>
        /// 机构的编外使用人员
        /// </summary>
        public List<BIANWAIUSE> GetList(string jgsyCode)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@jgsy_code", OleDbType.VarChar, 100) };
            parameters[0].Value = jgsyCode;
            // select * passes every column to ToList, which needs a column named after each
            // BIANWAIUSE property.
            return BIANWRYDAO.ToList<BIANWAIUSE>(DBHelperOleDb.Query("select * from BIANWAIUSE where jgsy_code=@jgsy_code", parameters).Tables[0]);
        }
    }
}
