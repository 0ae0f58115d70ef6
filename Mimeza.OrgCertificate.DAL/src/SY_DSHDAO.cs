/*
 * Reads and writes rows of the SY_DSH table through OleDb, converting between
 * Mimeza.OrgCertificate.Model.SY_DSH objects and parameterized SQL. Each method builds its own SQL
 * text and OleDbParameter array and passes both to the static DBHelperOleDb helper, so no state is
 * shared between calls. Exists, Delete and DeleteList match rows on JGSY_CODE alone, while
 * GetModel, Update and DeleteZtqk match on JGSY_CODE together with BNS_ID. Add writes only
 * non-null fields, Update writes every mapped field, and GetModel fills a new model from the first
 * matching row. OleDb fills ? placeholders by position, so each column list and its parameter
 * array must stay in the same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.Model; 
namespace Mimeza.OrgCertificate.DAL
{
	/// <summary>
	/// 数据访问类:SY_DSH
	/// </summary>
	public class SY_DSHDAO
	{
		/// <summary>
		/// Holds no fields; each call builds its SQL and parameters locally, so nothing carries
		/// over from one call to the next.
		/// </summary>
		public SY_DSHDAO()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string JGSY_CODE)
		{
			// Counts rows whose JGSY_CODE equals the argument without looking at BNS_ID, so rows
			// with any BNS_ID count toward the result; the query and its one parameter go to
			// DBHelperOleDb.Exists, whose answer is returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SY_DSH");
			strSql.Append(" where JGSY_CODE=? ");
			// OleDb fills ? placeholders by position, not by name, so the ':JGSY_CODE' name is
			// only a label; VarChar size 100 matches the size Add and Update use for this column.
			OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100)			};
			parameters[0].Value = JGSY_CODE;

			return DBHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Mimeza.OrgCertificate.Model.SY_DSH model)
		{
			// Builds an INSERT that names only the model fields that are not null. strSql1
			// collects the column names, strSql2 the matching placeholders and lstOleDbParameter
			// the values, all three appended in the same order so the nth column, nth placeholder
			// and nth parameter belong together. Columns left out of the statement get whatever
			// the table gives an omitted column.
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
            List<OleDbParameter> lstOleDbParameter = new List<OleDbParameter>();
            StringBuilder strSql2 = new StringBuilder();

            // Each block below follows one pattern: test the field for null, append 'NAME,' to the
            // column list and '@NAME,' to the value list, add a parameter with the column's type
            // and size, then set the value on that just-added parameter through index Count - 1. A
            // new column needs the whole block copied; leaving out any one of the three appends
            // puts the lists out of step.
            if (model.JGSY_CODE != null)
			{
				strSql1.Append("JGSY_CODE,");
				strSql2.Append("@JGSY_CODE,");
                lstOleDbParameter.Add(new OleDbParameter("@JGSY_CODE", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JGSY_CODE;
			}
			if (model.MC != null)
			{
				strSql1.Append("MC,");
				strSql2.Append("@MC,");
                lstOleDbParameter.Add(new OleDbParameter("@MC", OleDbType.VarChar, 500));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.MC;
			}
			if (model.DEMC != null)
			{
				strSql1.Append("DEMC,");
				strSql2.Append("@DEMC,");
                lstOleDbParameter.Add(new OleDbParameter("@DEMC", OleDbType.VarChar, 500));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.DEMC;
			}
			if (model.MC_GFJC != null)
			{
				strSql1.Append("MC_GFJC,");
				strSql2.Append("@MC_GFJC,");
                lstOleDbParameter.Add(new OleDbParameter("@MC_GFJC", OleDbType.VarChar, 500));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.MC_GFJC;
			}
			if (model.MC_XGJC != null)
			{
				strSql1.Append("MC_XGJC,");
				strSql2.Append("@MC_XGJC,");
                lstOleDbParameter.Add(new OleDbParameter("@MC_XGJC", OleDbType.VarChar, 500));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.MC_XGJC;
			}
			if (model.ZGBM != null)
			{
				strSql1.Append("ZGBM,");
				strSql2.Append("@ZGBM,");
                lstOleDbParameter.Add(new OleDbParameter("@ZGBM", OleDbType.VarChar, 500));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.ZGBM;
			}
			if (model.XTLB != null)
			{
				strSql1.Append("XTLB,");
				strSql2.Append("@XTLB,");
                lstOleDbParameter.Add(new OleDbParameter("@XTLB", OleDbType.VarChar, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.XTLB;
			}
			if (model.JGGG != null)
			{
				strSql1.Append("JGGG,");
				strSql2.Append("@JGGG,");
                lstOleDbParameter.Add(new OleDbParameter("@JGGG", OleDbType.VarChar, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JGGG;
			}
			if (model.SYDWLX != null)
			{
				strSql1.Append("SYDWLX,");
				strSql2.Append("@SYDWLX,");
                lstOleDbParameter.Add(new OleDbParameter("@SYDWLX", OleDbType.VarChar, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.SYDWLX;
			}
			if (model.JFXS != null)
			{
				strSql1.Append("JFXS,");
				strSql2.Append("@JFXS,");
                lstOleDbParameter.Add(new OleDbParameter("@JFXS", OleDbType.VarChar, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JFXS;
			}
			if (model.JGBZWH != null)
			{
				strSql1.Append("JGBZWH,");
				strSql2.Append("@JGBZWH,");
                lstOleDbParameter.Add(new OleDbParameter("@JGBZWH", OleDbType.VarChar, 150));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JGBZWH;
			}
			if (model.JGBZWH_NEW != null)
			{
				strSql1.Append("JGBZWH_NEW,");
				strSql2.Append("@JGBZWH_NEW,");
                lstOleDbParameter.Add(new OleDbParameter("@JGBZWH_NEW", OleDbType.VarChar, 2000));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JGBZWH_NEW;
			}
			// From here most columns are bound as OleDbType.Integer, with the same null test
			// deciding whether each one is written.
			if (model.LDGBZS != null)
			{
				strSql1.Append("LDGBZS,");
				strSql2.Append("@LDGBZS,");
                lstOleDbParameter.Add(new OleDbParameter("@LDGBZS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.LDGBZS;
			}
			if (model.R_LDGBZS != null)
			{
				strSql1.Append("R_LDGBZS,");
				strSql2.Append("@R_LDGBZS,");
                lstOleDbParameter.Add(new OleDbParameter("@R_LDGBZS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.R_LDGBZS;
			}
			if (model.S_A_NSJG != null)
			{
				strSql1.Append("S_A_NSJG,");
				strSql2.Append("@S_A_NSJG,");
                lstOleDbParameter.Add(new OleDbParameter("@S_A_NSJG", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_A_NSJG;
			}
			if (model.S_R_NSJG != null)
			{
				strSql1.Append("S_R_NSJG,");
				strSql2.Append("@S_R_NSJG,");
                lstOleDbParameter.Add(new OleDbParameter("@S_R_NSJG", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_R_NSJG;
			}
			if (model.S_A_NSJGZS != null)
			{
				strSql1.Append("S_A_NSJGZS,");
				strSql2.Append("@S_A_NSJGZS,");
                lstOleDbParameter.Add(new OleDbParameter("@S_A_NSJGZS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_A_NSJGZS;
			}
			if (model.S_R_NSJGZS != null)
			{
				strSql1.Append("S_R_NSJGZS,");
				strSql2.Append("@S_R_NSJGZS,");
                lstOleDbParameter.Add(new OleDbParameter("@S_R_NSJGZS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_R_NSJGZS;
			}
			if (model.BZRS_ZJ != null)
			{
				strSql1.Append("BZRS_ZJ,");
				strSql2.Append("@BZRS_ZJ,");
                lstOleDbParameter.Add(new OleDbParameter("@BZRS_ZJ", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BZRS_ZJ;
			}
			if (model.SYRY_ZJ != null)
			{
				strSql1.Append("SYRY_ZJ,");
				strSql2.Append("@SYRY_ZJ,");
                lstOleDbParameter.Add(new OleDbParameter("@SYRY_ZJ", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.SYRY_ZJ;
			}
			if (model.BZRS != null)
			{
				strSql1.Append("BZRS,");
				strSql2.Append("@BZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@BZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BZRS;
			}
			if (model.SYRY != null)
			{
				strSql1.Append("SYRY,");
				strSql2.Append("@SYRY,");
                lstOleDbParameter.Add(new OleDbParameter("@SYRY", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.SYRY;
			}
			if (model.CZBKBZRS != null)
			{
				strSql1.Append("CZBKBZRS,");
				strSql2.Append("@CZBKBZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@CZBKBZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CZBKBZRS;
			}
			if (model.CZBKSYRY != null)
			{
				strSql1.Append("CZBKSYRY,");
				strSql2.Append("@CZBKSYRY,");
                lstOleDbParameter.Add(new OleDbParameter("@CZBKSYRY", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CZBKSYRY;
			}
			if (model.JFZLBZRS != null)
			{
				strSql1.Append("JFZLBZRS,");
				strSql2.Append("@JFZLBZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@JFZLBZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JFZLBZRS;
			}
			if (model.JFZLSYRY != null)
			{
				strSql1.Append("JFZLSYRY,");
				strSql2.Append("@JFZLSYRY,");
                lstOleDbParameter.Add(new OleDbParameter("@JFZLSYRY", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JFZLSYRY;
			}
			if (model.QYGLBZRS != null)
			{
				strSql1.Append("QYGLBZRS,");
				strSql2.Append("@QYGLBZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@QYGLBZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QYGLBZRS;
			}
			if (model.QYHSYRY != null)
			{
				strSql1.Append("QYHSYRY,");
				strSql2.Append("@QYHSYRY,");
                lstOleDbParameter.Add(new OleDbParameter("@QYHSYRY", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QYHSYRY;
			}
			if (model.QEBKBZRS != null)
			{
				strSql1.Append("QEBKBZRS,");
				strSql2.Append("@QEBKBZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@QEBKBZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QEBKBZRS;
			}
			if (model.QEBKSYRY != null)
			{
				strSql1.Append("QEBKSYRY,");
				strSql2.Append("@QEBKSYRY,");
                lstOleDbParameter.Add(new OleDbParameter("@QEBKSYRY", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QEBKSYRY;
			}
			if (model.CEBTBZRS != null)
			{
				strSql1.Append("CEBTBZRS,");
				strSql2.Append("@CEBTBZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@CEBTBZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CEBTBZRS;
			}
			if (model.CEBTSYRY != null)
			{
				strSql1.Append("CEBTSYRY,");
				strSql2.Append("@CEBTSYRY,");
                lstOleDbParameter.Add(new OleDbParameter("@CEBTSYRY", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CEBTSYRY;
			}
			if (model.S_A_PZJJJC != null)
			{
				strSql1.Append("S_A_PZJJJC,");
				strSql2.Append("@S_A_PZJJJC,");
                lstOleDbParameter.Add(new OleDbParameter("@S_A_PZJJJC", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_A_PZJJJC;
			}
			if (model.S_R_PZJJJC != null)
			{
				strSql1.Append("S_R_PZJJJC,");
				strSql2.Append("@S_R_PZJJJC,");
                lstOleDbParameter.Add(new OleDbParameter("@S_R_PZJJJC", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_R_PZJJJC;
			}
			if (model.BZBRS != null)
			{
				strSql1.Append("BZBRS,");
				strSql2.Append("@BZBRS,");
                lstOleDbParameter.Add(new OleDbParameter("@BZBRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BZBRS;
			}
			if (model.WDBDRRS != null)
			{
				strSql1.Append("WDBDRRS,");
				strSql2.Append("@WDBDRRS,");
                lstOleDbParameter.Add(new OleDbParameter("@WDBDRRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.WDBDRRS;
			}
			if (model.GWYDJS != null)
			{
				strSql1.Append("GWYDJS,");
				strSql2.Append("@GWYDJS,");
                lstOleDbParameter.Add(new OleDbParameter("@GWYDJS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.GWYDJS;
			}
			// CLSJ is the only date column; it is bound as OleDbType.DBDate here, whereas Update
			// binds the same column as OleDbType.Date, and in both cases the model value is passed
			// without conversion.
			if (model.CLSJ != null)
			{
				strSql1.Append("CLSJ,");
				strSql2.Append("@CLSJ,");
                lstOleDbParameter.Add(new OleDbParameter("@CLSJ", OleDbType.DBDate));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CLSJ;
			}
			if (model.JNJW != null)
			{
				strSql1.Append("JNJW,");
				strSql2.Append("@JNJW,");
                lstOleDbParameter.Add(new OleDbParameter("@JNJW", OleDbType.VarChar, 1));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JNJW;
			}
			if (model.FRZSH != null)
			{
				strSql1.Append("FRZSH,");
				strSql2.Append("@FRZSH,");
                lstOleDbParameter.Add(new OleDbParameter("@FRZSH", OleDbType.VarChar, 32));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.FRZSH;
			}
			if (model.IF_JXZ != null)
			{
				strSql1.Append("IF_JXZ,");
				strSql2.Append("@IF_JXZ,");
                lstOleDbParameter.Add(new OleDbParameter("@IF_JXZ", OleDbType.VarChar, 1));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.IF_JXZ;
			}
			if (model.IF_CHUIGUAN != null)
			{
				strSql1.Append("IF_CHUIGUAN,");
				strSql2.Append("@IF_CHUIGUAN,");
                lstOleDbParameter.Add(new OleDbParameter("@IF_CHUIGUAN", OleDbType.VarChar, 1));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.IF_CHUIGUAN;
			}
			if (model.JGSX != null)
			{
				strSql1.Append("JGSX,");
				strSql2.Append("@JGSX,");
                lstOleDbParameter.Add(new OleDbParameter("@JGSX", OleDbType.VarChar, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JGSX;
			}
			if (model.GEO_CODE != null)
			{
				strSql1.Append("GEO_CODE,");
				strSql2.Append("@GEO_CODE,");
                // GEO_CODE and HYLB are bound as fixed-length Char of size 6, unlike the VarChar
                // text columns around them.
                lstOleDbParameter.Add(new OleDbParameter("@GEO_CODE", OleDbType.Char, 6));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.GEO_CODE;
			}
            if (model.HYLB != null)
            {
                strSql1.Append("HYLB,");
                strSql2.Append("@HYLB,");
                lstOleDbParameter.Add(new OleDbParameter("@HYLB", OleDbType.Char, 6));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.HYLB;
            }
			if (model.IF_CG != null)
			{
				strSql1.Append("IF_CG,");
				strSql2.Append("@IF_CG,");
                lstOleDbParameter.Add(new OleDbParameter("@IF_CG", OleDbType.Integer, 2));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.IF_CG;
			}
			if (model.CG_BZ != null)
			{
				strSql1.Append("CG_BZ,");
				strSql2.Append("@CG_BZ,");
                lstOleDbParameter.Add(new OleDbParameter("@CG_BZ", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CG_BZ;
			}
			if (model.CG_ZZ != null)
			{
				strSql1.Append("CG_ZZ,");
				strSql2.Append("@CG_ZZ,");
                lstOleDbParameter.Add(new OleDbParameter("@CG_ZZ", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CG_ZZ;
			}
			if (model.BWPYRYS != null)
			{
				strSql1.Append("BWPYRYS,");
				strSql2.Append("@BWPYRYS,");
                lstOleDbParameter.Add(new OleDbParameter("@BWPYRYS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BWPYRYS;
			}
			if (model.JDRYS != null)
			{
				strSql1.Append("JDRYS,");
				strSql2.Append("@JDRYS,");
                lstOleDbParameter.Add(new OleDbParameter("@JDRYS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JDRYS;
			}
			if (model.JZRS != null)
			{
				strSql1.Append("JZRS,");
				strSql2.Append("@JZRS,");
                lstOleDbParameter.Add(new OleDbParameter("@JZRS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JZRS;
			}
			if (model.YPBZS != null)
			{
				strSql1.Append("YPBZS,");
				strSql2.Append("@YPBZS,");
                lstOleDbParameter.Add(new OleDbParameter("@YPBZS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.YPBZS;
			}
			if (model.YPRYS != null)
			{
				strSql1.Append("YPRYS,");
				strSql2.Append("@YPRYS,");
                lstOleDbParameter.Add(new OleDbParameter("@YPRYS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.YPRYS;
			}
			if (model.BANK != null)
			{
				strSql1.Append("BANK,");
				strSql2.Append("@BANK,");
                lstOleDbParameter.Add(new OleDbParameter("@BANK", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BANK;
			}
			if (model.BANKACCOUNTS != null)
			{
				strSql1.Append("BANKACCOUNTS,");
				strSql2.Append("@BANKACCOUNTS,");
                lstOleDbParameter.Add(new OleDbParameter("@BANKACCOUNTS", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BANKACCOUNTS;
			}
			if (model.INCORPORATOR != null)
			{
				strSql1.Append("INCORPORATOR,");
				strSql2.Append("@INCORPORATOR,");
                lstOleDbParameter.Add(new OleDbParameter("@INCORPORATOR", OleDbType.VarChar, 20));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.INCORPORATOR;
			}
			if (model.JGSY_STATES != null)
			{
				strSql1.Append("JGSY_STATES,");
				strSql2.Append("@JGSY_STATES,");
                lstOleDbParameter.Add(new OleDbParameter("@JGSY_STATES", OleDbType.VarChar, 2));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.JGSY_STATES;
			}
			if (model.S_STANDBY1 != null)
			{
				strSql1.Append("S_STANDBY1,");
				strSql2.Append("@S_STANDBY1,");
                lstOleDbParameter.Add(new OleDbParameter("@S_STANDBY1", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_STANDBY1;
			}
			if (model.S_STANDBY2 != null)
			{
				strSql1.Append("S_STANDBY2,");
				strSql2.Append("@S_STANDBY2,");
                lstOleDbParameter.Add(new OleDbParameter("@S_STANDBY2", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_STANDBY2;
			}
			if (model.S_STANDBY3 != null)
			{
				strSql1.Append("S_STANDBY3,");
				strSql2.Append("@S_STANDBY3,");
                lstOleDbParameter.Add(new OleDbParameter("@S_STANDBY3", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_STANDBY3;
			}
			if (model.S_STANDBY4 != null)
			{
				strSql1.Append("S_STANDBY4,");
				strSql2.Append("@S_STANDBY4,");
                lstOleDbParameter.Add(new OleDbParameter("@S_STANDBY4", OleDbType.VarChar, 100));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_STANDBY4;
			}
			if (model.QTGZJGS != null)
			{
				strSql1.Append("QTGZJGS,");
				strSql2.Append("@QTGZJGS,");
                lstOleDbParameter.Add(new OleDbParameter("@QTGZJGS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QTGZJGS;
			}
			if (model.QTGZJGSYS != null)
			{
				strSql1.Append("QTGZJGSYS,");
				strSql2.Append("@QTGZJGSYS,");
                lstOleDbParameter.Add(new OleDbParameter("@QTGZJGSYS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QTGZJGSYS;
			}
			if (model.QTLDZS != null)
			{
				strSql1.Append("QTLDZS,");
				strSql2.Append("@QTLDZS,");
                lstOleDbParameter.Add(new OleDbParameter("@QTLDZS", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QTLDZS;
			}
			if (model.QTLDZZ != null)
			{
				strSql1.Append("QTLDZZ,");
				strSql2.Append("@QTLDZZ,");
                lstOleDbParameter.Add(new OleDbParameter("@QTLDZZ", OleDbType.Integer, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.QTLDZZ;
			}
			if (model.DSH_ID != null)
			{
				strSql1.Append("DSH_ID,");
				strSql2.Append("@DSH_ID,");
                lstOleDbParameter.Add(new OleDbParameter("@DSH_ID", OleDbType.VarChar, 36));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.DSH_ID;
			}
			if (model.BNS_ID != null)
			{
				strSql1.Append("BNS_ID,");
				strSql2.Append("@BNS_ID,");
                lstOleDbParameter.Add(new OleDbParameter("@BNS_ID", OleDbType.VarChar, 32));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.BNS_ID;
			}
			// CHANGE_TYPE and CHANGE_CONTENT are written only by this insert; Update's SET list
			// and the select lists in GetModel and GetList do not name them, so the other methods
			// here neither change nor return them.
			if (model.CHANGE_TYPE != null)
			{
				strSql1.Append("CHANGE_TYPE,");
				strSql2.Append("@CHANGE_TYPE,");
                lstOleDbParameter.Add(new OleDbParameter("@CHANGE_TYPE", OleDbType.VarChar, 10));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CHANGE_TYPE;
			}
			if (model.CHANGE_CONTENT != null)
			{
				strSql1.Append("CHANGE_CONTENT,");
				strSql2.Append("@CHANGE_CONTENT,");
                lstOleDbParameter.Add(new OleDbParameter("@CHANGE_CONTENT", OleDbType.VarChar, 4000));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.CHANGE_CONTENT;
			}
			if (model.S_ZZJGDM != null)
			{
				strSql1.Append("S_ZZJGDM,");
				strSql2.Append("@S_ZZJGDM,");
                lstOleDbParameter.Add(new OleDbParameter("@S_ZZJGDM", OleDbType.VarChar, 16));
                lstOleDbParameter[lstOleDbParameter.Count - 1].Value = model.S_ZZJGDM;
			}
			// Strips the one trailing comma the last included block left on each list. Example:
			// with only JGSY_CODE and MC set, strSql1 goes from 'JGSY_CODE,MC,' to 'JGSY_CODE,MC'
			// and strSql2 from '@JGSY_CODE,@MC,' to '@JGSY_CODE,@MC'. When every field is null
			// both builders are empty and nothing is removed.
			if (strSql1.ToString().EndsWith(","))
			{
				strSql1.Remove(strSql1.ToString().Length-1,1);
			}
			if (strSql2.ToString().EndsWith(","))
			{
				strSql2.Remove(strSql2.ToString().Length-1,1);
			}
			// Assembles the final text; for the two-field example it becomes 'insert into
			// SY_DSH(JGSY_CODE,MC) values (@JGSY_CODE,@MC)' with two parameters in the list. If
			// every field is null the text is 'insert into SY_DSH() values ()' with an empty
			// parameter array, and the outcome is left to the database.
			strSql.Append("insert into SY_DSH(");
			// This repeats the trailing-comma test on the list already trimmed above; each block
			// adds exactly one comma, so after that trim the list no longer ends in one and the
			// else branch appends it as it stands. The values list below behaves the same way.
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
			if (strSql2.ToString().EndsWith(","))
			{
                strSql.Append(strSql2.Remove(strSql2.ToString().Length - 1, 1));
			}
            else
            {
                strSql.Append(strSql2.ToString());
            }
			strSql.Append(")");
			// Runs the insert through DBHelperOleDb.ExecuteSql and returns true only when it
			// reports more than zero affected rows; zero or less gives false, and errors raised by
			// the helper are not caught here.
			int rows=DBHelperOleDb.ExecuteSql(strSql.ToString(),lstOleDbParameter.ToArray()); 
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
		public bool Update(Mimeza.OrgCertificate.Model.SY_DSH model)
		{
			// Overwrites one row with every mapped field of the model. Unlike Add there is no null
			// test: each field is bound whether set or not. The row is chosen by JGSY_CODE and
			// BNS_ID together, the same key GetModel uses, so a model loaded by GetModel, edited
			// and passed back targets the row it came from.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SY_DSH set ");
			// The SET entries from MC through S_ZZJGDM pair with parameters[0] through
			// parameters[66] by position. JGSY_CODE appears only in the WHERE clause, so this
			// statement never changes it.
			strSql.Append("MC=?,");
			strSql.Append("DEMC=?,");
			strSql.Append("MC_GFJC=?,");
			strSql.Append("MC_XGJC=?,");
			strSql.Append("ZGBM=?,");
			strSql.Append("XTLB=?,");
			strSql.Append("JGGG=?,");
			strSql.Append("SYDWLX=?,");
			strSql.Append("JFXS=?,");
			strSql.Append("JGBZWH=?,");
			strSql.Append("JGBZWH_NEW=?,");
			strSql.Append("LDGBZS=?,");
			strSql.Append("R_LDGBZS=?,");
			strSql.Append("S_A_NSJG=?,");
			strSql.Append("S_R_NSJG=?,");
			strSql.Append("S_A_NSJGZS=?,");
			strSql.Append("S_R_NSJGZS=?,");
			strSql.Append("BZRS_ZJ=?,");
			strSql.Append("SYRY_ZJ=?,");
			strSql.Append("BZRS=?,");
			strSql.Append("SYRY=?,");
			strSql.Append("CZBKBZRS=?,");
			strSql.Append("CZBKSYRY=?,");
			strSql.Append("JFZLBZRS=?,");
			strSql.Append("JFZLSYRY=?,");
			strSql.Append("QYGLBZRS=?,");
			strSql.Append("QYHSYRY=?,");
			strSql.Append("QEBKBZRS=?,");
			strSql.Append("QEBKSYRY=?,");
			strSql.Append("CEBTBZRS=?,");
			strSql.Append("CEBTSYRY=?,");
			strSql.Append("S_A_PZJJJC=?,");
			strSql.Append("S_R_PZJJJC=?,");
			strSql.Append("BZBRS=?,");
			strSql.Append("WDBDRRS=?,");
			strSql.Append("GWYDJS=?,");
			strSql.Append("CLSJ=?,");
			strSql.Append("JNJW=?,");
			strSql.Append("FRZSH=?,");
			strSql.Append("IF_JXZ=?,");
			strSql.Append("IF_CHUIGUAN=?,");
			strSql.Append("JGSX=?,");
			strSql.Append("GEO_CODE=?,");
			strSql.Append("HYLB=?,");
			strSql.Append("IF_CG=?,");
			strSql.Append("CG_BZ=?,");
			strSql.Append("CG_ZZ=?,");
			strSql.Append("BWPYRYS=?,");
			strSql.Append("JDRYS=?,");
			strSql.Append("JZRS=?,");
			strSql.Append("YPBZS=?,");
			strSql.Append("YPRYS=?,");
			strSql.Append("BANK=?,");
			strSql.Append("BANKACCOUNTS=?,");
			strSql.Append("INCORPORATOR=?,");
			strSql.Append("JGSY_STATES=?,");
			strSql.Append("S_STANDBY1=?,");
			strSql.Append("S_STANDBY2=?,");
			strSql.Append("S_STANDBY3=?,");
			strSql.Append("S_STANDBY4=?,");
			strSql.Append("QTGZJGS=?,");
			strSql.Append("QTGZJGSYS=?,");
			strSql.Append("QTLDZS=?,");
			strSql.Append("QTLDZZ=?,");
			strSql.Append("DSH_ID=?,");
			strSql.Append("BNS_ID=?,");
			strSql.Append("S_ZZJGDM=?");
			// The two key placeholders are the 68th and 69th ? in the text and take parameters[67]
			// (JGSY_CODE) and parameters[68] (BNS_ID).
			strSql.Append(" where JGSY_CODE=? and BNS_ID=? ");
			// Holds 69 parameters: 67 for the SET columns in the same order as the text above,
			// then the two key values. The names, including ':WHERE_BNS_ID', play no part in
			// binding; inserting a column means adding it at the same position in the text, in
			// this array and in the value assignments, and shifting every later index.
			OleDbParameter[] parameters = {
					new OleDbParameter(":MC", OleDbType.VarChar,500),
					new OleDbParameter(":DEMC", OleDbType.VarChar,500),
					new OleDbParameter(":MC_GFJC", OleDbType.VarChar,500),
					new OleDbParameter(":MC_XGJC", OleDbType.VarChar,500),
					new OleDbParameter(":ZGBM", OleDbType.VarChar,500),
					new OleDbParameter(":XTLB", OleDbType.VarChar,10),
					new OleDbParameter(":JGGG", OleDbType.VarChar,10),
					new OleDbParameter(":SYDWLX", OleDbType.VarChar,10),
					new OleDbParameter(":JFXS", OleDbType.VarChar,10),
					new OleDbParameter(":JGBZWH", OleDbType.VarChar,150),
					new OleDbParameter(":JGBZWH_NEW", OleDbType.VarChar,2000),
					new OleDbParameter(":LDGBZS", OleDbType.Integer,10),
					new OleDbParameter(":R_LDGBZS", OleDbType.Integer,10),
					new OleDbParameter(":S_A_NSJG", OleDbType.Integer,10),
					new OleDbParameter(":S_R_NSJG", OleDbType.Integer,10),
					new OleDbParameter(":S_A_NSJGZS", OleDbType.Integer,10),
					new OleDbParameter(":S_R_NSJGZS", OleDbType.Integer,10),
					new OleDbParameter(":BZRS_ZJ", OleDbType.Integer,10),
					new OleDbParameter(":SYRY_ZJ", OleDbType.Integer,10),
					new OleDbParameter(":BZRS", OleDbType.Integer,10),
					new OleDbParameter(":SYRY", OleDbType.Integer,10),
					new OleDbParameter(":CZBKBZRS", OleDbType.Integer,10),
					new OleDbParameter(":CZBKSYRY", OleDbType.Integer,10),
					new OleDbParameter(":JFZLBZRS", OleDbType.Integer,10),
					new OleDbParameter(":JFZLSYRY", OleDbType.Integer,10),
					new OleDbParameter(":QYGLBZRS", OleDbType.Integer,10),
					new OleDbParameter(":QYHSYRY", OleDbType.Integer,10),
					new OleDbParameter(":QEBKBZRS", OleDbType.Integer,10),
					new OleDbParameter(":QEBKSYRY", OleDbType.Integer,10),
					new OleDbParameter(":CEBTBZRS", OleDbType.Integer,10),
					new OleDbParameter(":CEBTSYRY", OleDbType.Integer,10),
					new OleDbParameter(":S_A_PZJJJC", OleDbType.Integer,10),
					new OleDbParameter(":S_R_PZJJJC", OleDbType.Integer,10),
					new OleDbParameter(":BZBRS", OleDbType.Integer,10),
					new OleDbParameter(":WDBDRRS", OleDbType.Integer,10),
					new OleDbParameter(":GWYDJS", OleDbType.Integer,10),
					new OleDbParameter(":CLSJ", OleDbType.Date),
					new OleDbParameter(":JNJW", OleDbType.Char,1),
					new OleDbParameter(":FRZSH", OleDbType.VarChar,32),
					new OleDbParameter(":IF_JXZ", OleDbType.Char,1),
					new OleDbParameter(":IF_CHUIGUAN", OleDbType.Char,1),
					new OleDbParameter(":JGSX", OleDbType.VarChar,10),
					new OleDbParameter(":GEO_CODE", OleDbType.Char,6),
					new OleDbParameter(":HYLB", OleDbType.Char,6),
					new OleDbParameter(":IF_CG", OleDbType.Integer,2),
					new OleDbParameter(":CG_BZ", OleDbType.Integer,10),
					new OleDbParameter(":CG_ZZ", OleDbType.Integer,10),
					new OleDbParameter(":BWPYRYS", OleDbType.Integer,10),
					new OleDbParameter(":JDRYS", OleDbType.Integer,10),
					new OleDbParameter(":JZRS", OleDbType.Integer,10),
					new OleDbParameter(":YPBZS", OleDbType.Integer,10),
					new OleDbParameter(":YPRYS", OleDbType.Integer,10),
					new OleDbParameter(":BANK", OleDbType.VarChar,100),
					new OleDbParameter(":BANKACCOUNTS", OleDbType.VarChar,100),
					new OleDbParameter(":INCORPORATOR", OleDbType.VarChar,20),
					new OleDbParameter(":JGSY_STATES", OleDbType.VarChar,2),
					new OleDbParameter(":S_STANDBY1", OleDbType.VarChar,100),
					new OleDbParameter(":S_STANDBY2", OleDbType.VarChar,100),
					new OleDbParameter(":S_STANDBY3", OleDbType.VarChar,100),
					new OleDbParameter(":S_STANDBY4", OleDbType.VarChar,100),
					new OleDbParameter(":QTGZJGS", OleDbType.Integer,10),
					new OleDbParameter(":QTGZJGSYS", OleDbType.Integer,10),
					new OleDbParameter(":QTLDZS", OleDbType.Integer,10),
					new OleDbParameter(":QTLDZZ", OleDbType.Integer,10),
					new OleDbParameter(":DSH_ID", OleDbType.VarChar,36),
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,32),
					new OleDbParameter(":S_ZZJGDM", OleDbType.VarChar,16),
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100),
					new OleDbParameter(":WHERE_BNS_ID", OleDbType.VarChar,32)};
			// Copies model fields into the parameters by index; each index must name the same
			// column as the ? at that position in the text. For example parameters[36] is CLSJ,
			// the 37th SET entry.
			parameters[0].Value = model.MC;
			parameters[1].Value = model.DEMC;
			parameters[2].Value = model.MC_GFJC;
			parameters[3].Value = model.MC_XGJC;
			parameters[4].Value = model.ZGBM;
			parameters[5].Value = model.XTLB;
			parameters[6].Value = model.JGGG;
			parameters[7].Value = model.SYDWLX;
			parameters[8].Value = model.JFXS;
			parameters[9].Value = model.JGBZWH;
			parameters[10].Value = model.JGBZWH_NEW;
			parameters[11].Value = model.LDGBZS;
			parameters[12].Value = model.R_LDGBZS;
			parameters[13].Value = model.S_A_NSJG;
			parameters[14].Value = model.S_R_NSJG;
			parameters[15].Value = model.S_A_NSJGZS;
			parameters[16].Value = model.S_R_NSJGZS;
			parameters[17].Value = model.BZRS_ZJ;
			parameters[18].Value = model.SYRY_ZJ;
			parameters[19].Value = model.BZRS;
			parameters[20].Value = model.SYRY;
			parameters[21].Value = model.CZBKBZRS;
			parameters[22].Value = model.CZBKSYRY;
			parameters[23].Value = model.JFZLBZRS;
			parameters[24].Value = model.JFZLSYRY;
			parameters[25].Value = model.QYGLBZRS;
			parameters[26].Value = model.QYHSYRY;
			parameters[27].Value = model.QEBKBZRS;
			parameters[28].Value = model.QEBKSYRY;
			parameters[29].Value = model.CEBTBZRS;
			parameters[30].Value = model.CEBTSYRY;
			parameters[31].Value = model.S_A_PZJJJC;
			parameters[32].Value = model.S_R_PZJJJC;
			parameters[33].Value = model.BZBRS;
			parameters[34].Value = model.WDBDRRS;
			parameters[35].Value = model.GWYDJS;
			parameters[36].Value = model.CLSJ;
			parameters[37].Value = model.JNJW;
			parameters[38].Value = model.FRZSH;
			parameters[39].Value = model.IF_JXZ;
			parameters[40].Value = model.IF_CHUIGUAN;
			parameters[41].Value = model.JGSX;
			parameters[42].Value = model.GEO_CODE;
			parameters[43].Value = model.HYLB;
			parameters[44].Value = model.IF_CG;
			parameters[45].Value = model.CG_BZ;
			parameters[46].Value = model.CG_ZZ;
			parameters[47].Value = model.BWPYRYS;
			parameters[48].Value = model.JDRYS;
			parameters[49].Value = model.JZRS;
			parameters[50].Value = model.YPBZS;
			parameters[51].Value = model.YPRYS;
			parameters[52].Value = model.BANK;
			parameters[53].Value = model.BANKACCOUNTS;
			parameters[54].Value = model.INCORPORATOR;
			parameters[55].Value = model.JGSY_STATES;
			parameters[56].Value = model.S_STANDBY1;
			parameters[57].Value = model.S_STANDBY2;
			parameters[58].Value = model.S_STANDBY3;
			parameters[59].Value = model.S_STANDBY4;
			parameters[60].Value = model.QTGZJGS;
			parameters[61].Value = model.QTGZJGSYS;
			parameters[62].Value = model.QTLDZS;
			parameters[63].Value = model.QTLDZZ;
			parameters[64].Value = model.DSH_ID;
			// model.BNS_ID fills both the BNS_ID SET entry here and the WHERE key at index 68, so
			// the statement writes back the value it matched on and BNS_ID never changes through
			// this method.
			parameters[65].Value = model.BNS_ID;
			parameters[66].Value = model.S_ZZJGDM;
			parameters[67].Value = model.JGSY_CODE;
			parameters[68].Value = model.BNS_ID;

			// Returns true when the helper reports at least one updated row, and false when it
			// reports zero, as happens for a key pair that matches no row.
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
			
			// Deletes by JGSY_CODE alone, so every row with that code is removed whatever its
			// BNS_ID; DeleteZtqk is the method here that narrows the delete to one JGSY_CODE and
			// BNS_ID pair and also clears two related tables.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SY_DSH ");
			strSql.Append(" where JGSY_CODE=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100)			};
			parameters[0].Value = JGSY_CODE;

			// True when the helper reports a positive count of deleted rows, false otherwise.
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
        /// Deletes the rows for one JGSY_CODE and BNS_ID pair from SY_DSH, JGSY_COMMON_DSH and
        /// LXFS_DSH by handing all three statements together to DBHelperOleDb.ExecuteSqlTran; the
        /// method returns that helper's result unchanged.
        /// </summary>
        public bool DeleteZtqk(string jgsy_code, string bns_id) 
        {
            // Maps each SQL text to its parameter array. Hashtable.Add throws on a duplicate key,
            // so each statement text must differ, and a Hashtable gives no guarantee about the
            // order its entries come back in, so none of the three deletes may rely on running
            // before another.
            Hashtable ht = new Hashtable();
            string sqlText = string.Empty;
            sqlText = "delete from SY_DSH where jgsy_code=? and bns_id=?";
            // CreateKeyParameters is called once per statement so each command gets its own
            // parameter objects; a single OleDbParameter cannot belong to two commands' parameter
            // collections at once.
            ht.Add(sqlText, CreateKeyParameters(jgsy_code, bns_id));

            sqlText = "delete from JGSY_COMMON_DSH where jgsy_code=? and bns_id=?";
            ht.Add(sqlText, CreateKeyParameters(jgsy_code, bns_id));

            sqlText = "delete from LXFS_DSH where jgsy_code=? and bns_id=?";
            ht.Add(sqlText, CreateKeyParameters(jgsy_code, bns_id));
            if (!DBHelperOleDb.ExecuteSqlTran(ht)) { return false; }
            return true;
        }

        /// <summary>
        /// Builds the two-parameter key array used by GetModel and DeleteZtqk, ordered jgsy_code
        /// then bns_id to match the 'jgsy_code=? and bns_id=?' placeholders. A null argument is
        /// bound as an empty string instead of null.
        /// </summary>
        private static OleDbParameter[] CreateKeyParameters(string jgsy_code, string bns_id)
        {
            OleDbParameter[] parameters = {
                    new OleDbParameter(":jgsy_code", OleDbType.VarChar,100),
                    new OleDbParameter(":bns_id", OleDbType.VarChar,32)};
            parameters[0].Value = jgsy_code ?? string.Empty;
            parameters[1].Value = bns_id ?? string.Empty;
            return parameters;
        }

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string JGSY_CODElist )
		{
			// Deletes every SY_DSH row whose JGSY_CODE is in JGSY_CODElist, ignoring BNS_ID as
			// Delete does, and returns true when the helper reports at least one deleted row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SY_DSH ");
			List<OleDbParameter> lstOleDbParameter = new List<OleDbParameter>();
			// InListParameters.Bind returns the text placed between the IN parentheses and adds
			// the matching parameters to lstOleDbParameter, which must therefore exist before this
			// line and is passed with the statement below.
			strSql.Append(" where JGSY_CODE in (" + InListParameters.Bind(JGSY_CODElist, lstOleDbParameter) + ")  ");
			int rows=DBHelperOleDb.ExecuteSql(strSql.ToString(),lstOleDbParameter.ToArray());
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
		public Mimeza.OrgCertificate.Model.SY_DSH GetModel(string JGSY_CODE,string bns_id)
		{
			
			// Loads one SY_DSH row by JGSY_CODE and BNS_ID and copies each selected column into a
			// new model, returning null when no row matches. Only Rows[0] is read, so if several
			// rows share the key pair the rest are ignored.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select JGSY_CODE,MC,DEMC,MC_GFJC,MC_XGJC,ZGBM,XTLB,JGGG,SYDWLX,JFXS,JGBZWH,JGBZWH_NEW,LDGBZS,R_LDGBZS,S_A_NSJG,S_R_NSJG,S_A_NSJGZS,S_R_NSJGZS,BZRS_ZJ,SYRY_ZJ,BZRS,SYRY,CZBKBZRS,CZBKSYRY,JFZLBZRS,JFZLSYRY,QYGLBZRS,QYHSYRY,QEBKBZRS,QEBKSYRY,CEBTBZRS,CEBTSYRY,S_A_PZJJJC,S_R_PZJJJC,BZBRS,WDBDRRS,GWYDJS,CLSJ,JNJW,FRZSH,IF_JXZ,IF_CHUIGUAN,JGSX,GEO_CODE,HYLB,IF_CG,CG_BZ,CG_ZZ,BWPYRYS,JDRYS,JZRS,YPBZS,YPRYS,BANK,BANKACCOUNTS,INCORPORATOR,JGSY_STATES,S_STANDBY1,S_STANDBY2,S_STANDBY3,S_STANDBY4,QTGZJGS,QTGZJGSYS,QTLDZS,QTLDZZ,DSH_ID,BNS_ID,S_ZZJGDM from SY_DSH ");
			strSql.Append(" where JGSY_CODE=? and BNS_ID=? ");
			Mimeza.OrgCertificate.Model.SY_DSH model=new Mimeza.OrgCertificate.Model.SY_DSH();
            // The key parameters come from CreateKeyParameters, so a null JGSY_CODE or bns_id is
            // searched for as an empty string; the code reads Tables[0] directly and so expects
            // the helper to return a DataSet with at least one table.
            DataSet ds = DBHelperOleDb.Query(strSql.ToString(), CreateKeyParameters(JGSY_CODE, bns_id));
			// Rows.Count decides between filling a model and returning null; a missing row is not
			// treated as an error here.
			if(ds.Tables[0].Rows.Count>0)
			{
				// For text columns this null test does not filter anything: a database NULL comes
				// back from the DataRow as DBNull.Value, not null, and its ToString() is an empty
				// string, so such fields end up as an empty string rather than null.
				if(ds.Tables[0].Rows[0]["JGSY_CODE"]!=null)
				{
					model.JGSY_CODE=ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
				}
				if(ds.Tables[0].Rows[0]["MC"]!=null)
				{
					model.MC=ds.Tables[0].Rows[0]["MC"].ToString();
				}
				if(ds.Tables[0].Rows[0]["DEMC"]!=null)
				{
					model.DEMC=ds.Tables[0].Rows[0]["DEMC"].ToString();
				}
				if(ds.Tables[0].Rows[0]["MC_GFJC"]!=null)
				{
					model.MC_GFJC=ds.Tables[0].Rows[0]["MC_GFJC"].ToString();
				}
				if(ds.Tables[0].Rows[0]["MC_XGJC"]!=null)
				{
					model.MC_XGJC=ds.Tables[0].Rows[0]["MC_XGJC"].ToString();
				}
				if(ds.Tables[0].Rows[0]["ZGBM"]!=null)
				{
					model.ZGBM=ds.Tables[0].Rows[0]["ZGBM"].ToString();
				}
				if(ds.Tables[0].Rows[0]["XTLB"]!=null)
				{
					model.XTLB=ds.Tables[0].Rows[0]["XTLB"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGGG"]!=null)
				{
					model.JGGG=ds.Tables[0].Rows[0]["JGGG"].ToString();
				}
				if(ds.Tables[0].Rows[0]["SYDWLX"]!=null)
				{
					model.SYDWLX=ds.Tables[0].Rows[0]["SYDWLX"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JFXS"]!=null)
				{
					model.JFXS=ds.Tables[0].Rows[0]["JFXS"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGBZWH"]!=null)
				{
					model.JGBZWH=ds.Tables[0].Rows[0]["JGBZWH"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGBZWH_NEW"]!=null)
				{
					model.JGBZWH_NEW=ds.Tables[0].Rows[0]["JGBZWH_NEW"].ToString();
				}
				// Numeric columns are tested by their text instead: a NULL gives an empty string
				// and the property keeps the value a new model starts with; otherwise the text
				// goes through int.Parse, which throws if it is not a whole number within int
				// range.
				if(ds.Tables[0].Rows[0]["LDGBZS"].ToString()!="")
				{
					model.LDGBZS=int.Parse(ds.Tables[0].Rows[0]["LDGBZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["R_LDGBZS"].ToString()!="")
				{
					model.R_LDGBZS=int.Parse(ds.Tables[0].Rows[0]["R_LDGBZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["S_A_NSJG"].ToString()!="")
				{
					model.S_A_NSJG=int.Parse(ds.Tables[0].Rows[0]["S_A_NSJG"].ToString());
				}
				if(ds.Tables[0].Rows[0]["S_R_NSJG"].ToString()!="")
				{
					model.S_R_NSJG=int.Parse(ds.Tables[0].Rows[0]["S_R_NSJG"].ToString());
				}
				if(ds.Tables[0].Rows[0]["S_A_NSJGZS"].ToString()!="")
				{
					model.S_A_NSJGZS=int.Parse(ds.Tables[0].Rows[0]["S_A_NSJGZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["S_R_NSJGZS"].ToString()!="")
				{
					model.S_R_NSJGZS=int.Parse(ds.Tables[0].Rows[0]["S_R_NSJGZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BZRS_ZJ"].ToString()!="")
				{
					model.BZRS_ZJ=int.Parse(ds.Tables[0].Rows[0]["BZRS_ZJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SYRY_ZJ"].ToString()!="")
				{
					model.SYRY_ZJ=int.Parse(ds.Tables[0].Rows[0]["SYRY_ZJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BZRS"].ToString()!="")
				{
					model.BZRS=int.Parse(ds.Tables[0].Rows[0]["BZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SYRY"].ToString()!="")
				{
					model.SYRY=int.Parse(ds.Tables[0].Rows[0]["SYRY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CZBKBZRS"].ToString()!="")
				{
					model.CZBKBZRS=int.Parse(ds.Tables[0].Rows[0]["CZBKBZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CZBKSYRY"].ToString()!="")
				{
					model.CZBKSYRY=int.Parse(ds.Tables[0].Rows[0]["CZBKSYRY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JFZLBZRS"].ToString()!="")
				{
					model.JFZLBZRS=int.Parse(ds.Tables[0].Rows[0]["JFZLBZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JFZLSYRY"].ToString()!="")
				{
					model.JFZLSYRY=int.Parse(ds.Tables[0].Rows[0]["JFZLSYRY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QYGLBZRS"].ToString()!="")
				{
					model.QYGLBZRS=int.Parse(ds.Tables[0].Rows[0]["QYGLBZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QYHSYRY"].ToString()!="")
				{
					model.QYHSYRY=int.Parse(ds.Tables[0].Rows[0]["QYHSYRY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QEBKBZRS"].ToString()!="")
				{
					model.QEBKBZRS=int.Parse(ds.Tables[0].Rows[0]["QEBKBZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QEBKSYRY"].ToString()!="")
				{
					model.QEBKSYRY=int.Parse(ds.Tables[0].Rows[0]["QEBKSYRY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CEBTBZRS"].ToString()!="")
				{
					model.CEBTBZRS=int.Parse(ds.Tables[0].Rows[0]["CEBTBZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CEBTSYRY"].ToString()!="")
				{
					model.CEBTSYRY=int.Parse(ds.Tables[0].Rows[0]["CEBTSYRY"].ToString());
				}
				if(ds.Tables[0].Rows[0]["S_A_PZJJJC"].ToString()!="")
				{
					model.S_A_PZJJJC=int.Parse(ds.Tables[0].Rows[0]["S_A_PZJJJC"].ToString());
				}
				if(ds.Tables[0].Rows[0]["S_R_PZJJJC"].ToString()!="")
				{
					model.S_R_PZJJJC=int.Parse(ds.Tables[0].Rows[0]["S_R_PZJJJC"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BZBRS"].ToString()!="")
				{
					model.BZBRS=int.Parse(ds.Tables[0].Rows[0]["BZBRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["WDBDRRS"].ToString()!="")
				{
					model.WDBDRRS=int.Parse(ds.Tables[0].Rows[0]["WDBDRRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GWYDJS"].ToString()!="")
				{
					model.GWYDJS=int.Parse(ds.Tables[0].Rows[0]["GWYDJS"].ToString());
				}
				// CLSJ is converted to text and parsed back with DateTime.Parse, both under the
				// current culture; a NULL leaves the property at its initial value.
				if(ds.Tables[0].Rows[0]["CLSJ"].ToString()!="")
				{
					model.CLSJ=DateTime.Parse(ds.Tables[0].Rows[0]["CLSJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JNJW"]!=null)
				{
					model.JNJW=ds.Tables[0].Rows[0]["JNJW"].ToString();
				}
				if(ds.Tables[0].Rows[0]["FRZSH"]!=null)
				{
					model.FRZSH=ds.Tables[0].Rows[0]["FRZSH"].ToString();
				}
				if(ds.Tables[0].Rows[0]["IF_JXZ"]!=null)
				{
					model.IF_JXZ=ds.Tables[0].Rows[0]["IF_JXZ"].ToString();
				}
				if(ds.Tables[0].Rows[0]["IF_CHUIGUAN"]!=null)
				{
					model.IF_CHUIGUAN=ds.Tables[0].Rows[0]["IF_CHUIGUAN"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGSX"]!=null)
				{
					model.JGSX=ds.Tables[0].Rows[0]["JGSX"].ToString();
				}
				if(ds.Tables[0].Rows[0]["GEO_CODE"]!=null)
				{
					model.GEO_CODE=ds.Tables[0].Rows[0]["GEO_CODE"].ToString();
				}
                if (ds.Tables[0].Rows[0]["HYLB"] != null)
                {
                    model.HYLB = ds.Tables[0].Rows[0]["HYLB"].ToString();
                }
				if(ds.Tables[0].Rows[0]["IF_CG"].ToString()!="")
				{
					model.IF_CG=int.Parse(ds.Tables[0].Rows[0]["IF_CG"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CG_BZ"].ToString()!="")
				{
					model.CG_BZ=int.Parse(ds.Tables[0].Rows[0]["CG_BZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CG_ZZ"].ToString()!="")
				{
					model.CG_ZZ=int.Parse(ds.Tables[0].Rows[0]["CG_ZZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BWPYRYS"].ToString()!="")
				{
					model.BWPYRYS=int.Parse(ds.Tables[0].Rows[0]["BWPYRYS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JDRYS"].ToString()!="")
				{
					model.JDRYS=int.Parse(ds.Tables[0].Rows[0]["JDRYS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JZRS"].ToString()!="")
				{
					model.JZRS=int.Parse(ds.Tables[0].Rows[0]["JZRS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["YPBZS"].ToString()!="")
				{
					model.YPBZS=int.Parse(ds.Tables[0].Rows[0]["YPBZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["YPRYS"].ToString()!="")
				{
					model.YPRYS=int.Parse(ds.Tables[0].Rows[0]["YPRYS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BANK"]!=null)
				{
					model.BANK=ds.Tables[0].Rows[0]["BANK"].ToString();
				}
				if(ds.Tables[0].Rows[0]["BANKACCOUNTS"]!=null)
				{
					model.BANKACCOUNTS=ds.Tables[0].Rows[0]["BANKACCOUNTS"].ToString();
				}
				if(ds.Tables[0].Rows[0]["INCORPORATOR"]!=null)
				{
					model.INCORPORATOR=ds.Tables[0].Rows[0]["INCORPORATOR"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGSY_STATES"]!=null)
				{
					model.JGSY_STATES=ds.Tables[0].Rows[0]["JGSY_STATES"].ToString();
				}
				if(ds.Tables[0].Rows[0]["S_STANDBY1"]!=null)
				{
					model.S_STANDBY1=ds.Tables[0].Rows[0]["S_STANDBY1"].ToString();
				}
				if(ds.Tables[0].Rows[0]["S_STANDBY2"]!=null)
				{
					model.S_STANDBY2=ds.Tables[0].Rows[0]["S_STANDBY2"].ToString();
				}
				if(ds.Tables[0].Rows[0]["S_STANDBY3"]!=null)
				{
					model.S_STANDBY3=ds.Tables[0].Rows[0]["S_STANDBY3"].ToString();
				}
				if(ds.Tables[0].Rows[0]["S_STANDBY4"]!=null)
				{
					model.S_STANDBY4=ds.Tables[0].Rows[0]["S_STANDBY4"].ToString();
				}
				if(ds.Tables[0].Rows[0]["QTGZJGS"].ToString()!="")
				{
					model.QTGZJGS=int.Parse(ds.Tables[0].Rows[0]["QTGZJGS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QTGZJGSYS"].ToString()!="")
				{
					model.QTGZJGSYS=int.Parse(ds.Tables[0].Rows[0]["QTGZJGSYS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QTLDZS"].ToString()!="")
				{
					model.QTLDZS=int.Parse(ds.Tables[0].Rows[0]["QTLDZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QTLDZZ"].ToString()!="")
				{
					model.QTLDZZ=int.Parse(ds.Tables[0].Rows[0]["QTLDZZ"].ToString());
				}
				// DSH_ID, BNS_ID and S_ZZJGDM close the list; BNS_ID is read back into the model,
				// so the returned object carries both halves of the key that Update matches on.
				if(ds.Tables[0].Rows[0]["DSH_ID"]!=null)
				{
					model.DSH_ID=ds.Tables[0].Rows[0]["DSH_ID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["BNS_ID"]!=null)
				{
					model.BNS_ID=ds.Tables[0].Rows[0]["BNS_ID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["S_ZZJGDM"]!=null)
				{
					model.S_ZZJGDM=ds.Tables[0].Rows[0]["S_ZZJGDM"].ToString();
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
			// Returns every column GetModel reads, for all rows that satisfy strWhere, as the
			// DataSet from DBHelperOleDb.Query with no mapping to models. The select list repeats
			// GetModel's, so a column added to one belongs in the other as well.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select JGSY_CODE,MC,DEMC,MC_GFJC,MC_XGJC,ZGBM,XTLB,JGGG,SYDWLX,JFXS,JGBZWH,JGBZWH_NEW,LDGBZS,R_LDGBZS,S_A_NSJG,S_R_NSJG,S_A_NSJGZS,S_R_NSJGZS,BZRS_ZJ,SYRY_ZJ,BZRS,SYRY,CZBKBZRS,CZBKSYRY,JFZLBZRS,JFZLSYRY,QYGLBZRS,QYHSYRY,QEBKBZRS,QEBKSYRY,CEBTBZRS,CEBTSYRY,S_A_PZJJJC,S_R_PZJJJC,BZBRS,WDBDRRS,GWYDJS,CLSJ,JNJW,FRZSH,IF_JXZ,IF_CHUIGUAN,JGSX,GEO_CODE,HYLB,IF_CG,CG_BZ,CG_ZZ,BWPYRYS,JDRYS,JZRS,YPBZS,YPRYS,BANK,BANKACCOUNTS,INCORPORATOR,JGSY_STATES,S_STANDBY1,S_STANDBY2,S_STANDBY3,S_STANDBY4,QTGZJGS,QTGZJGSYS,QTLDZS,QTLDZZ,DSH_ID,BNS_ID,S_ZZJGDM ");
			strSql.Append(" FROM SY_DSH ");
			// strWhere is appended after 'where' exactly as given, so it has to be a complete
			// condition in the database's SQL dialect; an empty or all-blank string returns the
			// whole table, and a null one throws when Trim is called.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This Query overload takes only the SQL text, so no parameters are bound for the
			// filter.
			return DBHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
