/*
 * Reads and writes rows of the SY_NSJG_DSH table through the DBHelperOleDb helper and maps each
 * row to and from the SY_NSJG_DSH model object. Add inserts only the model properties that are not
 * null. Update overwrites every listed column of the row whose DSH_ID matches. GetModel,
 * GetModelbyDshId and GetList read rows back. DeleteNsjg clears one jgsy_code and bns_id pair from
 * SY_NSJG_DSH and four sibling tables in one batch passed to ExecuteSqlTran, and values spliced
 * into SQL text rather than bound first pass through SafeSql, which doubles single quotes. The
 * class has no fields, so its methods share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.Model;
namespace Mimeza.OrgCertificate.DAL
{
	/// <summary>
	/// 数据访问类:SY_NSJG_DSH
	/// </summary>
	public class SY_NSJG_DSHDAO
	{
		/// <summary>
		/// Holds no state. Each method builds its own command text and calls DBHelperOleDb through
		/// the type name, so one instance can serve any number of calls.
		/// </summary>
		public SY_NSJG_DSHDAO()
		{}
		#region  BasicMethod

       /// <summary>
       /// 是否存在该记录
       /// </summary>
        public bool  Exists(string JGSY_CODE, string preJgsyCode)
        {
            // Counts rows that have the given JGSY_CODE and whose BNS_ID belongs to a business row
            // in state '1' filed under preJgsyCode. The two codes can differ, so a record kept
            // under one code can be tied to a business row listed under another.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from SY_NSJG_DSH");
            // Both codes are placed inside quoted literals, so SafeSql doubles every single quote
            // first; O'Neil becomes O''Neil and the literal still closes where intended. A null
            // code is formatted as nothing, which leaves JGSY_CODE='' in the text.
            strSql.AppendFormat(" where JGSY_CODE='{0}' ",SafeSql(JGSY_CODE));
            // The subquery is run on each call against the business table; if it yields no bns_id,
            // the in-list is empty and the count is zero.
            strSql.AppendFormat(" and BNS_ID in (select bns_id from business where bns_state='1' AND jgsy_code='{0}')", SafeSql(preJgsyCode));
            // The boolean returned is whatever DBHelperOleDb.Exists reports for this count query.
            return DBHelperOleDb.Exists(strSql.ToString());
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Mimeza.OrgCertificate.Model.SY_NSJG_DSH model)
		{
            // strSql collects the finished statement, strSql1 the column list, strSql2 the
            // matching placeholder list and cmdParams the parameter objects. Each block below
            // appends to strSql1, strSql2 and cmdParams together, so the nth column, nth
            // placeholder and nth parameter always line up.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            List<OleDbParameter> cmdParams = new List<OleDbParameter>();
            StringBuilder strSql2 = new StringBuilder();
            // Only properties that are not null take part. A null property leaves its column out
            // of the insert, and the database supplies that column's default or NULL.
            if (model.JGSY_CODE != null)
            {
                strSql1.Append("JGSY_CODE,");
                strSql2.Append("@JGSY_CODE,");
                // The parameter is given its column's OleDbType and size, here VarChar with size
                // 100. Its value is then set on the element just added, found at index Count - 1.
                cmdParams.Add(new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100));
                cmdParams[cmdParams.Count - 1].Value = model.JGSY_CODE;
            }
            // Name columns are bound as VarChar with size 500. Both the names and this block
            // follow the same three-step pattern as every block below.
            if (model.SLN_NAME != null)
            {
                strSql1.Append("SLN_NAME,");
                strSql2.Append("@SLN_NAME,");
                cmdParams.Add(new OleDbParameter("@SLN_NAME", OleDbType.VarChar, 500));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_NAME;
            }
            if (model.SLN_NAME2 != null)
            {
                strSql1.Append("SLN_NAME2,");
                strSql2.Append("@SLN_NAME2,");
                cmdParams.Add(new OleDbParameter("@SLN_NAME2", OleDbType.VarChar, 500));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_NAME2;
            }
            if (model.SLN_JGGG != null)
            {
                strSql1.Append("SLN_JGGG,");
                strSql2.Append("@SLN_JGGG,");
                // SLN_JGGG uses a short VarChar of size 10, unlike the 500 used for the two name
                // columns above.
                cmdParams.Add(new OleDbParameter("@SLN_JGGG", OleDbType.VarChar, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_JGGG;
            }
            if (model.SLN_JGBZWH != null)
            {
                strSql1.Append("SLN_JGBZWH,");
                strSql2.Append("@SLN_JGBZWH,");
                // SLN_JGBZWH is bound as VarChar with size 150.
                cmdParams.Add(new OleDbParameter("@SLN_JGBZWH", OleDbType.VarChar, 150));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_JGBZWH;
            }
            if (model.SLN_A_NSJGZS != null)
            {
                strSql1.Append("SLN_A_NSJGZS,");
                strSql2.Append("@SLN_A_NSJGZS,");
                // Count columns are bound as OleDbType.Integer. When the property holds null, the
                // column is left out entirely, so an unset count is not written as 0.
                cmdParams.Add(new OleDbParameter("@SLN_A_NSJGZS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_NSJGZS;
            }
            if (model.SLN_R_NSJGZS != null)
            {
                strSql1.Append("SLN_R_NSJGZS,");
                strSql2.Append("@SLN_R_NSJGZS,");
                cmdParams.Add(new OleDbParameter("@SLN_R_NSJGZS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_NSJGZS;
            }
            if (model.SLN_BZRS_ZJ != null)
            {
                strSql1.Append("SLN_BZRS_ZJ,");
                strSql2.Append("@SLN_BZRS_ZJ,");
                cmdParams.Add(new OleDbParameter("@SLN_BZRS_ZJ", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_BZRS_ZJ;
            }
            if (model.SLN_SYRY_ZJ != null)
            {
                strSql1.Append("SLN_SYRY_ZJ,");
                strSql2.Append("@SLN_SYRY_ZJ,");
                cmdParams.Add(new OleDbParameter("@SLN_SYRY_ZJ", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_SYRY_ZJ;
            }
            if (model.SLN_BZRS != null)
            {
                strSql1.Append("SLN_BZRS,");
                strSql2.Append("@SLN_BZRS,");
                // This block and the other count blocks down to SLN_GWYDJS are identical apart
                // from the column name. Each one adds one column, one placeholder and one Integer
                // parameter in the same step.
                cmdParams.Add(new OleDbParameter("@SLN_BZRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_BZRS;
            }
            if (model.SLN_SYRY != null)
            {
                strSql1.Append("SLN_SYRY,");
                strSql2.Append("@SLN_SYRY,");
                cmdParams.Add(new OleDbParameter("@SLN_SYRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_SYRY;
            }
            if (model.SLN_CZBKBZRS != null)
            {
                strSql1.Append("SLN_CZBKBZRS,");
                strSql2.Append("@SLN_CZBKBZRS,");
                cmdParams.Add(new OleDbParameter("@SLN_CZBKBZRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_CZBKBZRS;
            }
            if (model.SLN_CZBKSYRY != null)
            {
                strSql1.Append("SLN_CZBKSYRY,");
                strSql2.Append("@SLN_CZBKSYRY,");
                cmdParams.Add(new OleDbParameter("@SLN_CZBKSYRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_CZBKSYRY;
            }
            if (model.SLN_JFZLBZRS != null)
            {
                strSql1.Append("SLN_JFZLBZRS,");
                strSql2.Append("@SLN_JFZLBZRS,");
                cmdParams.Add(new OleDbParameter("@SLN_JFZLBZRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_JFZLBZRS;
            }
            if (model.SLN_JFZLSYRY != null)
            {
                strSql1.Append("SLN_JFZLSYRY,");
                strSql2.Append("@SLN_JFZLSYRY,");
                cmdParams.Add(new OleDbParameter("@SLN_JFZLSYRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_JFZLSYRY;
            }
            if (model.SLN_QYGLBZRS != null)
            {
                strSql1.Append("SLN_QYGLBZRS,");
                strSql2.Append("@SLN_QYGLBZRS,");
                cmdParams.Add(new OleDbParameter("@SLN_QYGLBZRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_QYGLBZRS;
            }
            if (model.SLN_QYHSYRY != null)
            {
                strSql1.Append("SLN_QYHSYRY,");
                strSql2.Append("@SLN_QYHSYRY,");
                cmdParams.Add(new OleDbParameter("@SLN_QYHSYRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_QYHSYRY;
            }
            if (model.SLN_QEBKBZRS != null)
            {
                strSql1.Append("SLN_QEBKBZRS,");
                strSql2.Append("@SLN_QEBKBZRS,");
                cmdParams.Add(new OleDbParameter("@SLN_QEBKBZRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_QEBKBZRS;
            }
            if (model.SLN_QEBKSYRY != null)
            {
                strSql1.Append("SLN_QEBKSYRY,");
                strSql2.Append("@SLN_QEBKSYRY,");
                cmdParams.Add(new OleDbParameter("@SLN_QEBKSYRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_QEBKSYRY;
            }
            if (model.SLN_CEBTBZRS != null)
            {
                strSql1.Append("SLN_CEBTBZRS,");
                strSql2.Append("@SLN_CEBTBZRS,");
                cmdParams.Add(new OleDbParameter("@SLN_CEBTBZRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_CEBTBZRS;
            }
            if (model.SLN_CEBTSYRY != null)
            {
                strSql1.Append("SLN_CEBTSYRY,");
                strSql2.Append("@SLN_CEBTSYRY,");
                cmdParams.Add(new OleDbParameter("@SLN_CEBTSYRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_CEBTSYRY;
            }
            if (model.SLN_A_GWFL != null)
            {
                strSql1.Append("SLN_A_GWFL,");
                strSql2.Append("@SLN_A_GWFL,");
                cmdParams.Add(new OleDbParameter("@SLN_A_GWFL", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_GWFL;
            }
            if (model.SLN_R_GWFL != null)
            {
                strSql1.Append("SLN_R_GWFL,");
                strSql2.Append("@SLN_R_GWFL,");
                cmdParams.Add(new OleDbParameter("@SLN_R_GWFL", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_GWFL;
            }
            if (model.SLN_A_XZGLRY != null)
            {
                strSql1.Append("SLN_A_XZGLRY,");
                strSql2.Append("@SLN_A_XZGLRY,");
                cmdParams.Add(new OleDbParameter("@SLN_A_XZGLRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_XZGLRY;
            }
            if (model.SLN_R_XZGLRY != null)
            {
                strSql1.Append("SLN_R_XZGLRY,");
                strSql2.Append("@SLN_R_XZGLRY,");
                cmdParams.Add(new OleDbParameter("@SLN_R_XZGLRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_XZGLRY;
            }
            if (model.SLN_A_ZYJSRY != null)
            {
                strSql1.Append("SLN_A_ZYJSRY,");
                strSql2.Append("@SLN_A_ZYJSRY,");
                cmdParams.Add(new OleDbParameter("@SLN_A_ZYJSRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_ZYJSRY;
            }
            if (model.SLN_R_ZYJSRY != null)
            {
                strSql1.Append("SLN_R_ZYJSRY,");
                strSql2.Append("@SLN_R_ZYJSRY,");
                cmdParams.Add(new OleDbParameter("@SLN_R_ZYJSRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_ZYJSRY;
            }
            if (model.SLN_A_SCGRS != null)
            {
                strSql1.Append("SLN_A_SCGRS,");
                strSql2.Append("@SLN_A_SCGRS,");
                cmdParams.Add(new OleDbParameter("@SLN_A_SCGRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_SCGRS;
            }
            if (model.SLN_R_SCGRS != null)
            {
                strSql1.Append("SLN_R_SCGRS,");
                strSql2.Append("@SLN_R_SCGRS,");
                cmdParams.Add(new OleDbParameter("@SLN_R_SCGRS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_SCGRS;
            }
            if (model.SLN_A_HQGZRY != null)
            {
                strSql1.Append("SLN_A_HQGZRY,");
                strSql2.Append("@SLN_A_HQGZRY,");
                cmdParams.Add(new OleDbParameter("@SLN_A_HQGZRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_HQGZRY;
            }
            if (model.SLN_R_HQGZRY != null)
            {
                strSql1.Append("SLN_R_HQGZRY,");
                strSql2.Append("@SLN_R_HQGZRY,");
                cmdParams.Add(new OleDbParameter("@SLN_R_HQGZRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_HQGZRY;
            }
            if (model.SLN_A_QTRY != null)
            {
                strSql1.Append("SLN_A_QTRY,");
                strSql2.Append("@SLN_A_QTRY,");
                cmdParams.Add(new OleDbParameter("@SLN_A_QTRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_QTRY;
            }
            if (model.SLN_R_QTRY != null)
            {
                strSql1.Append("SLN_R_QTRY,");
                strSql2.Append("@SLN_R_QTRY,");
                cmdParams.Add(new OleDbParameter("@SLN_R_QTRY", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_QTRY;
            }
            if (model.SLN_GWYDJS != null)
            {
                strSql1.Append("SLN_GWYDJS,");
                strSql2.Append("@SLN_GWYDJS,");
                cmdParams.Add(new OleDbParameter("@SLN_GWYDJS", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_GWYDJS;
            }
            if (model.JGSY_STATES != null)
            {
                strSql1.Append("JGSY_STATES,");
                strSql2.Append("@JGSY_STATES,");
                // JGSY_STATES is bound as VarChar with size 2.
                cmdParams.Add(new OleDbParameter("@JGSY_STATES", OleDbType.VarChar, 2));
                cmdParams[cmdParams.Count - 1].Value = model.JGSY_STATES;
            }
            if (model.SLN_STANDBY1 != null)
            {
                strSql1.Append("SLN_STANDBY1,");
                strSql2.Append("@SLN_STANDBY1,");
                // The four SLN_STANDBY columns are each VarChar with size 100 and are handled the
                // same way.
                cmdParams.Add(new OleDbParameter("@SLN_STANDBY1", OleDbType.VarChar, 100));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_STANDBY1;
            }
            if (model.SLN_STANDBY2 != null)
            {
                strSql1.Append("SLN_STANDBY2,");
                strSql2.Append("@SLN_STANDBY2,");
                cmdParams.Add(new OleDbParameter("@SLN_STANDBY2", OleDbType.VarChar, 100));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_STANDBY2;
            }
            if (model.SLN_STANDBY3 != null)
            {
                strSql1.Append("SLN_STANDBY3,");
                strSql2.Append("@SLN_STANDBY3,");
                cmdParams.Add(new OleDbParameter("@SLN_STANDBY3", OleDbType.VarChar, 100));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_STANDBY3;
            }
            if (model.SLN_STANDBY4 != null)
            {
                strSql1.Append("SLN_STANDBY4,");
                strSql2.Append("@SLN_STANDBY4,");
                cmdParams.Add(new OleDbParameter("@SLN_STANDBY4", OleDbType.VarChar, 100));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_STANDBY4;
            }
            if (model.SLN_CLASS != null)
            {
                strSql1.Append("SLN_CLASS,");
                strSql2.Append("@SLN_CLASS,");
                // SLN_CLASS is bound as VarChar with size 10.
                cmdParams.Add(new OleDbParameter("@SLN_CLASS", OleDbType.VarChar, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_CLASS;
            }
            if (model.SLN_A_TSGW != null)
            {
                strSql1.Append("SLN_A_TSGW,");
                strSql2.Append("@SLN_A_TSGW,");
                cmdParams.Add(new OleDbParameter("@SLN_A_TSGW", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_A_TSGW;
            }
            if (model.SLN_R_TSGW != null)
            {
                strSql1.Append("SLN_R_TSGW,");
                strSql2.Append("@SLN_R_TSGW,");
                cmdParams.Add(new OleDbParameter("@SLN_R_TSGW", OleDbType.Integer, 10));
                cmdParams[cmdParams.Count - 1].Value = model.SLN_R_TSGW;
            }
            if (model.DSH_ID != null)
            {
                strSql1.Append("DSH_ID,");
                strSql2.Append("@DSH_ID,");
                // DSH_ID is bound as VarChar with size 36. Update finds its row only by DSH_ID, so
                // the value written here is the one a later Update must pass back.
                cmdParams.Add(new OleDbParameter("@DSH_ID", OleDbType.VarChar, 36));
                cmdParams[cmdParams.Count - 1].Value = model.DSH_ID;
            }
            if (model.BNS_ID != null)
            {
                strSql1.Append("BNS_ID,");
                strSql2.Append("@BNS_ID,");
                // BNS_ID is bound as VarChar with size 32. It is the value that Exists, DeleteNsjg
                // and GetModelbyDshId match against.
                cmdParams.Add(new OleDbParameter("@BNS_ID", OleDbType.VarChar, 32));
                cmdParams[cmdParams.Count - 1].Value = model.BNS_ID;
            }
            if (model.CHANGE_TYPE != null)
            {
                strSql1.Append("CHANGE_TYPE,");
                strSql2.Append("@CHANGE_TYPE,");
                cmdParams.Add(new OleDbParameter("@CHANGE_TYPE", OleDbType.VarChar, 10));
                cmdParams[cmdParams.Count - 1].Value = model.CHANGE_TYPE;
            }
            if (model.CHANGE_CONTENT != null)
            {
                strSql1.Append("CHANGE_CONTENT,");
                strSql2.Append("@CHANGE_CONTENT,");
                // CHANGE_CONTENT is the widest parameter, VarChar with size 4000.
                cmdParams.Add(new OleDbParameter("@CHANGE_CONTENT", OleDbType.VarChar, 4000));
                cmdParams[cmdParams.Count - 1].Value = model.CHANGE_CONTENT;
            }
            // Every block leaves a trailing comma, and this step strips the last one from the
            // column list. For example, "JGSY_CODE,SLN_NAME," becomes "JGSY_CODE,SLN_NAME".
            if (strSql1.ToString().EndsWith(","))
            {
                strSql1.Remove(strSql1.ToString().Length - 1, 1);
            }
            // The same trim is applied to the placeholder list, so "@JGSY_CODE,@SLN_NAME," becomes
            // "@JGSY_CODE,@SLN_NAME".
            if (strSql2.ToString().EndsWith(","))
            {
                strSql2.Remove(strSql2.ToString().Length - 1, 1);
            }
            // If every property is null, both lists stay empty and the statement reads insert into
            // SY_NSJG_DSH() values ().
            strSql.Append("insert into SY_NSJG_DSH(");
            // The comma was already removed above, so this test is false for lists built here and
            // the else branch appends the column list as it stands.
            if (strSql1.ToString().EndsWith(","))
            {
                strSql.Append(strSql1.Remove(strSql1.ToString().Length - 1, 1));
            }
            else
            {
                strSql.Append(strSql1.ToString());
            }
            strSql.Append(")");
            strSql.Append(" values (");
            // The placeholder list is handled the same way as the column list, so after the
            // earlier trim the else branch appends it unchanged.
            if (strSql2.ToString().EndsWith(","))
            {
                strSql.Append(strSql2.Remove(strSql2.ToString().Length - 1, 1));
            }
            else
            {
                strSql.Append(strSql2.ToString());
            }
            strSql.Append(")");
            // Parameters are passed in list order, which is the order in which their placeholders
            // appear in strSql2.
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), cmdParams.ToArray());
            // A result of true means the helper reported at least one affected row; zero rows
            // gives false.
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
		public bool Update(SY_NSJG_DSH model)
		{
			// Rewrites every listed column of one row, chosen by DSH_ID. JGSY_CODE and DSH_ID are
			// not in the set list, so they never change here. Unlike Add, properties that are null
			// are still sent rather than skipped.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SY_NSJG_DSH set ");
			// The placeholders are positional ? marks. OleDbCommand binds parameters for SQL text
			// by position, not by name, so the names given in the array below only label the
			// parameters.
			strSql.Append("SLN_NAME=?,");
			strSql.Append("SLN_NAME2=?,");
			strSql.Append("SLN_JGGG=?,");
			strSql.Append("SLN_JGBZWH=?,");
			strSql.Append("SLN_A_NSJGZS=?,");
			strSql.Append("SLN_R_NSJGZS=?,");
			strSql.Append("SLN_BZRS_ZJ=?,");
			strSql.Append("SLN_SYRY_ZJ=?,");
			strSql.Append("SLN_BZRS=?,");
			strSql.Append("SLN_SYRY=?,");
			strSql.Append("SLN_CZBKBZRS=?,");
			strSql.Append("SLN_CZBKSYRY=?,");
			strSql.Append("SLN_JFZLBZRS=?,");
			strSql.Append("SLN_JFZLSYRY=?,");
			strSql.Append("SLN_QYGLBZRS=?,");
			strSql.Append("SLN_QYHSYRY=?,");
			strSql.Append("SLN_QEBKBZRS=?,");
			strSql.Append("SLN_QEBKSYRY=?,");
			strSql.Append("SLN_CEBTBZRS=?,");
			strSql.Append("SLN_CEBTSYRY=?,");
			strSql.Append("SLN_A_GWFL=?,");
			strSql.Append("SLN_R_GWFL=?,");
			strSql.Append("SLN_A_XZGLRY=?,");
			strSql.Append("SLN_R_XZGLRY=?,");
			strSql.Append("SLN_A_ZYJSRY=?,");
			strSql.Append("SLN_R_ZYJSRY=?,");
			strSql.Append("SLN_A_SCGRS=?,");
			strSql.Append("SLN_R_SCGRS=?,");
			strSql.Append("SLN_A_HQGZRY=?,");
			strSql.Append("SLN_R_HQGZRY=?,");
			strSql.Append("SLN_A_QTRY=?,");
			strSql.Append("SLN_R_QTRY=?,");
			strSql.Append("SLN_GWYDJS=?,");
			strSql.Append("JGSY_STATES=?,");
			strSql.Append("SLN_STANDBY1=?,");
			strSql.Append("SLN_STANDBY2=?,");
			strSql.Append("SLN_STANDBY3=?,");
			strSql.Append("SLN_STANDBY4=?,");
			strSql.Append("SLN_CLASS=?,");
			strSql.Append("SLN_A_TSGW=?,");
			strSql.Append("SLN_R_TSGW=?,");
			strSql.Append("BNS_ID=?,");
            strSql.Append("CHANGE_TYPE=?,");
            // CHANGE_CONTENT is the last set column and has no trailing comma, so the where clause
            // follows directly.
            strSql.Append("CHANGE_CONTENT=?");
			// The key placeholder comes last in the text, so the DSH_ID parameter must stay last
			// in the array, at index 44.
			strSql.Append(" where DSH_ID=? ");
			// The array mirrors the set list one for one: 44 set columns at indexes 0 to 43, then
			// the key. Adding a column means inserting its ? and its parameter at the same
			// position in both places.
			OleDbParameter[] parameters = {
					new OleDbParameter(":SLN_NAME", OleDbType.VarChar,500),
					new OleDbParameter(":SLN_NAME2", OleDbType.VarChar,500),
					new OleDbParameter(":SLN_JGGG", OleDbType.VarChar,10),
					new OleDbParameter(":SLN_JGBZWH", OleDbType.VarChar,150),
					new OleDbParameter(":SLN_A_NSJGZS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_NSJGZS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_BZRS_ZJ", OleDbType.Integer,10),
					new OleDbParameter(":SLN_SYRY_ZJ", OleDbType.Integer,10),
					new OleDbParameter(":SLN_BZRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_SYRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_CZBKBZRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_CZBKSYRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_JFZLBZRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_JFZLSYRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_QYGLBZRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_QYHSYRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_QEBKBZRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_QEBKSYRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_CEBTBZRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_CEBTSYRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_A_GWFL", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_GWFL", OleDbType.Integer,10),
					new OleDbParameter(":SLN_A_XZGLRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_XZGLRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_A_ZYJSRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_ZYJSRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_A_SCGRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_SCGRS", OleDbType.Integer,10),
					new OleDbParameter(":SLN_A_HQGZRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_HQGZRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_A_QTRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_QTRY", OleDbType.Integer,10),
					new OleDbParameter(":SLN_GWYDJS", OleDbType.Integer,10),
					new OleDbParameter(":JGSY_STATES", OleDbType.VarChar,2),
					new OleDbParameter(":SLN_STANDBY1", OleDbType.VarChar,100),
					new OleDbParameter(":SLN_STANDBY2", OleDbType.VarChar,100),
					new OleDbParameter(":SLN_STANDBY3", OleDbType.VarChar,100),
					new OleDbParameter(":SLN_STANDBY4", OleDbType.VarChar,100),
					new OleDbParameter(":SLN_CLASS", OleDbType.VarChar,10),
					new OleDbParameter(":SLN_A_TSGW", OleDbType.Integer,10),
					new OleDbParameter(":SLN_R_TSGW", OleDbType.Integer,10),
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,32),
                    new OleDbParameter(":CHANGE_TYPE", OleDbType.VarChar,10),
                    new OleDbParameter(":CHANGE_CONTENT", OleDbType.VarChar,4000),
					new OleDbParameter(":DSH_ID", OleDbType.VarChar,36)};
			// Values are assigned by index, so each index must match the parameter created at that
			// position. For example, index 4 is SLN_A_NSJGZS, which is the fifth ? in the text.
			parameters[0].Value = model.SLN_NAME;
			parameters[1].Value = model.SLN_NAME2;
			parameters[2].Value = model.SLN_JGGG;
			parameters[3].Value = model.SLN_JGBZWH;
			parameters[4].Value = model.SLN_A_NSJGZS;
			parameters[5].Value = model.SLN_R_NSJGZS;
			parameters[6].Value = model.SLN_BZRS_ZJ;
			parameters[7].Value = model.SLN_SYRY_ZJ;
			parameters[8].Value = model.SLN_BZRS;
			parameters[9].Value = model.SLN_SYRY;
			parameters[10].Value = model.SLN_CZBKBZRS;
			parameters[11].Value = model.SLN_CZBKSYRY;
			parameters[12].Value = model.SLN_JFZLBZRS;
			parameters[13].Value = model.SLN_JFZLSYRY;
			parameters[14].Value = model.SLN_QYGLBZRS;
			parameters[15].Value = model.SLN_QYHSYRY;
			parameters[16].Value = model.SLN_QEBKBZRS;
			parameters[17].Value = model.SLN_QEBKSYRY;
			parameters[18].Value = model.SLN_CEBTBZRS;
			parameters[19].Value = model.SLN_CEBTSYRY;
			parameters[20].Value = model.SLN_A_GWFL;
			parameters[21].Value = model.SLN_R_GWFL;
			parameters[22].Value = model.SLN_A_XZGLRY;
			parameters[23].Value = model.SLN_R_XZGLRY;
			parameters[24].Value = model.SLN_A_ZYJSRY;
			parameters[25].Value = model.SLN_R_ZYJSRY;
			parameters[26].Value = model.SLN_A_SCGRS;
			parameters[27].Value = model.SLN_R_SCGRS;
			parameters[28].Value = model.SLN_A_HQGZRY;
			parameters[29].Value = model.SLN_R_HQGZRY;
			parameters[30].Value = model.SLN_A_QTRY;
			parameters[31].Value = model.SLN_R_QTRY;
			parameters[32].Value = model.SLN_GWYDJS;
			parameters[33].Value = model.JGSY_STATES;
			parameters[34].Value = model.SLN_STANDBY1;
			parameters[35].Value = model.SLN_STANDBY2;
			parameters[36].Value = model.SLN_STANDBY3;
			parameters[37].Value = model.SLN_STANDBY4;
			parameters[38].Value = model.SLN_CLASS;
			parameters[39].Value = model.SLN_A_TSGW;
			parameters[40].Value = model.SLN_R_TSGW;
			parameters[41].Value = model.BNS_ID;
            parameters[42].Value = model.CHANGE_TYPE;
            parameters[43].Value = model.CHANGE_CONTENT;
			// The model's DSH_ID fills the where clause. If no row has this DSH_ID, nothing is
			// updated.
			parameters[44].Value = model.DSH_ID;

			// rows is the number of rows updated. When no row matches, it is 0 and the method
			// returns false.
			int rows=DBHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Delete(string JGSY_CODE)
		{
			
			// Removes every row with this JGSY_CODE, not just one. If several rows share the code
			// under different BNS_ID values, all of them are deleted. Returns true when at least
			// one row was removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SY_NSJG_DSH ");
			strSql.Append(" where JGSY_CODE=? ");
			// The code is bound as a VarChar parameter with size 100 rather than placed in the
			// text, so SafeSql is not needed here.
			OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100)			};
			parameters[0].Value = JGSY_CODE;

			int rows=DBHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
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
        /// Deletes the rows for one jgsy_code and bns_id pair from SY_NSJG_DSH, JGSY_COMMON_DSH,
        /// LXFS_DSH, JGZN_DSH and BMLDZS_DSH. All five statements go to ExecuteSqlTran in one call,
        /// and its result becomes the return value.
        /// </summary>
        public bool DeleteNsjg(string jgsy_code, string bns_id)
        {
            // The keys are the SQL texts and the values are null. Hashtable.Add throws
            // ArgumentException on a repeated key, which cannot happen here because each statement
            // names a different table. A Hashtable enumerates its keys in no fixed order, so these
            // deletes must not depend on running in sequence.
            Hashtable ht = new Hashtable();
            string sql = string.Empty;
            // Both values go into quoted literals, so their quotes are doubled once here and the
            // escaped strings are reused by all five statements. A value of jgsy_code like A'1 is
            // written as A''1 in every statement.
            jgsy_code = SafeSql(jgsy_code);
            bns_id = SafeSql(bns_id);
            // The parent table's statement is built first, but building order does not decide
            // execution order once the statements are in the Hashtable.
            sql = string.Format("delete from SY_NSJG_DSH  where jgsy_code='{0}' and bns_id='{1}'", jgsy_code, bns_id);
            ht.Add(sql,null);

            // Each sibling table is filtered on the same two columns with the same escaped values.
            sql = string.Format("delete from JGSY_COMMON_DSH where  jgsy_code='{0}' and bns_id='{1}'", jgsy_code, bns_id);
            ht.Add(sql, null);

            sql = string.Format("delete from LXFS_DSH where  jgsy_code='{0}' and bns_id='{1}'", jgsy_code,bns_id);
            ht.Add(sql, null);

            sql = string.Format("delete from JGZN_DSH where  jgsy_code='{0}' and bns_id='{1}'",jgsy_code, bns_id);
            ht.Add(sql, null);

            sql = string.Format("delete from BMLDZS_DSH where  jgsy_code='{0}' and bns_id='{1}'",jgsy_code, bns_id);
            ht.Add(sql, null);

            // Returns false when the helper reports failure. How the batch is grouped or undone is
            // decided inside ExecuteSqlTran.
            if (!DBHelperOleDb.ExecuteSqlTran(ht))
            {
                return false;
            }

            return true;
        }
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string JGSY_CODElist )
		{
			// Deletes every row whose JGSY_CODE appears in the given list and returns true when at
			// least one row was removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SY_NSJG_DSH ");
			List<OleDbParameter> parameters = new List<OleDbParameter>();
			// InListParameters.Bind receives the list string and the parameter list. The text it
			// returns goes between the parentheses, and whatever parameters it adds are passed to
			// ExecuteSql in that order.
			strSql.Append(" where JGSY_CODE in (" + InListParameters.Bind(JGSY_CODElist, parameters) + ")  ");
			int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), parameters.ToArray());
			// A list that matches no rows yields 0 rows and false.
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
		public Mimeza.OrgCertificate.Model.SY_NSJG_DSH GetModel(string JGSY_CODE)
		{
			
			// Returns the first row for this JGSY_CODE as a model, or null when no row matches.
			// Any further rows with the same code are ignored, so with several BNS_ID values the
			// one returned depends on the database's row order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select JGSY_CODE,SLN_NAME,SLN_NAME2,SLN_JGGG,SLN_JGBZWH,SLN_A_NSJGZS,SLN_R_NSJGZS,SLN_BZRS_ZJ,SLN_SYRY_ZJ,SLN_BZRS,SLN_SYRY,SLN_CZBKBZRS,SLN_CZBKSYRY,SLN_JFZLBZRS,SLN_JFZLSYRY,SLN_QYGLBZRS,SLN_QYHSYRY,SLN_QEBKBZRS,SLN_QEBKSYRY,SLN_CEBTBZRS,SLN_CEBTSYRY,SLN_A_GWFL,SLN_R_GWFL,SLN_A_XZGLRY,SLN_R_XZGLRY,SLN_A_ZYJSRY,SLN_R_ZYJSRY,SLN_A_SCGRS,SLN_R_SCGRS,SLN_A_HQGZRY,SLN_R_HQGZRY,SLN_A_QTRY,SLN_R_QTRY,SLN_GWYDJS,JGSY_STATES,SLN_STANDBY1,SLN_STANDBY2,SLN_STANDBY3,SLN_STANDBY4,SLN_CLASS,SLN_A_TSGW,SLN_R_TSGW,DSH_ID,BNS_ID,CHANGE_TYPE,CHANGE_CONTENT from SY_NSJG_DSH ");
			strSql.Append(" where JGSY_CODE=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100)			};
			// The code is bound as a parameter, so quotes in it need no escaping.
			parameters[0].Value = JGSY_CODE;

			// The model is created before the query runs but is returned only when a row exists.
			Mimeza.OrgCertificate.Model.SY_NSJG_DSH model=new Mimeza.OrgCertificate.Model.SY_NSJG_DSH();
			DataSet ds = DBHelperOleDb.Query(strSql.ToString(),parameters);
			// Tables[0] is the single result set of the select. An empty table leads to the null
			// return at the end.
			if(ds.Tables[0].Rows.Count>0)
			{
					// Indexing a DataRow returns DBNull.Value, not null, for a database NULL, so
					// this test always passes. DBNull.ToString() gives an empty string, so a NULL
					// text column becomes "" in the model.
					if(ds.Tables[0].Rows[0]["JGSY_CODE"]!=null)
					{
						model.JGSY_CODE=ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_NAME"]!=null)
					{
						model.SLN_NAME=ds.Tables[0].Rows[0]["SLN_NAME"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_NAME2"]!=null)
					{
						model.SLN_NAME2=ds.Tables[0].Rows[0]["SLN_NAME2"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_JGGG"]!=null)
					{
						model.SLN_JGGG=ds.Tables[0].Rows[0]["SLN_JGGG"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_JGBZWH"]!=null)
					{
						model.SLN_JGBZWH=ds.Tables[0].Rows[0]["SLN_JGBZWH"].ToString();
					}
					// Integer columns are tested through their string form. A NULL gives an empty
					// string, and the property keeps the value the new model started with.
					// Otherwise int.Parse converts the text, so a stored 12 becomes 12; text that
					// is not a whole number, such as 12.5, makes int.Parse throw FormatException,
					// and a value outside int range throws OverflowException.
					if(ds.Tables[0].Rows[0]["SLN_A_NSJGZS"].ToString()!="")
					{
						model.SLN_A_NSJGZS=int.Parse(ds.Tables[0].Rows[0]["SLN_A_NSJGZS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_NSJGZS"].ToString()!="")
					{
						model.SLN_R_NSJGZS=int.Parse(ds.Tables[0].Rows[0]["SLN_R_NSJGZS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_BZRS_ZJ"].ToString()!="")
					{
						model.SLN_BZRS_ZJ=int.Parse(ds.Tables[0].Rows[0]["SLN_BZRS_ZJ"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_SYRY_ZJ"].ToString()!="")
					{
						model.SLN_SYRY_ZJ=int.Parse(ds.Tables[0].Rows[0]["SLN_SYRY_ZJ"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_BZRS"].ToString()!="")
					{
						model.SLN_BZRS=int.Parse(ds.Tables[0].Rows[0]["SLN_BZRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_SYRY"].ToString()!="")
					{
						model.SLN_SYRY=int.Parse(ds.Tables[0].Rows[0]["SLN_SYRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_CZBKBZRS"].ToString()!="")
					{
						model.SLN_CZBKBZRS=int.Parse(ds.Tables[0].Rows[0]["SLN_CZBKBZRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_CZBKSYRY"].ToString()!="")
					{
						model.SLN_CZBKSYRY=int.Parse(ds.Tables[0].Rows[0]["SLN_CZBKSYRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_JFZLBZRS"].ToString()!="")
					{
						model.SLN_JFZLBZRS=int.Parse(ds.Tables[0].Rows[0]["SLN_JFZLBZRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_JFZLSYRY"].ToString()!="")
					{
						model.SLN_JFZLSYRY=int.Parse(ds.Tables[0].Rows[0]["SLN_JFZLSYRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_QYGLBZRS"].ToString()!="")
					{
						model.SLN_QYGLBZRS=int.Parse(ds.Tables[0].Rows[0]["SLN_QYGLBZRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_QYHSYRY"].ToString()!="")
					{
						model.SLN_QYHSYRY=int.Parse(ds.Tables[0].Rows[0]["SLN_QYHSYRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_QEBKBZRS"].ToString()!="")
					{
						model.SLN_QEBKBZRS=int.Parse(ds.Tables[0].Rows[0]["SLN_QEBKBZRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_QEBKSYRY"].ToString()!="")
					{
						model.SLN_QEBKSYRY=int.Parse(ds.Tables[0].Rows[0]["SLN_QEBKSYRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_CEBTBZRS"].ToString()!="")
					{
						model.SLN_CEBTBZRS=int.Parse(ds.Tables[0].Rows[0]["SLN_CEBTBZRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_CEBTSYRY"].ToString()!="")
					{
						model.SLN_CEBTSYRY=int.Parse(ds.Tables[0].Rows[0]["SLN_CEBTSYRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_A_GWFL"].ToString()!="")
					{
						model.SLN_A_GWFL=int.Parse(ds.Tables[0].Rows[0]["SLN_A_GWFL"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_GWFL"].ToString()!="")
					{
						model.SLN_R_GWFL=int.Parse(ds.Tables[0].Rows[0]["SLN_R_GWFL"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_A_XZGLRY"].ToString()!="")
					{
						model.SLN_A_XZGLRY=int.Parse(ds.Tables[0].Rows[0]["SLN_A_XZGLRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_XZGLRY"].ToString()!="")
					{
						model.SLN_R_XZGLRY=int.Parse(ds.Tables[0].Rows[0]["SLN_R_XZGLRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_A_ZYJSRY"].ToString()!="")
					{
						model.SLN_A_ZYJSRY=int.Parse(ds.Tables[0].Rows[0]["SLN_A_ZYJSRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_ZYJSRY"].ToString()!="")
					{
						model.SLN_R_ZYJSRY=int.Parse(ds.Tables[0].Rows[0]["SLN_R_ZYJSRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_A_SCGRS"].ToString()!="")
					{
						model.SLN_A_SCGRS=int.Parse(ds.Tables[0].Rows[0]["SLN_A_SCGRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_SCGRS"].ToString()!="")
					{
						model.SLN_R_SCGRS=int.Parse(ds.Tables[0].Rows[0]["SLN_R_SCGRS"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_A_HQGZRY"].ToString()!="")
					{
						model.SLN_A_HQGZRY=int.Parse(ds.Tables[0].Rows[0]["SLN_A_HQGZRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_HQGZRY"].ToString()!="")
					{
						model.SLN_R_HQGZRY=int.Parse(ds.Tables[0].Rows[0]["SLN_R_HQGZRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_A_QTRY"].ToString()!="")
					{
						model.SLN_A_QTRY=int.Parse(ds.Tables[0].Rows[0]["SLN_A_QTRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_QTRY"].ToString()!="")
					{
						model.SLN_R_QTRY=int.Parse(ds.Tables[0].Rows[0]["SLN_R_QTRY"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_GWYDJS"].ToString()!="")
					{
						model.SLN_GWYDJS=int.Parse(ds.Tables[0].Rows[0]["SLN_GWYDJS"].ToString());
					}
					// JGSY_STATES goes back to the text path, so a NULL there also becomes an
					// empty string.
					if(ds.Tables[0].Rows[0]["JGSY_STATES"]!=null)
					{
						model.JGSY_STATES=ds.Tables[0].Rows[0]["JGSY_STATES"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_STANDBY1"]!=null)
					{
						model.SLN_STANDBY1=ds.Tables[0].Rows[0]["SLN_STANDBY1"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_STANDBY2"]!=null)
					{
						model.SLN_STANDBY2=ds.Tables[0].Rows[0]["SLN_STANDBY2"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_STANDBY3"]!=null)
					{
						model.SLN_STANDBY3=ds.Tables[0].Rows[0]["SLN_STANDBY3"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_STANDBY4"]!=null)
					{
						model.SLN_STANDBY4=ds.Tables[0].Rows[0]["SLN_STANDBY4"].ToString();
					}
					if(ds.Tables[0].Rows[0]["SLN_CLASS"]!=null)
					{
						model.SLN_CLASS=ds.Tables[0].Rows[0]["SLN_CLASS"].ToString();
					}
					// The two TSGW columns come after the text columns in the select list but use
					// the same integer pattern as the counts above.
					if(ds.Tables[0].Rows[0]["SLN_A_TSGW"].ToString()!="")
					{
						model.SLN_A_TSGW=int.Parse(ds.Tables[0].Rows[0]["SLN_A_TSGW"].ToString());
					}
					if(ds.Tables[0].Rows[0]["SLN_R_TSGW"].ToString()!="")
					{
						model.SLN_R_TSGW=int.Parse(ds.Tables[0].Rows[0]["SLN_R_TSGW"].ToString());
					}
					// DSH_ID is read back because Update needs it to find this row again.
					if(ds.Tables[0].Rows[0]["DSH_ID"]!=null)
					{
						model.DSH_ID=ds.Tables[0].Rows[0]["DSH_ID"].ToString();
					}
					if(ds.Tables[0].Rows[0]["BNS_ID"]!=null)
					{
						model.BNS_ID=ds.Tables[0].Rows[0]["BNS_ID"].ToString();
					}
					if(ds.Tables[0].Rows[0]["CHANGE_TYPE"]!=null)
					{
						model.CHANGE_TYPE=ds.Tables[0].Rows[0]["CHANGE_TYPE"].ToString();
					}
					if(ds.Tables[0].Rows[0]["CHANGE_CONTENT"]!=null)
					{
						model.CHANGE_CONTENT=ds.Tables[0].Rows[0]["CHANGE_CONTENT"].ToString();
					}
				// Only the first row is mapped, even if the query returned more.
				return model;
			}
			else
			{
				// No matching row gives null, so callers must check the result before reading
				// properties.
				return null;
			}
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Mimeza.OrgCertificate.Model.SY_NSJG_DSH GetModelbyDshId(string jgsy_code,string bns_id)
        {
            // Uses the same column list and mapping as GetModel. The row is chosen by jgsy_code
            // and bns_id, and the values are spliced into the text through SafeSql instead of
            // being bound.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select JGSY_CODE,SLN_NAME,SLN_NAME2,SLN_JGGG,SLN_JGBZWH,SLN_A_NSJGZS,SLN_R_NSJGZS,SLN_BZRS_ZJ,SLN_SYRY_ZJ,SLN_BZRS,SLN_SYRY,SLN_CZBKBZRS,SLN_CZBKSYRY,SLN_JFZLBZRS,SLN_JFZLSYRY,SLN_QYGLBZRS,SLN_QYHSYRY,SLN_QEBKBZRS,SLN_QEBKSYRY,SLN_CEBTBZRS,SLN_CEBTSYRY,SLN_A_GWFL,SLN_R_GWFL,SLN_A_XZGLRY,SLN_R_XZGLRY,SLN_A_ZYJSRY,SLN_R_ZYJSRY,SLN_A_SCGRS,SLN_R_SCGRS,SLN_A_HQGZRY,SLN_R_HQGZRY,SLN_A_QTRY,SLN_R_QTRY,SLN_GWYDJS,JGSY_STATES,SLN_STANDBY1,SLN_STANDBY2,SLN_STANDBY3,SLN_STANDBY4,SLN_CLASS,SLN_A_TSGW,SLN_R_TSGW,DSH_ID,BNS_ID,CHANGE_TYPE,CHANGE_CONTENT from SY_NSJG_DSH ");
            // Each value goes inside a quoted literal, so a bns_id of x'y is sent as x''y. A null
            // value is formatted as nothing, which gives bns_id=''.
            strSql.AppendFormat(" where jgsy_code='{0}' and bns_id='{1}'", SafeSql(jgsy_code), SafeSql(bns_id));
            Mimeza.OrgCertificate.Model.SY_NSJG_DSH model = new Mimeza.OrgCertificate.Model.SY_NSJG_DSH();
            // Query is called without a parameter array because the where clause holds literals.
            DataSet ds = DBHelperOleDb.Query(strSql.ToString());
            // When the pair matches several rows, only the first is used.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // As in GetModel, a NULL text column arrives as DBNull.Value, passes the null test
                // and becomes an empty string.
                if (ds.Tables[0].Rows[0]["JGSY_CODE"] != null)
                {
                    model.JGSY_CODE = ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_NAME"] != null)
                {
                    model.SLN_NAME = ds.Tables[0].Rows[0]["SLN_NAME"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_NAME2"] != null)
                {
                    model.SLN_NAME2 = ds.Tables[0].Rows[0]["SLN_NAME2"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_JGGG"] != null)
                {
                    model.SLN_JGGG = ds.Tables[0].Rows[0]["SLN_JGGG"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_JGBZWH"] != null)
                {
                    model.SLN_JGBZWH = ds.Tables[0].Rows[0]["SLN_JGBZWH"].ToString();
                }
                // A NULL integer column is skipped and keeps the model's starting value, while
                // non-integer text makes int.Parse throw.
                if (ds.Tables[0].Rows[0]["SLN_A_NSJGZS"].ToString() != "")
                {
                    model.SLN_A_NSJGZS = int.Parse(ds.Tables[0].Rows[0]["SLN_A_NSJGZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_NSJGZS"].ToString() != "")
                {
                    model.SLN_R_NSJGZS = int.Parse(ds.Tables[0].Rows[0]["SLN_R_NSJGZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_BZRS_ZJ"].ToString() != "")
                {
                    model.SLN_BZRS_ZJ = int.Parse(ds.Tables[0].Rows[0]["SLN_BZRS_ZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_SYRY_ZJ"].ToString() != "")
                {
                    model.SLN_SYRY_ZJ = int.Parse(ds.Tables[0].Rows[0]["SLN_SYRY_ZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_BZRS"].ToString() != "")
                {
                    model.SLN_BZRS = int.Parse(ds.Tables[0].Rows[0]["SLN_BZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_SYRY"].ToString() != "")
                {
                    model.SLN_SYRY = int.Parse(ds.Tables[0].Rows[0]["SLN_SYRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_CZBKBZRS"].ToString() != "")
                {
                    model.SLN_CZBKBZRS = int.Parse(ds.Tables[0].Rows[0]["SLN_CZBKBZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_CZBKSYRY"].ToString() != "")
                {
                    model.SLN_CZBKSYRY = int.Parse(ds.Tables[0].Rows[0]["SLN_CZBKSYRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_JFZLBZRS"].ToString() != "")
                {
                    model.SLN_JFZLBZRS = int.Parse(ds.Tables[0].Rows[0]["SLN_JFZLBZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_JFZLSYRY"].ToString() != "")
                {
                    model.SLN_JFZLSYRY = int.Parse(ds.Tables[0].Rows[0]["SLN_JFZLSYRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_QYGLBZRS"].ToString() != "")
                {
                    model.SLN_QYGLBZRS = int.Parse(ds.Tables[0].Rows[0]["SLN_QYGLBZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_QYHSYRY"].ToString() != "")
                {
                    model.SLN_QYHSYRY = int.Parse(ds.Tables[0].Rows[0]["SLN_QYHSYRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_QEBKBZRS"].ToString() != "")
                {
                    model.SLN_QEBKBZRS = int.Parse(ds.Tables[0].Rows[0]["SLN_QEBKBZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_QEBKSYRY"].ToString() != "")
                {
                    model.SLN_QEBKSYRY = int.Parse(ds.Tables[0].Rows[0]["SLN_QEBKSYRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_CEBTBZRS"].ToString() != "")
                {
                    model.SLN_CEBTBZRS = int.Parse(ds.Tables[0].Rows[0]["SLN_CEBTBZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_CEBTSYRY"].ToString() != "")
                {
                    model.SLN_CEBTSYRY = int.Parse(ds.Tables[0].Rows[0]["SLN_CEBTSYRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_A_GWFL"].ToString() != "")
                {
                    model.SLN_A_GWFL = int.Parse(ds.Tables[0].Rows[0]["SLN_A_GWFL"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_GWFL"].ToString() != "")
                {
                    model.SLN_R_GWFL = int.Parse(ds.Tables[0].Rows[0]["SLN_R_GWFL"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_A_XZGLRY"].ToString() != "")
                {
                    model.SLN_A_XZGLRY = int.Parse(ds.Tables[0].Rows[0]["SLN_A_XZGLRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_XZGLRY"].ToString() != "")
                {
                    model.SLN_R_XZGLRY = int.Parse(ds.Tables[0].Rows[0]["SLN_R_XZGLRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_A_ZYJSRY"].ToString() != "")
                {
                    model.SLN_A_ZYJSRY = int.Parse(ds.Tables[0].Rows[0]["SLN_A_ZYJSRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_ZYJSRY"].ToString() != "")
                {
                    model.SLN_R_ZYJSRY = int.Parse(ds.Tables[0].Rows[0]["SLN_R_ZYJSRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_A_SCGRS"].ToString() != "")
                {
                    model.SLN_A_SCGRS = int.Parse(ds.Tables[0].Rows[0]["SLN_A_SCGRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_SCGRS"].ToString() != "")
                {
                    model.SLN_R_SCGRS = int.Parse(ds.Tables[0].Rows[0]["SLN_R_SCGRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_A_HQGZRY"].ToString() != "")
                {
                    model.SLN_A_HQGZRY = int.Parse(ds.Tables[0].Rows[0]["SLN_A_HQGZRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_HQGZRY"].ToString() != "")
                {
                    model.SLN_R_HQGZRY = int.Parse(ds.Tables[0].Rows[0]["SLN_R_HQGZRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_A_QTRY"].ToString() != "")
                {
                    model.SLN_A_QTRY = int.Parse(ds.Tables[0].Rows[0]["SLN_A_QTRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_QTRY"].ToString() != "")
                {
                    model.SLN_R_QTRY = int.Parse(ds.Tables[0].Rows[0]["SLN_R_QTRY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_GWYDJS"].ToString() != "")
                {
                    model.SLN_GWYDJS = int.Parse(ds.Tables[0].Rows[0]["SLN_GWYDJS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["JGSY_STATES"] != null)
                {
                    model.JGSY_STATES = ds.Tables[0].Rows[0]["JGSY_STATES"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_STANDBY1"] != null)
                {
                    model.SLN_STANDBY1 = ds.Tables[0].Rows[0]["SLN_STANDBY1"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_STANDBY2"] != null)
                {
                    model.SLN_STANDBY2 = ds.Tables[0].Rows[0]["SLN_STANDBY2"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_STANDBY3"] != null)
                {
                    model.SLN_STANDBY3 = ds.Tables[0].Rows[0]["SLN_STANDBY3"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_STANDBY4"] != null)
                {
                    model.SLN_STANDBY4 = ds.Tables[0].Rows[0]["SLN_STANDBY4"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_CLASS"] != null)
                {
                    model.SLN_CLASS = ds.Tables[0].Rows[0]["SLN_CLASS"].ToString();
                }
                if (ds.Tables[0].Rows[0]["SLN_A_TSGW"].ToString() != "")
                {
                    model.SLN_A_TSGW = int.Parse(ds.Tables[0].Rows[0]["SLN_A_TSGW"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SLN_R_TSGW"].ToString() != "")
                {
                    model.SLN_R_TSGW = int.Parse(ds.Tables[0].Rows[0]["SLN_R_TSGW"].ToString());
                }
                // DSH_ID is copied so the caller can pass this model straight to Update.
                if (ds.Tables[0].Rows[0]["DSH_ID"] != null)
                {
                    model.DSH_ID = ds.Tables[0].Rows[0]["DSH_ID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BNS_ID"] != null)
                {
                    model.BNS_ID = ds.Tables[0].Rows[0]["BNS_ID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["CHANGE_TYPE"] != null)
                {
                    model.CHANGE_TYPE = ds.Tables[0].Rows[0]["CHANGE_TYPE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["CHANGE_CONTENT"] != null)
                {
                    model.CHANGE_CONTENT = ds.Tables[0].Rows[0]["CHANGE_CONTENT"].ToString();
                }

                // The filled model is returned only in the branch where at least one row was
                // found.
                return model;
            }
            else
            {
                // No row for the pair gives null.
                return null;
            }
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            // The select list stops at BNS_ID, so CHANGE_TYPE and CHANGE_CONTENT are not in the
            // returned DataSet, unlike the two GetModel methods.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select JGSY_CODE,SLN_NAME,SLN_NAME2,SLN_JGGG,SLN_JGBZWH,SLN_A_NSJGZS,SLN_R_NSJGZS,SLN_BZRS_ZJ,SLN_SYRY_ZJ,SLN_BZRS,SLN_SYRY,SLN_CZBKBZRS,SLN_CZBKSYRY,SLN_JFZLBZRS,SLN_JFZLSYRY,SLN_QYGLBZRS,SLN_QYHSYRY,SLN_QEBKBZRS,SLN_QEBKSYRY,SLN_CEBTBZRS,SLN_CEBTSYRY,SLN_A_GWFL,SLN_R_GWFL,SLN_A_XZGLRY,SLN_R_XZGLRY,SLN_A_ZYJSRY,SLN_R_ZYJSRY,SLN_A_SCGRS,SLN_R_SCGRS,SLN_A_HQGZRY,SLN_R_HQGZRY,SLN_A_QTRY,SLN_R_QTRY,SLN_GWYDJS,JGSY_STATES,SLN_STANDBY1,SLN_STANDBY2,SLN_STANDBY3,SLN_STANDBY4,SLN_CLASS,SLN_A_TSGW,SLN_R_TSGW,DSH_ID,BNS_ID ");
			strSql.Append(" FROM SY_NSJG_DSH ");
			// strWhere is appended after where as given, so it must be a complete SQL condition.
			// An empty or blank string returns the whole table, and a null strWhere throws
			// NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The DataSet comes straight from the helper, with one row per matching record and no
			// model mapping.
			return DBHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod

        /// <summary>
        /// 转义字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so the value can sit between quotes in SQL text; it's
            // becomes it''s. A null value is returned as null, which string.Format and
            // AppendFormat then render as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
