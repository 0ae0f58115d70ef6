/*
 * Builds SQL statements as text for the ZJ_WJYS table and runs them through DBHelperOleDb, mapping
 * rows to and from the Mimeza.OrgCertificate.Model.ZJ_WJYS entity. String values are inlined as
 * single-quoted literals after Quote doubles their apostrophes, and ISZIP and ISENCRYPT go in as
 * bare numbers. DeleteList binds OleDb parameters instead, and GetList splices the caller's text
 * in as given. Each write method returns true when ExecuteSql reports more than zero affected rows
 * and false otherwise. The class holds no state, so calls can come in any order; GetModel fills
 * one entity from the first matching row, while GetList and GetPicName return a table or a list of
 * names.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.Model;
using System.Collections.Generic;

namespace Mimeza.OrgCertificate.DAL
{
	/// <summary>
	/// 数据访问类:ZJ_WJYS
	/// </summary>
	public class ZJ_WJYSDAO
	{
        public ZJ_WJYSDAO()
        { }
        #region  BasicMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Quote(string value)
        {
            // Doubling each apostrophe keeps a value inside its quoted literal, so it's becomes
            // it''s; a null input comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string YSBH_PK)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ZJ_WJYS");
            strSql.Append(" where YSBH_PK='" + Quote(YSBH_PK) + "' ");
            return DBHelperOleDb.Exists(strSql.ToString());
        }
        /// <summary>
        /// 更新MSSQL文件路径
        /// </summary>
        public bool UpdateWJLJ(string cclj)
        {
            // With no where clause the statement sets CCLJ on every row of ZJ_WJYS, so the result
            // is true whenever the table holds at least one row and false on an empty table.
            string strSql = string.Format("update ZJ_WJYS set CCLJ='{0}'", Quote(cclj));
            int i = DBHelperOleDb.ExecuteSql(strSql);
            if (i > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Mimeza.OrgCertificate.Model.ZJ_WJYS model)
        {
            StringBuilder strSql = new StringBuilder();
            // strSql1 collects column names and strSql2 the matching values in the same order,
            // each entry ending in a comma, so the two lists stay aligned field for field.
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Only fields that are not null are inserted; omitted columns take whatever the
            // database supplies for a missing column.
            if (model.YSBH_PK != null)
            {
                strSql1.Append("YSBH_PK,");
                strSql2.Append("'" + Quote(model.YSBH_PK) + "',");
            }
            if (model.CCLBBH_PK != null)
            {
                strSql1.Append("CCLBBH_PK,");
                strSql2.Append("'" + Quote(model.CCLBBH_PK) + "',");
            }
            if (model.WYBS != null)
            {
                strSql1.Append("WYBS,");
                strSql2.Append("'" + Quote(model.WYBS) + "',");
            }
            if (model.WJMC != null)
            {
                strSql1.Append("WJMC,");
                strSql2.Append("'" + Quote(model.WJMC) + "',");
            }
            if (model.WJZT != null)
            {
                strSql1.Append("WJZT,");
                strSql2.Append("'" + Quote(model.WJZT) + "',");
            }
            if (model.CCLJ != null)
            {
                strSql1.Append("CCLJ,");
                strSql2.Append("'" + Quote(model.CCLJ) + "',");
            }
            if (model.CJSJ != null)
            {
                strSql1.Append("CJSJ,");
                strSql2.Append("'" + Quote(model.CJSJ) + "',");
            }
            if (model.SCXGSJ != null)
            {
                strSql1.Append("SCXGSJ,");
                strSql2.Append("'" + Quote(model.SCXGSJ) + "',");
            }
            if (model.ISZIP != null)
            {
                // ISZIP and ISENCRYPT are int? values written without quotes, so ISZIP = 1 appends
                // ISZIP, to the column list and 1, to the value list.
                strSql1.Append("ISZIP,");
                strSql2.Append("" + model.ISZIP + ",");
            }
            if (model.ISENCRYPT != null)
            {
                strSql1.Append("ISENCRYPT,");
                strSql2.Append("" + model.ISENCRYPT + ",");
            }
            if (model.BZ != null)
            {
                strSql1.Append("BZ,");
                strSql2.Append("'" + Quote(model.BZ) + "',");
            }
            if (model.YWBZ != null)
            {
                strSql1.Append("YWBZ,");
                strSql2.Append("'" + Quote(model.YWBZ) + "',");
            }
            if (model.XM_FK != null)
            {
                strSql1.Append("XM_FK,");
                strSql2.Append("'" + Quote(model.XM_FK) + "',");
            }
            strSql.Append("insert into ZJ_WJYS(");
            // Removing the last character drops the trailing comma; if every field is null both
            // builders are empty and Remove(-1) throws ArgumentOutOfRangeException, so at least
            // one field must be set.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Mimeza.OrgCertificate.Model.ZJ_WJYS model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZJ_WJYS set ");
            // Fields fall into two groups: CCLBBH_PK, WJZT, SCXGSJ, ISZIP, ISENCRYPT, BZ, YWBZ and
            // XM_FK are written as null when the model value is null, while WYBS, WJMC, CCLJ and
            // CJSJ are left untouched when null. CCLBBH_PK always appends an assignment, so the
            // set list is never empty.
            if (model.CCLBBH_PK != null)
            {
                strSql.Append("CCLBBH_PK='" + Quote(model.CCLBBH_PK) + "',");
            }
            else
            {
                strSql.Append("CCLBBH_PK= null ,");
            }
            if (model.WYBS != null)
            {
                strSql.Append("WYBS='" + Quote(model.WYBS) + "',");
            }
            if (model.WJMC != null)
            {
                strSql.Append("WJMC='" + Quote(model.WJMC) + "',");
            }
            if (model.WJZT != null)
            {
                strSql.Append("WJZT='" + Quote(model.WJZT) + "',");
            }
            else
            {
                strSql.Append("WJZT= null ,");
            }
            if (model.CCLJ != null)
            {
                strSql.Append("CCLJ='" + Quote(model.CCLJ) + "',");
            }
            if (model.CJSJ != null)
            {
                strSql.Append("CJSJ='" + Quote(model.CJSJ) + "',");
            }
            if (model.SCXGSJ != null)
            {
                strSql.Append("SCXGSJ='" + Quote(model.SCXGSJ) + "',");
            }
            else
            {
                strSql.Append("SCXGSJ= null ,");
            }
            if (model.ISZIP != null)
            {
                strSql.Append("ISZIP=" + model.ISZIP + ",");
            }
            else
            {
                strSql.Append("ISZIP= null ,");
            }
            if (model.ISENCRYPT != null)
            {
                strSql.Append("ISENCRYPT=" + model.ISENCRYPT + ",");
            }
            else
            {
                strSql.Append("ISENCRYPT= null ,");
            }
            if (model.BZ != null)
            {
                strSql.Append("BZ='" + Quote(model.BZ) + "',");
            }
            else
            {
                strSql.Append("BZ= null ,");
            }
            if (model.YWBZ != null)
            {
                strSql.Append("YWBZ='" + Quote(model.YWBZ) + "',");
            }
            else
            {
                strSql.Append("YWBZ= null ,");
            }
            if (model.XM_FK != null)
            {
                strSql.Append("XM_FK='" + Quote(model.XM_FK) + "',");
            }
            else
            {
                strSql.Append("XM_FK= null ,");
            }
            // Because every assignment ends in a comma, the last comma in the text is the trailing
            // one; removing it turns "XM_FK= null ," into "XM_FK= null " before the where clause
            // is added.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // YSBH_PK only selects the row and is never itself updated, so a false result means no
            // row has that key.
            strSql.Append(" where YSBH_PK='" + Quote(model.YSBH_PK) + "' ");
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string YSBH_PK)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ZJ_WJYS ");
            strSql.Append(" where YSBH_PK='" + Quote(YSBH_PK) + "' ");
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row whose wjmc column equals the given name, so several rows can go at
        /// once, and returns true if at least one was deleted.
        /// </summary>
        public bool DeletebyFjmc(string wjmc)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ZJ_WJYS ");
            strSql.Append(" where wjmc='" + Quote(wjmc) + "' ");
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string YSBH_PKlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ZJ_WJYS ");
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // InListParameters.Bind receives the list text and the empty parameter list; the text
            // it returns is placed inside in (...) and the parameters it adds are sent with the
            // statement through the parameterised ExecuteSql overload.
            strSql.Append(" where YSBH_PK in (" + InListParameters.Bind(YSBH_PKlist, parameters) + ")  ");
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), parameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Mimeza.OrgCertificate.Model.ZJ_WJYS GetModel(string YSBH_PK)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append(" YSBH_PK,CCLBBH_PK,WYBS,WJMC,WJZT,CCLJ,CJSJ,SCXGSJ,ISZIP,ISENCRYPT,BZ,YWBZ,XM_FK ");
            strSql.Append(" from ZJ_WJYS ");
            strSql.Append(" where YSBH_PK='" + Quote(YSBH_PK) + "' ");
            Mimeza.OrgCertificate.Model.ZJ_WJYS model = new Mimeza.OrgCertificate.Model.ZJ_WJYS();
            System.Data.DataSet ds = DBHelperOleDb.Query(strSql.ToString());
            // Only the first row is read; when the key matches nothing the method returns null
            // rather than an empty entity.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DataRow indexer returns DBNull.Value rather than null for a database null, so
                // these checks always pass and a null column becomes an empty string through
                // ToString.
                if (ds.Tables[0].Rows[0]["YSBH_PK"] != null)
                {
                    model.YSBH_PK = ds.Tables[0].Rows[0]["YSBH_PK"].ToString();
                }
                if (ds.Tables[0].Rows[0]["CCLBBH_PK"] != null)
                {
                    model.CCLBBH_PK = ds.Tables[0].Rows[0]["CCLBBH_PK"].ToString();
                }
                if (ds.Tables[0].Rows[0]["WYBS"] != null)
                {
                    model.WYBS = ds.Tables[0].Rows[0]["WYBS"].ToString();
                }
                if (ds.Tables[0].Rows[0]["WJMC"] != null)
                {
                    model.WJMC = ds.Tables[0].Rows[0]["WJMC"].ToString();
                }
                if (ds.Tables[0].Rows[0]["WJZT"] != null)
                {
                    model.WJZT = ds.Tables[0].Rows[0]["WJZT"].ToString();
                }
                if (ds.Tables[0].Rows[0]["CCLJ"] != null)
                {
                    model.CCLJ = ds.Tables[0].Rows[0]["CCLJ"].ToString();
                }
                if (ds.Tables[0].Rows[0]["CJSJ"] != null)
                {
                    model.CJSJ = ds.Tables[0].Rows[0]["CJSJ"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SCXGSJ"] != null)
                {
                    model.SCXGSJ = ds.Tables[0].Rows[0]["SCXGSJ"].ToString();
                }
                // The numeric columns use a different test: DBNull.Value.ToString() is empty, so a
                // null column leaves ISZIP as null, while text that is not an integer makes
                // int.Parse throw FormatException.
                if (ds.Tables[0].Rows[0]["ISZIP"].ToString() != "")
                {
                    model.ISZIP = int.Parse(ds.Tables[0].Rows[0]["ISZIP"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ISENCRYPT"].ToString() != "")
                {
                    model.ISENCRYPT = int.Parse(ds.Tables[0].Rows[0]["ISENCRYPT"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BZ"] != null)
                {
                    model.BZ = ds.Tables[0].Rows[0]["BZ"].ToString();
                }
                if (ds.Tables[0].Rows[0]["YWBZ"] != null)
                {
                    model.YWBZ = ds.Tables[0].Rows[0]["YWBZ"].ToString();
                }
                if (ds.Tables[0].Rows[0]["XM_FK"] != null)
                {
                    model.XM_FK = ds.Tables[0].Rows[0]["XM_FK"].ToString();
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select YSBH_PK,CCLBBH_PK,WYBS,WJMC,WJZT,CCLJ,CJSJ,SCXGSJ,ISZIP,ISENCRYPT,BZ,YWBZ,XM_FK ");
            strSql.Append(" FROM ZJ_WJYS ");
            // strWhere is appended verbatim after where, so a call with "WJZT='1'" yields "...
            // FROM ZJ_WJYS  where WJZT='1'"; an empty or blank string returns all rows, and null
            // throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DBHelperOleDb.Query(strSql.ToString());
        }
         /// <summary>
        /// 根据业务单号编号得到附件列表
        /// </summary>
         public List<string> GetPicName(string ywdh)
        {
            List<string> list = new List<string>();
            // Although the join is a left join, the filter on t.bns_id drops rows with no match in
            // t_ry_jbxx_dsh, so only file names linked through ysbh_pks to the given bns_id come
            // back.
            string sql = string.Format("select WJMC from zj_wjys z left join t_ry_jbxx_dsh t on z.ysbh_pk=t.ysbh_pks where t.bns_id='{0}'", Quote(ywdh));
            DataTable dt = DBHelperOleDb.Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(dt.Rows[i][0].ToString());
                }
            }
            // An empty list, never null, is returned when nothing matches; names keep the order in
            // which the query returned them.
            return list;
        }
        #endregion  BasicMethod
	}
}
