/*
 * Reads configuration rows from sys_configure into sys_configure objects. It reads either every
 * row or only the rows of one type, and copies each column as text.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:sys_configure
    /// </summary>
    public class sys_configureDAO
    {
        /// <summary>
        /// 获得配置列表；type 为 null 时取全部，否则取该类型
        /// </summary>
        public List<sys_configure> GetList(string type)
        {
            string sql = "select SCONF_TYPE,SCONF_VALUE,SCONF_FLAG from sys_configure";
            // Stays null when type is null, so the query runs with no parameters and no where
            // clause. An empty string still filters, and matches only rows whose type is empty.
            OleDbParameter[] parameters = null;
            if (type != null)
            {
                sql += " where SCONF_TYPE=@SCONF_TYPE";
                parameters = new OleDbParameter[] { new OleDbParameter("@SCONF_TYPE", OleDbType.VarChar, 50) };
                parameters[0].Value = type;
            }
            List<sys_configure> list = new List<sys_configure>();
            // Null columns become empty strings. A type with no rows gives an empty list.
            foreach (DataRow row in DBHelperOleDb.Query(sql, parameters).Tables[0].Rows)
            {
                list.Add(new sys_configure
                {
                    SCONF_TYPE = row["SCONF_TYPE"].ToString(),
                    SCONF_VALUE = row["SCONF_VALUE"].ToString(),
                    SCONF_FLAG = row["SCONF_FLAG"].ToString()
                });
            }
            return list;
        }
    }
}
