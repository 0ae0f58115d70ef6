/*
 * Adds list queries on t_ry_jbxx to the shared person reader. Both queries use one select that
 * renames the columns to Chinese captions. It also replaces the unit and organisation codes with
 * names looked up in jgsy_common.
 */
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:t_ry_jbxx（实有人员）：人员列表，以及 JBXXDAO 的取实体、身份证号查重
    /// </summary>
    public class T_RY_JBXXDAO : JBXXDAO<T_RY_JBXX>
    {
        /// <summary>
        /// Fixes the base table for GetModel and ExistsBySFZH to t_ry_jbxx.
        /// </summary>
        public T_RY_JBXXDAO()
            : base("t_ry_jbxx")
        {
        }

        /// <summary>
        /// 人员列表的列（代码列仍为代码，所在单位、所在机构为名称）
        /// </summary>
        private const string SYRYSelectSql = "select t.ID,t.ID as GONGWY_ID,t.XM as 姓名,t.XB as 性别,t.MZ as 民族,t.CSNY as 出生年月,t.SFZH as 身份证号,t.ZZMM as 政治面貌,t.XL as 学历,"
            + "(select j.JGSY_NAME from jgsy_common j where j.JGSY_CODE=t.JGSY_CODE) as 单位名称,(select s.JGSY_NAME from jgsy_common s where s.JGSY_CODE=t.SZJG) as 所在机构,"
            + "t.RYFL as 人员分类,t.ZSJB as 职务1,t.BZLB as 编制类别,t.JFXS as 经费形式,t.CJGZSJ as 参加工作时间,t.ZJYY as 进入本单位形式,t.RBWH as 入编文号,t.BZ as 备注 from t_ry_jbxx t";

        /// <summary>
        /// 实有人员列表，condition 以 " and ..." 开头（可含 order by）
        /// </summary>
        public DataSet GetSYRYList(string condition)
        {
            // condition is added as raw SQL after where 1=1, so it must begin with and or with
            // order by. An empty string lists every person.
            return DBHelperOleDb.Query(SYRYSelectSql + " where 1=1" + condition);
        }

        /// <summary>
        /// 一个人员，列同人员列表
        /// </summary>
        public DataSet GetSYRYByID(string id)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@ID", OleDbType.VarChar, 36) };
            parameters[0].Value = id;
            // Reuses the list columns, so one person comes back with the same layout as a row of
            // GetSYRYList. A code with no matching organisation gives null in that name column.
            return DBHelperOleDb.Query(SYRYSelectSql + " where t.ID=@ID", parameters);
        }
    }
}
