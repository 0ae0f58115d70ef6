/*
 * Reads organisations from jgsy_common as JGSYTree objects. GetList returns them all, ordered by
 * code, and GetModel looks up a single code. Both methods share one column list and one row
 * mapper.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:机构树（jgsy_common）
    /// </summary>
    public class JGSYTreeDAO
    {
        /// <summary>
        /// Both queries append to this text, so a column added here must also be read in ToList.
        /// </summary>
        private const string SelectSql = "select JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,DEP_CODE from jgsy_common";

        /// <summary>
        /// 全部机构
        /// </summary>
        public List<JGSYTree> GetList()
        {
            return ToList(DBHelperOleDb.Query(SelectSql + " order by JGSY_CODE").Tables[0]);
        }

        /// <summary>
        /// 按机构编码得到一个对象实体，无此机构时为 null
        /// </summary>
        public JGSYTree GetModel(string jgsyCode)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100) };
            parameters[0].Value = jgsyCode;
            List<JGSYTree> list = ToList(DBHelperOleDb.Query(SelectSql + " where JGSY_CODE=@JGSY_CODE", parameters).Tables[0]);
            // Null when no row matches. If the code matched several rows, only the first is kept.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Copies the five columns of each row as text. A null column becomes an empty string
        /// because DBNull.ToString returns one, and an empty table gives an empty list.
        /// </summary>
        private static List<JGSYTree> ToList(DataTable dt)
        {
            List<JGSYTree> list = new List<JGSYTree>();
            foreach (DataRow row in dt.Rows)
            {
                list.Add(new JGSYTree
                {
                    JGSY_CODE = row["JGSY_CODE"].ToString(),
                    JGSY_PARENT_CODE = row["JGSY_PARENT_CODE"].ToString(),
                    JGSY_NAME = row["JGSY_NAME"].ToString(),
                    JGSY_TYPE = row["JGSY_TYPE"].ToString(),
                    DEP_CODE = row["DEP_CODE"].ToString()
                });
            }
            return list;
        }
    }
}
