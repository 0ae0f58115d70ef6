/*
 * Reads and writes rows of the LO_NEXT_DSH table and clears matching rows in several related
 * tables, all through the static DBHelperOleDb helper. Add builds an INSERT from only the model
 * properties that are not null. Update sets one fixed list of columns on every call and finds the
 * row by DSH_ID. The two single-row reads and the multi-table deletes match on the pair of
 * JGSY_CODE and BNS_ID, while Delete and DeleteList match on JGSY_CODE alone and Exists ties the
 * code to BNS_ID values taken from the business table. Values go in either as OleDb parameters or
 * pasted into the SQL text after EscapeSql, and GetList appends a WHERE clause written by the
 * caller. The class keeps no state between calls, so its methods can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
namespace Mimeza.OrgCertificate.DAL
{/// <summary>
/// 数据访问类:LO_NEXT_DSH
/// </summary>
    public class LO_NEXT_DSHDAO 
    {
        /// <summary>
        /// Holds no fields. Each method builds its own SQL and calls the static DBHelperOleDb, so
        /// every instance behaves the same and one instance can be shared.
        /// </summary>
        public LO_NEXT_DSHDAO()
        { }
        #region  BasicMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value inside its SQL string literal: AB'C becomes
            // AB''C, which the database reads back as AB'C. A null input returns null, and
            // string.Format and AppendFormat insert nothing for a null argument, so the condition
            // then compares against an empty literal ''. Only quotes are changed; every other
            // character passes through as given.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string JGSY_CODE, string preJgsyCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows rather than fetching them. The count query text is the only thing handed
            // to DBHelperOleDb.Exists, which turns it into the boolean result.
            strSql.Append("select count(1) from [LO_NEXT_DSH]");
            // Both codes are pasted into the text after EscapeSql rather than bound as parameters,
            // so the statement text differs on each call.
            strSql.AppendFormat(" where JGSY_CODE='{0}'", EscapeSql(JGSY_CODE));

            // The subquery accepts a row only if its BNS_ID belongs to a business row with
            // bns_state '1' filed under the other code, preJgsyCode. For example, JGSY_CODE 'A'
            // with preJgsyCode 'B' counts rows with code A whose BNS_ID is one of B's businesses
            // in state '1'. Rows for A under any other business are ignored.
            strSql.AppendFormat(" and BNS_ID in (select bns_id from business where bns_state='1' AND jgsy_code='{0}')", EscapeSql(preJgsyCode));

            // The result is exactly what DBHelperOleDb.Exists returns for this text. No parameter
            // array is passed.
            return  DBHelperOleDb.Exists(strSql.ToString());
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(LO_NEXT_DSH model)
        {
            // strSql receives the finished statement, strSql1 collects the column names and
            // strSql2 collects the matching placeholders. cmdParms grows alongside the two
            // builders.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            // Parameters are appended in the same order as the column names and placeholders, so
            // the nth column, the nth placeholder and the nth parameter always refer to the same
            // value. Moving one block's column line without its parameter line would shift values
            // into the wrong columns.
            List<OleDbParameter> cmdParms = new List<OleDbParameter>();
            StringBuilder strSql2 = new StringBuilder();
            // Each block adds its column only when the model property is not null, so a null
            // property is left out of the INSERT and the table supplies whatever it holds for
            // missing columns. Example: a model with only JGSY_CODE and N_NAME set yields columns
            // 'JGSY_CODE,N_NAME,' and placeholders '@JGSY_CODE,@N_NAME,'.
            if (model.JGSY_CODE != null)
            {
                strSql1.Append("JGSY_CODE,");
                strSql2.Append("@JGSY_CODE,");
                cmdParms.Add(new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100));
                // The value is set on the parameter that was just added, reached through the last
                // index of the list.
                cmdParms[cmdParms.Count - 1].Value = model.JGSY_CODE;
            }
            if (model.GEOCODE != null)
            {
                strSql1.Append("GEOCODE,");
                strSql2.Append("@GEOCODE,");
                // GEOCODE is bound as a fixed-length Char of 6. It is the only Char parameter
                // here; the other text fields use VarChar with their own sizes.
                cmdParms.Add(new OleDbParameter("@GEOCODE", OleDbType.Char, 6));
                cmdParms[cmdParms.Count - 1].Value = model.GEOCODE;
            }
            if (model.N_NAME != null)
            {
                strSql1.Append("N_NAME,");
                strSql2.Append("@N_NAME,");
                cmdParms.Add(new OleDbParameter("@N_NAME", OleDbType.VarChar, 500));
                cmdParms[cmdParms.Count - 1].Value = model.N_NAME;
            }
            if (model.N_NAME2 != null)
            {
                strSql1.Append("N_NAME2,");
                strSql2.Append("@N_NAME2,");
                cmdParms.Add(new OleDbParameter("@N_NAME2", OleDbType.VarChar, 500));
                cmdParms[cmdParms.Count - 1].Value = model.N_NAME2;
            }
            if (model.N_NAME_GFJC != null)
            {
                strSql1.Append("N_NAME_GFJC,");
                strSql2.Append("@N_NAME_GFJC,");
                cmdParms.Add(new OleDbParameter("@N_NAME_GFJC", OleDbType.VarChar, 500));
                cmdParms[cmdParms.Count - 1].Value = model.N_NAME_GFJC;
            }
            if (model.N_NAME_XGJC != null)
            {
                strSql1.Append("N_NAME_XGJC,");
                strSql2.Append("@N_NAME_XGJC,");
                cmdParms.Add(new OleDbParameter("@N_NAME_XGJC", OleDbType.VarChar, 500));
                cmdParms[cmdParms.Count - 1].Value = model.N_NAME_XGJC;
            }
            if (model.N_B_NAME != null)
            {
                strSql1.Append("N_B_NAME,");
                strSql2.Append("@N_B_NAME,");
                cmdParms.Add(new OleDbParameter("@N_B_NAME", OleDbType.VarChar, 500));
                cmdParms[cmdParms.Count - 1].Value = model.N_B_NAME;
            }
            // N_XTLB, N_GRADE, N_CLASS and N_TYPE share a VarChar size of 10. Nothing in this
            // method shortens a longer value, so enforcing the length is left to the provider and
            // the table.
            if (model.N_XTLB != null)
            {
                strSql1.Append("N_XTLB,");
                strSql2.Append("@N_XTLB,");
                cmdParms.Add(new OleDbParameter("@N_XTLB", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_XTLB;
            }
            if (model.N_GRADE != null)
            {
                strSql1.Append("N_GRADE,");
                strSql2.Append("@N_GRADE,");
                cmdParms.Add(new OleDbParameter("@N_GRADE", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_GRADE;
            }
            if (model.N_CLASS != null)
            {
                strSql1.Append("N_CLASS,");
                strSql2.Append("@N_CLASS,");
                cmdParms.Add(new OleDbParameter("@N_CLASS", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_CLASS;
            }
            if (model.N_TYPE != null)
            {
                strSql1.Append("N_TYPE,");
                strSql2.Append("@N_TYPE,");
                cmdParms.Add(new OleDbParameter("@N_TYPE", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_TYPE;
            }
            if (model.N_DOC_NO != null)
            {
                strSql1.Append("N_DOC_NO,");
                strSql2.Append("@N_DOC_NO,");
                cmdParms.Add(new OleDbParameter("@N_DOC_NO", OleDbType.VarChar, 150));
                cmdParms[cmdParms.Count - 1].Value = model.N_DOC_NO;
            }
            if (model.N_ZZJGDM != null)
            {
                strSql1.Append("N_ZZJGDM,");
                strSql2.Append("@N_ZZJGDM,");
                cmdParms.Add(new OleDbParameter("@N_ZZJGDM", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_ZZJGDM;
            }
            // From here the count fields are bound as OleDbType.Integer. Like the text fields,
            // each is skipped when null, so an absent count is left out of the statement instead
            // of being written.
            if (model.N_A_OG2 != null)
            {
                strSql1.Append("N_A_OG2,");
                strSql2.Append("@N_A_OG2,");
                cmdParms.Add(new OleDbParameter("@N_A_OG2", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_OG2;
            }
            if (model.N_R_OG2 != null)
            {
                strSql1.Append("N_R_OG2,");
                strSql2.Append("@N_R_OG2,");
                cmdParms.Add(new OleDbParameter("@N_R_OG2", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_OG2;
            }
            if (model.N_A_XZ_ST != null)
            {
                strSql1.Append("N_A_XZ_ST,");
                strSql2.Append("@N_A_XZ_ST,");
                cmdParms.Add(new OleDbParameter("@N_A_XZ_ST", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_XZ_ST;
            }
            if (model.N_R_XZ_ST != null)
            {
                strSql1.Append("N_R_XZ_ST,");
                strSql2.Append("@N_R_XZ_ST,");
                cmdParms.Add(new OleDbParameter("@N_R_XZ_ST", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_XZ_ST;
            }
            if (model.N_A_GQ != null)
            {
                strSql1.Append("N_A_GQ,");
                strSql2.Append("@N_A_GQ,");
                cmdParms.Add(new OleDbParameter("@N_A_GQ", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_GQ;
            }
            if (model.N_R_GQ != null)
            {
                strSql1.Append("N_R_GQ,");
                strSql2.Append("@N_R_GQ,");
                cmdParms.Add(new OleDbParameter("@N_R_GQ", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_GQ;
            }
            if (model.N_A_JGQT != null)
            {
                strSql1.Append("N_A_JGQT,");
                strSql2.Append("@N_A_JGQT,");
                cmdParms.Add(new OleDbParameter("@N_A_JGQT", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_JGQT;
            }
            if (model.N_R_JGQT != null)
            {
                strSql1.Append("N_R_JGQT,");
                strSql2.Append("@N_R_JGQT,");
                cmdParms.Add(new OleDbParameter("@N_R_JGQT", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_JGQT;
            }
            if (model.N_A_LT_ST != null)
            {
                strSql1.Append("N_A_LT_ST,");
                strSql2.Append("@N_A_LT_ST,");
                cmdParms.Add(new OleDbParameter("@N_A_LT_ST", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_LT_ST;
            }
            if (model.N_R_LT_ST != null)
            {
                strSql1.Append("N_R_LT_ST,");
                strSql2.Append("@N_R_LT_ST,");
                cmdParms.Add(new OleDbParameter("@N_R_LT_ST", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_LT_ST;
            }
            if (model.N_A_L1_NU != null)
            {
                strSql1.Append("N_A_L1_NU,");
                strSql2.Append("@N_A_L1_NU,");
                cmdParms.Add(new OleDbParameter("@N_A_L1_NU", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_L1_NU;
            }
            if (model.N_R_L1_NU != null)
            {
                strSql1.Append("N_R_L1_NU,");
                strSql2.Append("@N_R_L1_NU,");
                cmdParms.Add(new OleDbParameter("@N_R_L1_NU", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_L1_NU;
            }
            if (model.N_A_L2_NU != null)
            {
                strSql1.Append("N_A_L2_NU,");
                strSql2.Append("@N_A_L2_NU,");
                cmdParms.Add(new OleDbParameter("@N_A_L2_NU", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_L2_NU;
            }
            if (model.N_R_L2_NU != null)
            {
                strSql1.Append("N_R_L2_NU,");
                strSql2.Append("@N_R_L2_NU,");
                cmdParms.Add(new OleDbParameter("@N_R_L2_NU", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_L2_NU;
            }
            if (model.N_BEIZHU != null)
            {
                strSql1.Append("N_BEIZHU,");
                strSql2.Append("@N_BEIZHU,");
                // N_BEIZHU and CHANGE_CONTENT are the two long text fields, each bound as a
                // VarChar of 4000.
                cmdParms.Add(new OleDbParameter("@N_BEIZHU", OleDbType.VarChar, 4000));
                cmdParms[cmdParms.Count - 1].Value = model.N_BEIZHU;
            }
            if (model.N_A_ZJ != null)
            {
                strSql1.Append("N_A_ZJ,");
                strSql2.Append("@N_A_ZJ,");
                cmdParms.Add(new OleDbParameter("@N_A_ZJ", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_ZJ;
            }
            if (model.N_R_ZJ != null)
            {
                strSql1.Append("N_R_ZJ,");
                strSql2.Append("@N_R_ZJ,");
                cmdParms.Add(new OleDbParameter("@N_R_ZJ", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_ZJ;
            }
            if (model.N_ZHOUZHUAN != null)
            {
                strSql1.Append("N_ZHOUZHUAN,");
                strSql2.Append("@N_ZHOUZHUAN,");
                cmdParms.Add(new OleDbParameter("@N_ZHOUZHUAN", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_ZHOUZHUAN;
            }
            if (model.N_JZBZ != null)
            {
                strSql1.Append("N_JZBZ,");
                strSql2.Append("@N_JZBZ,");
                cmdParms.Add(new OleDbParameter("@N_JZBZ", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_JZBZ;
            }
            if (model.N_JZRS != null)
            {
                strSql1.Append("N_JZRS,");
                strSql2.Append("@N_JZRS,");
                cmdParms.Add(new OleDbParameter("@N_JZRS", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_JZRS;
            }
            if (model.N_R_GWYDJS != null)
            {
                strSql1.Append("N_R_GWYDJS,");
                strSql2.Append("@N_R_GWYDJS,");
                cmdParms.Add(new OleDbParameter("@N_R_GWYDJS", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_GWYDJS;
            }
            // JGSY_STATES is the narrowest text field, a VarChar of 2.
            if (model.JGSY_STATES != null)
            {
                strSql1.Append("JGSY_STATES,");
                strSql2.Append("@JGSY_STATES,");
                cmdParms.Add(new OleDbParameter("@JGSY_STATES", OleDbType.VarChar, 2));
                cmdParms[cmdParms.Count - 1].Value = model.JGSY_STATES;
            }
            // The four standby fields are VarChar 100 values and are dropped from the INSERT when
            // null, the same as every other property.
            if (model.N_STANDBY1 != null)
            {
                strSql1.Append("N_STANDBY1,");
                strSql2.Append("@N_STANDBY1,");
                cmdParms.Add(new OleDbParameter("@N_STANDBY1", OleDbType.VarChar, 100));
                cmdParms[cmdParms.Count - 1].Value = model.N_STANDBY1;
            }
            if (model.N_STANDBY2 != null)
            {
                strSql1.Append("N_STANDBY2,");
                strSql2.Append("@N_STANDBY2,");
                cmdParms.Add(new OleDbParameter("@N_STANDBY2", OleDbType.VarChar, 100));
                cmdParms[cmdParms.Count - 1].Value = model.N_STANDBY2;
            }
            if (model.N_STANDBY3 != null)
            {
                strSql1.Append("N_STANDBY3,");
                strSql2.Append("@N_STANDBY3,");
                cmdParms.Add(new OleDbParameter("@N_STANDBY3", OleDbType.VarChar, 100));
                cmdParms[cmdParms.Count - 1].Value = model.N_STANDBY3;
            }
            if (model.N_STANDBY4 != null)
            {
                strSql1.Append("N_STANDBY4,");
                strSql2.Append("@N_STANDBY4,");
                cmdParms.Add(new OleDbParameter("@N_STANDBY4", OleDbType.VarChar, 100));
                cmdParms[cmdParms.Count - 1].Value = model.N_STANDBY4;
            }
            if (model.N_ZFNSJGLB != null)
            {
                strSql1.Append("N_ZFNSJGLB,");
                strSql2.Append("@N_ZFNSJGLB,");
                cmdParms.Add(new OleDbParameter("@N_ZFNSJGLB", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_ZFNSJGLB;
            }
            if (model.QTGZJGS != null)
            {
                strSql1.Append("QTGZJGS,");
                strSql2.Append("@QTGZJGS,");
                cmdParms.Add(new OleDbParameter("@QTGZJGS", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.QTGZJGS;
            }
            if (model.QTGZJGSYS != null)
            {
                strSql1.Append("QTGZJGSYS,");
                strSql2.Append("@QTGZJGSYS,");
                cmdParms.Add(new OleDbParameter("@QTGZJGSYS", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.QTGZJGSYS;
            }
            if (model.INCORPORATOR != null)
            {
                strSql1.Append("INCORPORATOR,");
                strSql2.Append("@INCORPORATOR,");
                cmdParms.Add(new OleDbParameter("@INCORPORATOR", OleDbType.VarChar, 20));
                cmdParms[cmdParms.Count - 1].Value = model.INCORPORATOR;
            }
            if (model.N_A_LL != null)
            {
                strSql1.Append("N_A_LL,");
                strSql2.Append("@N_A_LL,");
                cmdParms.Add(new OleDbParameter("@N_A_LL", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_LL;
            }
            if (model.N_R_LL != null)
            {
                strSql1.Append("N_R_LL,");
                strSql2.Append("@N_R_LL,");
                cmdParms.Add(new OleDbParameter("@N_R_LL", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_LL;
            }
            if (model.N_A_JGSY != null)
            {
                strSql1.Append("N_A_JGSY,");
                strSql2.Append("@N_A_JGSY,");
                cmdParms.Add(new OleDbParameter("@N_A_JGSY", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_JGSY;
            }
            if (model.N_R_JGSY != null)
            {
                strSql1.Append("N_R_JGSY,");
                strSql2.Append("@N_R_JGSY,");
                cmdParms.Add(new OleDbParameter("@N_R_JGSY", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_JGSY;
            }
            if (model.N_A_QTSY != null)
            {
                strSql1.Append("N_A_QTSY,");
                strSql2.Append("@N_A_QTSY,");
                cmdParms.Add(new OleDbParameter("@N_A_QTSY", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_A_QTSY;
            }
            if (model.N_R_QTSY != null)
            {
                strSql1.Append("N_R_QTSY,");
                strSql2.Append("@N_R_QTSY,");
                cmdParms.Add(new OleDbParameter("@N_R_QTSY", OleDbType.Integer, 10));
                cmdParms[cmdParms.Count - 1].Value = model.N_R_QTSY;
            }
            // Update locates rows by DSH_ID. Whatever value ends up in this column for the new row
            // is therefore the key a later Update call must be given.
            if (model.DSH_ID != null)
            {
                strSql1.Append("DSH_ID,");
                strSql2.Append("@DSH_ID,");
                cmdParms.Add(new OleDbParameter("@DSH_ID", OleDbType.VarChar, 36));
                cmdParms[cmdParms.Count - 1].Value = model.DSH_ID;
            }
            // BNS_ID together with JGSY_CODE forms the pair that GetModel, GetModelbyDSHID,
            // DeleteZtqk and DeleteNsjg match on. It is also the column Exists checks against the
            // business table.
            if (model.BNS_ID != null)
            {
                strSql1.Append("BNS_ID,");
                strSql2.Append("@BNS_ID,");
                cmdParms.Add(new OleDbParameter("@BNS_ID", OleDbType.VarChar, 32));
                cmdParms[cmdParms.Count - 1].Value = model.BNS_ID;
            }
            if (model.CHANGE_TYPE != null)
            {
                strSql1.Append("CHANGE_TYPE,");
                strSql2.Append("@CHANGE_TYPE,");
                cmdParms.Add(new OleDbParameter("@CHANGE_TYPE", OleDbType.VarChar, 10));
                cmdParms[cmdParms.Count - 1].Value = model.CHANGE_TYPE;
            }
            if (model.CHANGE_CONTENT != null)
            {
                strSql1.Append("CHANGE_CONTENT,");
                strSql2.Append("@CHANGE_CONTENT,");
                cmdParms.Add(new OleDbParameter("@CHANGE_CONTENT", OleDbType.VarChar, 4000));
                cmdParms[cmdParms.Count - 1].Value = model.CHANGE_CONTENT;
            }
            // Every included block leaves a trailing comma, and removing the last one turns
            // 'JGSY_CODE,N_NAME,' into 'JGSY_CODE,N_NAME'. When no property was set the builder
            // stays empty and nothing is removed.
            if (strSql1.ToString().EndsWith(","))
            {
                strSql1.Remove(strSql1.ToString().Length - 1, 1);
            }
            // The placeholder list is trimmed in the same way, so both lists keep the same number
            // of entries.
            if (strSql2.ToString().EndsWith(","))
            {
                strSql2.Remove(strSql2.ToString().Length - 1, 1);
            }

            // Assembles 'insert into LO_NEXT_DSH(columns) values (placeholders)'. If every
            // property was null the statement becomes 'insert into LO_NEXT_DSH() values ()' and is
            // sent to the database unchanged.
            strSql.Append("insert into LO_NEXT_DSH(");
            // After the trimming above, the column list no longer ends in a comma, so the else
            // branch appends it as it stands.
            if (strSql1.ToString().EndsWith(","))
            {
                strSql.Append(strSql1.ToString().Remove(strSql1.ToString().Length-1,1));
            }
            else
            {
            strSql.Append(strSql1.ToString());
            }
            strSql.Append(")");
            strSql.Append(" values (");
            // Same handling for the placeholder list. Because both lists were trimmed together,
            // the counts inside the two pairs of parentheses stay equal.
            if (strSql2.ToString().EndsWith(","))
            {
                strSql.Append(strSql2.ToString().Remove(strSql2.ToString().Length-1,1));
            }
            else
            {
                strSql.Append(strSql2.ToString());
            }
            strSql.Append(")");
            // ExecuteSql returns the number of affected rows. Inserting one row gives 1, which
            // maps to true, and 0 maps to false. Any exception raised by the helper is not caught
            // here and reaches the caller.
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), cmdParms.ToArray());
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
        public bool Update(LO_NEXT_DSH model)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike Add, every listed column is set on each call whether or not the model
            // property is null. The caller should therefore pass a model that holds all intended
            // values, for example one read through GetModel and then edited.
            strSql.Append("update [LO_NEXT_DSH] set ");
            // The ? markers are positional, because OleDb binds parameters by their order in the
            // array and not by the names given to them. The 51 SET markers plus the final WHERE
            // marker must line up one to one with parameters[0] through parameters[51].
            strSql.Append("GEOCODE=?,");
            strSql.Append("N_NAME=?,");
            strSql.Append("N_NAME2=?,");
            strSql.Append("N_NAME_GFJC=?,");
            strSql.Append("N_NAME_XGJC=?,");
            strSql.Append("N_B_NAME=?,");
            strSql.Append("N_XTLB=?,");
            strSql.Append("N_GRADE=?,");
            strSql.Append("N_CLASS=?,");
            strSql.Append("N_TYPE=?,");
            strSql.Append("N_DOC_NO=?,");
            strSql.Append("N_ZZJGDM=?,");
            strSql.Append("N_A_OG2=?,");
            strSql.Append("N_R_OG2=?,");
            strSql.Append("N_A_XZ_ST=?,");
            strSql.Append("N_R_XZ_ST=?,");
            strSql.Append("N_A_GQ=?,");
            strSql.Append("N_R_GQ=?,");
            strSql.Append("N_A_JGQT=?,");
            strSql.Append("N_R_JGQT=?,");
            strSql.Append("N_A_LT_ST=?,");
            strSql.Append("N_R_LT_ST=?,");
            strSql.Append("N_A_L1_NU=?,");
            strSql.Append("N_R_L1_NU=?,");
            strSql.Append("N_A_L2_NU=?,");
            strSql.Append("N_R_L2_NU=?,");
            strSql.Append("N_BEIZHU=?,");
            strSql.Append("N_A_ZJ=?,");
            strSql.Append("N_R_ZJ=?,");
            strSql.Append("N_ZHOUZHUAN=?,");
            strSql.Append("N_JZBZ=?,");
            strSql.Append("N_JZRS=?,");
            strSql.Append("N_R_GWYDJS=?,");
            strSql.Append("JGSY_STATES=?,");
            strSql.Append("N_STANDBY1=?,");
            strSql.Append("N_STANDBY2=?,");
            strSql.Append("N_STANDBY3=?,");
            strSql.Append("N_STANDBY4=?,");
            strSql.Append("N_ZFNSJGLB=?,");
            strSql.Append("QTGZJGS=?,");
            strSql.Append("QTGZJGSYS=?,");
            strSql.Append("INCORPORATOR=?,");
            strSql.Append("N_A_LL=?,");
            strSql.Append("N_R_LL=?,");
            strSql.Append("N_A_JGSY=?,");
            strSql.Append("N_R_JGSY=?,");
            strSql.Append("N_A_QTSY=?,");
            strSql.Append("N_R_QTSY=?,");
            // BNS_ID is in the SET list, so an update can move the row to a different business id.
            // That changes the pair under which GetModel and the multi-table deletes will find the
            // row.
            strSql.Append("BNS_ID=?,");
            strSql.Append("CHANGE_TYPE=?,");
            strSql.Append("CHANGE_CONTENT=?");
            // The row is found by DSH_ID. JGSY_CODE is neither set nor used as a filter, so it
            // keeps its stored value.
            strSql.Append(" where DSH_ID=? ");
            // The colon-prefixed names are labels only. What counts is each parameter's position,
            // which follows the SET list above and ends with DSH_ID for the WHERE marker.
            OleDbParameter[] parameters = {
					new OleDbParameter(":GEOCODE", OleDbType.Char,6),
					new OleDbParameter(":N_NAME", OleDbType.VarChar,500),
					new OleDbParameter(":N_NAME2", OleDbType.VarChar,500),
					new OleDbParameter(":N_NAME_GFJC", OleDbType.VarChar,500),
					new OleDbParameter(":N_NAME_XGJC", OleDbType.VarChar,500),
					new OleDbParameter(":N_B_NAME", OleDbType.VarChar,500),
					new OleDbParameter(":N_XTLB", OleDbType.VarChar,10),
					new OleDbParameter(":N_GRADE", OleDbType.VarChar,10),
					new OleDbParameter(":N_CLASS", OleDbType.VarChar,10),
					new OleDbParameter(":N_TYPE", OleDbType.VarChar,10),
					new OleDbParameter(":N_DOC_NO", OleDbType.VarChar,150),
					new OleDbParameter(":N_ZZJGDM", OleDbType.VarChar,16),
					new OleDbParameter(":N_A_OG2", OleDbType.Integer,10),
					new OleDbParameter(":N_R_OG2", OleDbType.Integer,10),
					new OleDbParameter(":N_A_XZ_ST", OleDbType.Integer,10),
					new OleDbParameter(":N_R_XZ_ST", OleDbType.Integer,10),
					new OleDbParameter(":N_A_GQ", OleDbType.Integer,10),
					new OleDbParameter(":N_R_GQ", OleDbType.Integer,10),
					new OleDbParameter(":N_A_JGQT", OleDbType.Integer,10),
					new OleDbParameter(":N_R_JGQT", OleDbType.Integer,10),
					new OleDbParameter(":N_A_LT_ST", OleDbType.Integer,10),
					new OleDbParameter(":N_R_LT_ST", OleDbType.Integer,10),
					new OleDbParameter(":N_A_L1_NU", OleDbType.Integer,10),
					new OleDbParameter(":N_R_L1_NU", OleDbType.Integer,10),
					new OleDbParameter(":N_A_L2_NU", OleDbType.Integer,10),
					new OleDbParameter(":N_R_L2_NU", OleDbType.Integer,10),
					new OleDbParameter(":N_BEIZHU", OleDbType.VarChar,4000),
					new OleDbParameter(":N_A_ZJ", OleDbType.Integer,10),
					new OleDbParameter(":N_R_ZJ", OleDbType.Integer,10),
					new OleDbParameter(":N_ZHOUZHUAN", OleDbType.Integer,10),
					new OleDbParameter(":N_JZBZ", OleDbType.Integer,10),
					new OleDbParameter(":N_JZRS", OleDbType.Integer,10),
					new OleDbParameter(":N_R_GWYDJS", OleDbType.Integer,10),
					new OleDbParameter(":JGSY_STATES", OleDbType.VarChar,2),
					new OleDbParameter(":N_STANDBY1", OleDbType.VarChar,100),
					new OleDbParameter(":N_STANDBY2", OleDbType.VarChar,100),
					new OleDbParameter(":N_STANDBY3", OleDbType.VarChar,100),
					new OleDbParameter(":N_STANDBY4", OleDbType.VarChar,100),
					new OleDbParameter(":N_ZFNSJGLB", OleDbType.VarChar,10),
					new OleDbParameter(":QTGZJGS", OleDbType.Integer,10),
					new OleDbParameter(":QTGZJGSYS", OleDbType.Integer,10),
					new OleDbParameter(":INCORPORATOR", OleDbType.VarChar,20),
					new OleDbParameter(":N_A_LL", OleDbType.Integer,10),
					new OleDbParameter(":N_R_LL", OleDbType.Integer,10),
					new OleDbParameter(":N_A_JGSY", OleDbType.Integer,10),
					new OleDbParameter(":N_R_JGSY", OleDbType.Integer,10),
					new OleDbParameter(":N_A_QTSY", OleDbType.Integer,10),
					new OleDbParameter(":N_R_QTSY", OleDbType.Integer,10),
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,36),
					new OleDbParameter(":CHANGE_TYPE", OleDbType.VarChar,10),
					new OleDbParameter(":CHANGE_CONTENT", OleDbType.VarChar,4000),
					new OleDbParameter(":DSH_ID", OleDbType.VarChar,36)			};
            // Indexes 0 to 50 follow the SET list in order. To add a column, insert its ? marker,
            // its parameter and its value assignment at the same position in all three places and
            // shift the later indexes.
            parameters[0].Value = model.GEOCODE;
            parameters[1].Value = model.N_NAME;
            parameters[2].Value = model.N_NAME2;
            parameters[3].Value = model.N_NAME_GFJC;
            parameters[4].Value = model.N_NAME_XGJC;
            parameters[5].Value = model.N_B_NAME;
            parameters[6].Value = model.N_XTLB;
            parameters[7].Value = model.N_GRADE;
            parameters[8].Value = model.N_CLASS;
            parameters[9].Value = model.N_TYPE;
            parameters[10].Value = model.N_DOC_NO;
            parameters[11].Value = model.N_ZZJGDM;
            // The count fields are assigned straight from the model. Unlike Add, a null count is
            // not skipped and is still bound to its marker.
            parameters[12].Value = model.N_A_OG2;
            parameters[13].Value = model.N_R_OG2;
            parameters[14].Value = model.N_A_XZ_ST;
            parameters[15].Value = model.N_R_XZ_ST;
            parameters[16].Value = model.N_A_GQ;
            parameters[17].Value = model.N_R_GQ;
            parameters[18].Value = model.N_A_JGQT;
            parameters[19].Value = model.N_R_JGQT;
            parameters[20].Value = model.N_A_LT_ST;
            parameters[21].Value = model.N_R_LT_ST;
            parameters[22].Value = model.N_A_L1_NU;
            parameters[23].Value = model.N_R_L1_NU;
            parameters[24].Value = model.N_A_L2_NU;
            parameters[25].Value = model.N_R_L2_NU;
            parameters[26].Value = model.N_BEIZHU;
            parameters[27].Value = model.N_A_ZJ;
            parameters[28].Value = model.N_R_ZJ;
            parameters[29].Value = model.N_ZHOUZHUAN;
            parameters[30].Value = model.N_JZBZ;
            parameters[31].Value = model.N_JZRS;
            parameters[32].Value = model.N_R_GWYDJS;
            parameters[33].Value = model.JGSY_STATES;
            parameters[34].Value = model.N_STANDBY1;
            parameters[35].Value = model.N_STANDBY2;
            parameters[36].Value = model.N_STANDBY3;
            parameters[37].Value = model.N_STANDBY4;
            parameters[38].Value = model.N_ZFNSJGLB;
            parameters[39].Value = model.QTGZJGS;
            parameters[40].Value = model.QTGZJGSYS;
            parameters[41].Value = model.INCORPORATOR;
            parameters[42].Value = model.N_A_LL;
            parameters[43].Value = model.N_R_LL;
            parameters[44].Value = model.N_A_JGSY;
            parameters[45].Value = model.N_R_JGSY;
            parameters[46].Value = model.N_A_QTSY;
            parameters[47].Value = model.N_R_QTSY;
            parameters[48].Value = model.BNS_ID;
            parameters[49].Value = model.CHANGE_TYPE;
            parameters[50].Value = model.CHANGE_CONTENT;
            // Index 51 feeds the WHERE marker, so it must stay last.
            parameters[51].Value = model.DSH_ID;

            // Returns true when at least one row had the given DSH_ID. An unknown DSH_ID updates
            // nothing and gives false. If several rows share one DSH_ID, all of them are
            // overwritten with the same values.
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [LO_NEXT_DSH] ");
            // Matches on JGSY_CODE alone, so every row with that code is removed whatever its
            // BNS_ID. DeleteZtqk and DeleteNsjg, by contrast, also require the BNS_ID.
            strSql.Append(" where JGSY_CODE=? ");
            // A single parameter fills the one ? marker. Its VarChar size of 100 matches the size
            // Add uses for JGSY_CODE.
            OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100)			};
            parameters[0].Value = JGSY_CODE;

            // True when one or more rows were removed, false when no row had the code.
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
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
        ///  終止删除该机构其他信息（delete）
        /// </summary>
        public bool DeleteZtqk(string jgsy_code,string bns_id)
        {
            // Statements are collected as Hashtable keys with null values, meaning no parameters.
            // The key values are pasted into each text through EscapeSql instead.
            Hashtable table = new Hashtable();
            string delCommand = string.Empty;

            //DSH表
            delCommand = string.Format("delete from [LO_NEXT_DSH] where  jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            // The three statements differ by table name, so no two keys collide. Adding the same
            // statement text twice would make Hashtable.Add throw ArgumentException.
            table.Add(delCommand,null);

            //JGSY_COMMON_DSH
            delCommand = string.Format("delete from JGSY_COMMON_DSH where jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            table.Add(delCommand, null);

            //LXFS_DSH
            delCommand = string.Format("delete from LXFS_DSH where jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            table.Add(delCommand, null);

            // All three deletes go to ExecuteSqlTran in one call, and the method reports only that
            // call's overall outcome. A Hashtable does not keep insertion order, so enumerating it
            // may yield the deletes in any order. That is harmless here because each delete stands
            // on its own.
            if (!DBHelperOleDb.ExecuteSqlTran(table)) 
            {
                return false;
            }

            return true;
        }
        /// <summary>
        ///  删除该机构其他信息（delete）
        /// </summary>
        public bool DeleteNsjg(string jgsy_code, string bns_id)
        {
            // Follows the same pattern as DeleteZtqk with two more tables, JGZN_DSH and
            // BMLDZS_DSH, so five tables are cleared for the jgsy_code and bns_id pair.
            Hashtable table = new Hashtable();
            string delCommand = string.Empty;

            //DSH表
            delCommand = string.Format("delete from [LO_NEXT_DSH] where jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            table.Add(delCommand, null);

            //JGSY_COMMON_DSH
            delCommand = string.Format("delete from JGSY_COMMON_DSH where  jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            table.Add(delCommand, null);

            //LXFS_DSH
            delCommand = string.Format("delete from LXFS_DSH where  jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            table.Add(delCommand, null);

            //JGZN_DSH
            delCommand = string.Format("delete from JGZN_DSH where  jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            // Like the other keys, this statement text is unique by its table name, so the
            // Hashtable accepts it.
            table.Add(delCommand, null);

            //BMLDZS_DSH
            delCommand = string.Format("delete from BMLDZS_DSH where  jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            table.Add(delCommand, null);

            // A false from the helper is passed straight back. Nothing in this method retries or
            // undoes anything on its own.
            if (!DBHelperOleDb.ExecuteSqlTran(table)) {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="JGSY_CODElist">主键ID列表</param>
        public bool DeleteList(string JGSY_CODElist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [LO_NEXT_DSH] ");
            // parameters starts empty and is filled by InListParameters.Bind, whose returned text
            // is placed between the parentheses of IN. The same list is then handed to ExecuteSql,
            // so the markers and their parameters come from one call and stay in step.
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            strSql.Append(" where JGSY_CODE in (" + InListParameters.Bind(JGSY_CODElist, parameters) + ")  ");
            int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), parameters.ToArray());
            // True when at least one listed code matched a row. Codes that have no rows simply add
            // nothing to the count.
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
        public LO_NEXT_DSH GetModel(string JGSY_CODE, string bns_id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select JGSY_CODE,GEOCODE,N_NAME,N_NAME2,N_NAME_GFJC,N_NAME_XGJC,N_B_NAME,N_XTLB,N_GRADE,N_CLASS,N_TYPE,N_DOC_NO,N_ZZJGDM,N_A_OG2,N_R_OG2,N_A_XZ_ST,N_R_XZ_ST,N_A_GQ,N_R_GQ,N_A_JGQT,N_R_JGQT,N_A_LT_ST,N_R_LT_ST,N_A_L1_NU,N_R_L1_NU,N_A_L2_NU,N_R_L2_NU,N_BEIZHU,N_A_ZJ,N_R_ZJ,N_ZHOUZHUAN,N_JZBZ,N_JZRS,N_R_GWYDJS,JGSY_STATES,N_STANDBY1,N_STANDBY2,N_STANDBY3,N_STANDBY4,N_ZFNSJGLB,QTGZJGS,QTGZJGSYS,INCORPORATOR,N_A_LL,N_R_LL,N_A_JGSY,N_R_JGSY,N_A_QTSY,N_R_QTSY,DSH_ID,BNS_ID,CHANGE_TYPE,CHANGE_CONTENT from [LO_NEXT_DSH] ");
            // Both key values are inserted into the text through EscapeSql rather than bound as
            // parameters.
            strSql.AppendFormat(" where jgsy_code='{0}' and bns_id='{1}'",EscapeSql(JGSY_CODE),EscapeSql(bns_id));
            // The model is created before the query but returned only when a row exists. With no
            // row the method returns null, so callers must check for null before using the result.
            LO_NEXT_DSH model = new LO_NEXT_DSH();
            DataSet ds = DBHelperOleDb.Query(strSql.ToString());
            // Only Rows[0] is read. If several rows share the code and BNS_ID pair the rest are
            // ignored, and the query has no ORDER BY, so which row comes first is up to the
            // database.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The text columns are compared with null, but a DataRow returns DBNull.Value for
                // a database NULL and its ToString is an empty string. A NULL text column
                // therefore reaches the model as '' rather than null.
                if (ds.Tables[0].Rows[0]["JGSY_CODE"] != null)
                {
                    model.JGSY_CODE = ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["GEOCODE"] != null)
                {
                    model.GEOCODE = ds.Tables[0].Rows[0]["GEOCODE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME"] != null)
                {
                    model.N_NAME = ds.Tables[0].Rows[0]["N_NAME"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME2"] != null)
                {
                    model.N_NAME2 = ds.Tables[0].Rows[0]["N_NAME2"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME_GFJC"] != null)
                {
                    model.N_NAME_GFJC = ds.Tables[0].Rows[0]["N_NAME_GFJC"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME_XGJC"] != null)
                {
                    model.N_NAME_XGJC = ds.Tables[0].Rows[0]["N_NAME_XGJC"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_B_NAME"] != null)
                {
                    model.N_B_NAME = ds.Tables[0].Rows[0]["N_B_NAME"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_XTLB"] != null)
                {
                    model.N_XTLB = ds.Tables[0].Rows[0]["N_XTLB"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_GRADE"] != null)
                {
                    model.N_GRADE = ds.Tables[0].Rows[0]["N_GRADE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_CLASS"] != null)
                {
                    model.N_CLASS = ds.Tables[0].Rows[0]["N_CLASS"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_TYPE"] != null)
                {
                    model.N_TYPE = ds.Tables[0].Rows[0]["N_TYPE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_DOC_NO"] != null)
                {
                    model.N_DOC_NO = ds.Tables[0].Rows[0]["N_DOC_NO"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_ZZJGDM"] != null)
                {
                    model.N_ZZJGDM = ds.Tables[0].Rows[0]["N_ZZJGDM"].ToString();
                }
                // Integer columns are tested through ToString instead. A NULL gives '', which is
                // skipped so the property keeps its default, and any other value goes through
                // int.Parse. Example: a stored 12 becomes the text '12' and then the number 12.
                if (ds.Tables[0].Rows[0]["N_A_OG2"].ToString() != "")
                {
                    // A stored value that int.Parse cannot read, such as text with a decimal part
                    // like '1.5', throws FormatException. The exception is not caught here and
                    // reaches the caller.
                    model.N_A_OG2 = int.Parse(ds.Tables[0].Rows[0]["N_A_OG2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_OG2"].ToString() != "")
                {
                    model.N_R_OG2 = int.Parse(ds.Tables[0].Rows[0]["N_R_OG2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_XZ_ST"].ToString() != "")
                {
                    model.N_A_XZ_ST = int.Parse(ds.Tables[0].Rows[0]["N_A_XZ_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_XZ_ST"].ToString() != "")
                {
                    model.N_R_XZ_ST = int.Parse(ds.Tables[0].Rows[0]["N_R_XZ_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_GQ"].ToString() != "")
                {
                    model.N_A_GQ = int.Parse(ds.Tables[0].Rows[0]["N_A_GQ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_GQ"].ToString() != "")
                {
                    model.N_R_GQ = int.Parse(ds.Tables[0].Rows[0]["N_R_GQ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_JGQT"].ToString() != "")
                {
                    model.N_A_JGQT = int.Parse(ds.Tables[0].Rows[0]["N_A_JGQT"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_JGQT"].ToString() != "")
                {
                    model.N_R_JGQT = int.Parse(ds.Tables[0].Rows[0]["N_R_JGQT"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_LT_ST"].ToString() != "")
                {
                    model.N_A_LT_ST = int.Parse(ds.Tables[0].Rows[0]["N_A_LT_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_LT_ST"].ToString() != "")
                {
                    model.N_R_LT_ST = int.Parse(ds.Tables[0].Rows[0]["N_R_LT_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_L1_NU"].ToString() != "")
                {
                    model.N_A_L1_NU = int.Parse(ds.Tables[0].Rows[0]["N_A_L1_NU"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_L1_NU"].ToString() != "")
                {
                    model.N_R_L1_NU = int.Parse(ds.Tables[0].Rows[0]["N_R_L1_NU"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_L2_NU"].ToString() != "")
                {
                    model.N_A_L2_NU = int.Parse(ds.Tables[0].Rows[0]["N_A_L2_NU"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_L2_NU"].ToString() != "")
                {
                    model.N_R_L2_NU = int.Parse(ds.Tables[0].Rows[0]["N_R_L2_NU"].ToString());
                }
                // N_BEIZHU is a text column, so it follows the string pattern and a NULL becomes
                // ''.
                if (ds.Tables[0].Rows[0]["N_BEIZHU"] != null)
                {
                    model.N_BEIZHU = ds.Tables[0].Rows[0]["N_BEIZHU"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_A_ZJ"].ToString() != "")
                {
                    model.N_A_ZJ = int.Parse(ds.Tables[0].Rows[0]["N_A_ZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_ZJ"].ToString() != "")
                {
                    model.N_R_ZJ = int.Parse(ds.Tables[0].Rows[0]["N_R_ZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_ZHOUZHUAN"].ToString() != "")
                {
                    model.N_ZHOUZHUAN = int.Parse(ds.Tables[0].Rows[0]["N_ZHOUZHUAN"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_JZBZ"].ToString() != "")
                {
                    model.N_JZBZ = int.Parse(ds.Tables[0].Rows[0]["N_JZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_JZRS"].ToString() != "")
                {
                    model.N_JZRS = int.Parse(ds.Tables[0].Rows[0]["N_JZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_GWYDJS"].ToString() != "")
                {
                    model.N_R_GWYDJS = int.Parse(ds.Tables[0].Rows[0]["N_R_GWYDJS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["JGSY_STATES"] != null)
                {
                    model.JGSY_STATES = ds.Tables[0].Rows[0]["JGSY_STATES"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY1"] != null)
                {
                    model.N_STANDBY1 = ds.Tables[0].Rows[0]["N_STANDBY1"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY2"] != null)
                {
                    model.N_STANDBY2 = ds.Tables[0].Rows[0]["N_STANDBY2"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY3"] != null)
                {
                    model.N_STANDBY3 = ds.Tables[0].Rows[0]["N_STANDBY3"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY4"] != null)
                {
                    model.N_STANDBY4 = ds.Tables[0].Rows[0]["N_STANDBY4"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_ZFNSJGLB"] != null)
                {
                    model.N_ZFNSJGLB = ds.Tables[0].Rows[0]["N_ZFNSJGLB"].ToString();
                }
                if (ds.Tables[0].Rows[0]["QTGZJGS"].ToString() != "")
                {
                    model.QTGZJGS = int.Parse(ds.Tables[0].Rows[0]["QTGZJGS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["QTGZJGSYS"].ToString() != "")
                {
                    model.QTGZJGSYS = int.Parse(ds.Tables[0].Rows[0]["QTGZJGSYS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["INCORPORATOR"] != null)
                {
                    model.INCORPORATOR = ds.Tables[0].Rows[0]["INCORPORATOR"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_A_LL"].ToString() != "")
                {
                    model.N_A_LL = int.Parse(ds.Tables[0].Rows[0]["N_A_LL"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_LL"].ToString() != "")
                {
                    model.N_R_LL = int.Parse(ds.Tables[0].Rows[0]["N_R_LL"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_JGSY"].ToString() != "")
                {
                    model.N_A_JGSY = int.Parse(ds.Tables[0].Rows[0]["N_A_JGSY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_JGSY"].ToString() != "")
                {
                    model.N_R_JGSY = int.Parse(ds.Tables[0].Rows[0]["N_R_JGSY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_QTSY"].ToString() != "")
                {
                    model.N_A_QTSY = int.Parse(ds.Tables[0].Rows[0]["N_A_QTSY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_QTSY"].ToString() != "")
                {
                    model.N_R_QTSY = int.Parse(ds.Tables[0].Rows[0]["N_R_QTSY"].ToString());
                }
                // DSH_ID is read back here. Passing this model to Update uses the same DSH_ID to
                // select the row to overwrite.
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
                // Every selected column has been copied by this point, including CHANGE_TYPE and
                // CHANGE_CONTENT, which GetList does not select.
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public LO_NEXT_DSH GetModelbyDSHID(string jgsy_code, string bns_id)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds the same query as GetModel, filtering on jgsy_code and bns_id rather than on
            // DSH_ID. The row is mapped in the same way, so both methods return equal models for
            // the same arguments.
            strSql.Append("select JGSY_CODE,GEOCODE,N_NAME,N_NAME2,N_NAME_GFJC,N_NAME_XGJC,N_B_NAME,N_XTLB,N_GRADE,N_CLASS,N_TYPE,N_DOC_NO,N_ZZJGDM,N_A_OG2,N_R_OG2,N_A_XZ_ST,N_R_XZ_ST,N_A_GQ,N_R_GQ,N_A_JGQT,N_R_JGQT,N_A_LT_ST,N_R_LT_ST,N_A_L1_NU,N_R_L1_NU,N_A_L2_NU,N_R_L2_NU,N_BEIZHU,N_A_ZJ,N_R_ZJ,N_ZHOUZHUAN,N_JZBZ,N_JZRS,N_R_GWYDJS,JGSY_STATES,N_STANDBY1,N_STANDBY2,N_STANDBY3,N_STANDBY4,N_ZFNSJGLB,QTGZJGS,QTGZJGSYS,INCORPORATOR,N_A_LL,N_R_LL,N_A_JGSY,N_R_JGSY,N_A_QTSY,N_R_QTSY,DSH_ID,BNS_ID,CHANGE_TYPE,CHANGE_CONTENT from [LO_NEXT_DSH] ");
            strSql.AppendFormat(" where jgsy_code='{0}' and bns_id='{1}'", EscapeSql(jgsy_code), EscapeSql(bns_id));
            LO_NEXT_DSH model = new LO_NEXT_DSH();
            DataSet ds = DBHelperOleDb.Query(strSql.ToString());
            // No match returns null. With a match only the first row is mapped, as in GetModel.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["JGSY_CODE"] != null)
                {
                    model.JGSY_CODE = ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["GEOCODE"] != null)
                {
                    model.GEOCODE = ds.Tables[0].Rows[0]["GEOCODE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME"] != null)
                {
                    model.N_NAME = ds.Tables[0].Rows[0]["N_NAME"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME2"] != null)
                {
                    model.N_NAME2 = ds.Tables[0].Rows[0]["N_NAME2"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME_GFJC"] != null)
                {
                    model.N_NAME_GFJC = ds.Tables[0].Rows[0]["N_NAME_GFJC"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_NAME_XGJC"] != null)
                {
                    model.N_NAME_XGJC = ds.Tables[0].Rows[0]["N_NAME_XGJC"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_B_NAME"] != null)
                {
                    model.N_B_NAME = ds.Tables[0].Rows[0]["N_B_NAME"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_XTLB"] != null)
                {
                    model.N_XTLB = ds.Tables[0].Rows[0]["N_XTLB"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_GRADE"] != null)
                {
                    model.N_GRADE = ds.Tables[0].Rows[0]["N_GRADE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_CLASS"] != null)
                {
                    model.N_CLASS = ds.Tables[0].Rows[0]["N_CLASS"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_TYPE"] != null)
                {
                    model.N_TYPE = ds.Tables[0].Rows[0]["N_TYPE"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_DOC_NO"] != null)
                {
                    model.N_DOC_NO = ds.Tables[0].Rows[0]["N_DOC_NO"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_ZZJGDM"] != null)
                {
                    model.N_ZZJGDM = ds.Tables[0].Rows[0]["N_ZZJGDM"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_A_OG2"].ToString() != "")
                {
                    // As in GetModel, an empty string skips the assignment and leaves the default
                    // value, while unparsable text makes int.Parse throw.
                    model.N_A_OG2 = int.Parse(ds.Tables[0].Rows[0]["N_A_OG2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_OG2"].ToString() != "")
                {
                    model.N_R_OG2 = int.Parse(ds.Tables[0].Rows[0]["N_R_OG2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_XZ_ST"].ToString() != "")
                {
                    model.N_A_XZ_ST = int.Parse(ds.Tables[0].Rows[0]["N_A_XZ_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_XZ_ST"].ToString() != "")
                {
                    model.N_R_XZ_ST = int.Parse(ds.Tables[0].Rows[0]["N_R_XZ_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_GQ"].ToString() != "")
                {
                    model.N_A_GQ = int.Parse(ds.Tables[0].Rows[0]["N_A_GQ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_GQ"].ToString() != "")
                {
                    model.N_R_GQ = int.Parse(ds.Tables[0].Rows[0]["N_R_GQ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_JGQT"].ToString() != "")
                {
                    model.N_A_JGQT = int.Parse(ds.Tables[0].Rows[0]["N_A_JGQT"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_JGQT"].ToString() != "")
                {
                    model.N_R_JGQT = int.Parse(ds.Tables[0].Rows[0]["N_R_JGQT"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_LT_ST"].ToString() != "")
                {
                    model.N_A_LT_ST = int.Parse(ds.Tables[0].Rows[0]["N_A_LT_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_LT_ST"].ToString() != "")
                {
                    model.N_R_LT_ST = int.Parse(ds.Tables[0].Rows[0]["N_R_LT_ST"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_L1_NU"].ToString() != "")
                {
                    model.N_A_L1_NU = int.Parse(ds.Tables[0].Rows[0]["N_A_L1_NU"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_L1_NU"].ToString() != "")
                {
                    model.N_R_L1_NU = int.Parse(ds.Tables[0].Rows[0]["N_R_L1_NU"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_L2_NU"].ToString() != "")
                {
                    model.N_A_L2_NU = int.Parse(ds.Tables[0].Rows[0]["N_A_L2_NU"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_L2_NU"].ToString() != "")
                {
                    model.N_R_L2_NU = int.Parse(ds.Tables[0].Rows[0]["N_R_L2_NU"].ToString());
                }
                // A text column again, so a NULL N_BEIZHU comes back as ''.
                if (ds.Tables[0].Rows[0]["N_BEIZHU"] != null)
                {
                    model.N_BEIZHU = ds.Tables[0].Rows[0]["N_BEIZHU"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_A_ZJ"].ToString() != "")
                {
                    model.N_A_ZJ = int.Parse(ds.Tables[0].Rows[0]["N_A_ZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_ZJ"].ToString() != "")
                {
                    model.N_R_ZJ = int.Parse(ds.Tables[0].Rows[0]["N_R_ZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_ZHOUZHUAN"].ToString() != "")
                {
                    model.N_ZHOUZHUAN = int.Parse(ds.Tables[0].Rows[0]["N_ZHOUZHUAN"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_JZBZ"].ToString() != "")
                {
                    model.N_JZBZ = int.Parse(ds.Tables[0].Rows[0]["N_JZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_JZRS"].ToString() != "")
                {
                    model.N_JZRS = int.Parse(ds.Tables[0].Rows[0]["N_JZRS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_GWYDJS"].ToString() != "")
                {
                    model.N_R_GWYDJS = int.Parse(ds.Tables[0].Rows[0]["N_R_GWYDJS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["JGSY_STATES"] != null)
                {
                    model.JGSY_STATES = ds.Tables[0].Rows[0]["JGSY_STATES"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY1"] != null)
                {
                    model.N_STANDBY1 = ds.Tables[0].Rows[0]["N_STANDBY1"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY2"] != null)
                {
                    model.N_STANDBY2 = ds.Tables[0].Rows[0]["N_STANDBY2"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY3"] != null)
                {
                    model.N_STANDBY3 = ds.Tables[0].Rows[0]["N_STANDBY3"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_STANDBY4"] != null)
                {
                    model.N_STANDBY4 = ds.Tables[0].Rows[0]["N_STANDBY4"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_ZFNSJGLB"] != null)
                {
                    model.N_ZFNSJGLB = ds.Tables[0].Rows[0]["N_ZFNSJGLB"].ToString();
                }
                if (ds.Tables[0].Rows[0]["QTGZJGS"].ToString() != "")
                {
                    model.QTGZJGS = int.Parse(ds.Tables[0].Rows[0]["QTGZJGS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["QTGZJGSYS"].ToString() != "")
                {
                    model.QTGZJGSYS = int.Parse(ds.Tables[0].Rows[0]["QTGZJGSYS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["INCORPORATOR"] != null)
                {
                    model.INCORPORATOR = ds.Tables[0].Rows[0]["INCORPORATOR"].ToString();
                }
                if (ds.Tables[0].Rows[0]["N_A_LL"].ToString() != "")
                {
                    model.N_A_LL = int.Parse(ds.Tables[0].Rows[0]["N_A_LL"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_LL"].ToString() != "")
                {
                    model.N_R_LL = int.Parse(ds.Tables[0].Rows[0]["N_R_LL"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_JGSY"].ToString() != "")
                {
                    model.N_A_JGSY = int.Parse(ds.Tables[0].Rows[0]["N_A_JGSY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_JGSY"].ToString() != "")
                {
                    model.N_R_JGSY = int.Parse(ds.Tables[0].Rows[0]["N_R_JGSY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_A_QTSY"].ToString() != "")
                {
                    model.N_A_QTSY = int.Parse(ds.Tables[0].Rows[0]["N_A_QTSY"].ToString());
                }
                if (ds.Tables[0].Rows[0]["N_R_QTSY"].ToString() != "")
                {
                    model.N_R_QTSY = int.Parse(ds.Tables[0].Rows[0]["N_R_QTSY"].ToString());
                }
                // DSH_ID, BNS_ID, CHANGE_TYPE and CHANGE_CONTENT use the string pattern, so a NULL
                // in any of them becomes ''.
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
            // Selects the same columns as GetModel except CHANGE_TYPE and CHANGE_CONTENT. Rows in
            // this DataSet do not carry those two fields, so building a model from them for Update
            // would leave both unset.
            strSql.Append("select JGSY_CODE,GEOCODE,N_NAME,N_NAME2,N_NAME_GFJC,N_NAME_XGJC,N_B_NAME,N_XTLB,N_GRADE,N_CLASS,N_TYPE,N_DOC_NO,N_ZZJGDM,N_A_OG2,N_R_OG2,N_A_XZ_ST,N_R_XZ_ST,N_A_GQ,N_R_GQ,N_A_JGQT,N_R_JGQT,N_A_LT_ST,N_R_LT_ST,N_A_L1_NU,N_R_L1_NU,N_A_L2_NU,N_R_L2_NU,N_BEIZHU,N_A_ZJ,N_R_ZJ,N_ZHOUZHUAN,N_JZBZ,N_JZRS,N_R_GWYDJS,JGSY_STATES,N_STANDBY1,N_STANDBY2,N_STANDBY3,N_STANDBY4,N_ZFNSJGLB,QTGZJGS,QTGZJGSYS,INCORPORATOR,N_A_LL,N_R_LL,N_A_JGSY,N_R_JGSY,N_A_QTSY,N_R_QTSY,DSH_ID,BNS_ID ");
            strSql.Append(" FROM [LO_NEXT_DSH] ");
            // strWhere is appended verbatim after ' where ', so the caller writes the condition
            // without the keyword. For example, "JGSY_CODE='A1'" gives '... FROM [LO_NEXT_DSH]
            // where JGSY_CODE='A1''. The caller must quote and escape its own literals. An empty
            // or blank string returns the whole table, and a null strWhere makes Trim throw
            // NullReferenceException.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The DataSet comes straight from DBHelperOleDb.Query with no row mapping. Callers
            // read it the way GetModel does, through Tables[0] and column names.
            return DBHelperOleDb.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
