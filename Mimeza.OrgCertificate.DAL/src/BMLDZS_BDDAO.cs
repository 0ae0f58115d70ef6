/*
 * Maps rows of the BMLDZS_BD table to and from the BMLDZS_BD model over OLE DB: existence check,
 * insert, update, single and list delete, single-row load, filtered list, and a totals query
 * chosen by unit type. Each method builds its SQL in a StringBuilder and hands it to DBHelperOleDb
 * together with an OleDbParameter array. Statements use positional "?" markers, so each array must
 * list its parameters in the same order as the markers appear in the SQL text; the ":NAME" strings
 * only label them. Reading methods parse row 0 column by column, leaving the model's default value
 * wherever a column comes back empty. The class keeps no state, so calls can be made in any order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
using System.Data.SqlClient;

namespace Mimeza.OrgCertificate.DAL
{
	/// <summary>
	/// 数据访问类:BMLDZS_BDDAO
	/// </summary>
	public class BMLDZS_BDDAO
	{
		/// <summary>
		/// Holds no fields, so there is nothing to set up and one instance can be reused for every
		/// call.
		/// </summary>
		public BMLDZS_BDDAO()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BD_ID)
		{
			// Counts the rows whose key equals BD_ID; the count query and its single parameter are
			// handed to DBHelperOleDb.Exists, which produces the bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from BMLDZS_BD");
			strSql.Append(" where BD_ID=? ");
				// One VarChar(50) parameter fills the lone "?" in the where clause; a key longer
				// than 50 characters does not fit this declared size.
				OleDbParameter[] parameters = {
					new OleDbParameter(":BD_ID", OleDbType.VarChar,50)			};
			parameters[0].Value = BD_ID;

			// The caller gets whatever DBHelperOleDb.Exists decides from the count, for example
			// true when BD_ID matches one row.
			return DBHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Mimeza.OrgCertificate.Model.BMLDZS_BD model)
		{
			// Inserts one row from every model property, BD_ID included; no existence check comes
			// first, so a repeated key reaches the database as is.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into BMLDZS_BD(");
			// The order of this column list is the order the parameters array below must follow,
			// because OLE DB binds "?" markers by position.
			strSql.Append("BD_ID,JGSY_CODE,ZSZJ,LDZSXJ,LDZS,BMLDZZBZ,BMLDFZBZ,BMQTLDBZ,SZSBZ,NSLDZZBZ,NSLDFZBZ,HDLDZSZJ,SBJZZBZ,SBJFZBZ,TJJZZBZ,TJJFZBZ,XCJZZBZ,XCJFZBZ,XKJZZBZ,XKJFZBZ,GJZZBZ,LDZSGPZJ,BMLDZSGPS,NSLDZSGPS,FLDZS,FLDZSZJ,XSYBZ,FXSYBZ,DYYBZ,FDYYBZ,ZRKYBZ,FZRKYBZ,KYBZ,BSYBZ,BDJBZ,STANDBY1,STANDBY2,GJFZBZ,NSLDZZBZ2,NSLDFZBZ2,GJJZZBZ,GJJFZBZ,QTLDZS,WDJBZS,QTBZS,FLDQTBZS)");
			strSql.Append(" values (");
			// One "?" per listed column; adding or removing a column means changing this string,
			// the column list and the parameters array together.
			strSql.Append("?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)");
			// 46 parameters, indices 0 to 45: two VarChar keys (BD_ID size 50, JGSY_CODE size 100)
			// followed by 44 Integer counts.
			OleDbParameter[] parameters = {
					new OleDbParameter(":BD_ID", OleDbType.VarChar,50),
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100),
					new OleDbParameter(":ZSZJ", OleDbType.Integer,10),
					new OleDbParameter(":LDZSXJ", OleDbType.Integer,10),
					new OleDbParameter(":LDZS", OleDbType.Integer,10),
					new OleDbParameter(":BMLDZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":BMLDFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":BMQTLDBZ", OleDbType.Integer,10),
					new OleDbParameter(":SZSBZ", OleDbType.Integer,10),
					new OleDbParameter(":NSLDZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":NSLDFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":HDLDZSZJ", OleDbType.Integer,10),
					new OleDbParameter(":SBJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":SBJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":TJJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":TJJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XCJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XCJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XKJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XKJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":GJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":LDZSGPZJ", OleDbType.Integer,10),
					new OleDbParameter(":BMLDZSGPS", OleDbType.Integer,10),
					new OleDbParameter(":NSLDZSGPS", OleDbType.Integer,10),
					new OleDbParameter(":FLDZS", OleDbType.Integer,10),
					new OleDbParameter(":FLDZSZJ", OleDbType.Integer,10),
					new OleDbParameter(":XSYBZ", OleDbType.Integer,10),
					new OleDbParameter(":FXSYBZ", OleDbType.Integer,10),
					new OleDbParameter(":DYYBZ", OleDbType.Integer,10),
					new OleDbParameter(":FDYYBZ", OleDbType.Integer,10),
					new OleDbParameter(":ZRKYBZ", OleDbType.Integer,10),
					new OleDbParameter(":FZRKYBZ", OleDbType.Integer,10),
					new OleDbParameter(":KYBZ", OleDbType.Integer,10),
					new OleDbParameter(":BSYBZ", OleDbType.Integer,10),
					new OleDbParameter(":BDJBZ", OleDbType.Integer,10),
					new OleDbParameter(":STANDBY1", OleDbType.Integer,10),
					new OleDbParameter(":STANDBY2", OleDbType.Integer,10),
					new OleDbParameter(":GJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":NSLDZZBZ2", OleDbType.Integer,10),
					new OleDbParameter(":NSLDFZBZ2", OleDbType.Integer,10),
					new OleDbParameter(":GJJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":GJJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":QTLDZS", OleDbType.Integer,10),
					new OleDbParameter(":WDJBZS", OleDbType.Integer,10),
					new OleDbParameter(":QTBZS", OleDbType.Integer,10),
					new OleDbParameter(":FLDQTBZS", OleDbType.Integer,10)};
			// Values are copied by index, so index n here must belong to the nth column named
			// above; swapping two lines stores each value in the other's column without any error.
			parameters[0].Value = model.BD_ID;
			parameters[1].Value = model.JGSY_CODE;
			parameters[2].Value = model.ZSZJ;
			parameters[3].Value = model.LDZSXJ;
			parameters[4].Value = model.LDZS;
			parameters[5].Value = model.BMLDZZBZ;
			parameters[6].Value = model.BMLDFZBZ;
			parameters[7].Value = model.BMQTLDBZ;
			parameters[8].Value = model.SZSBZ;
			parameters[9].Value = model.NSLDZZBZ;
			parameters[10].Value = model.NSLDFZBZ;
			parameters[11].Value = model.HDLDZSZJ;
			parameters[12].Value = model.SBJZZBZ;
			parameters[13].Value = model.SBJFZBZ;
			parameters[14].Value = model.TJJZZBZ;
			parameters[15].Value = model.TJJFZBZ;
			parameters[16].Value = model.XCJZZBZ;
			parameters[17].Value = model.XCJFZBZ;
			parameters[18].Value = model.XKJZZBZ;
			parameters[19].Value = model.XKJFZBZ;
			parameters[20].Value = model.GJZZBZ;
			parameters[21].Value = model.LDZSGPZJ;
			parameters[22].Value = model.BMLDZSGPS;
			parameters[23].Value = model.NSLDZSGPS;
			parameters[24].Value = model.FLDZS;
			parameters[25].Value = model.FLDZSZJ;
			parameters[26].Value = model.XSYBZ;
			parameters[27].Value = model.FXSYBZ;
			parameters[28].Value = model.DYYBZ;
			parameters[29].Value = model.FDYYBZ;
			parameters[30].Value = model.ZRKYBZ;
			parameters[31].Value = model.FZRKYBZ;
			parameters[32].Value = model.KYBZ;
			parameters[33].Value = model.BSYBZ;
			parameters[34].Value = model.BDJBZ;
			parameters[35].Value = model.STANDBY1;
			parameters[36].Value = model.STANDBY2;
			parameters[37].Value = model.GJFZBZ;
			parameters[38].Value = model.NSLDZZBZ2;
			parameters[39].Value = model.NSLDFZBZ2;
			parameters[40].Value = model.GJJZZBZ;
			parameters[41].Value = model.GJJFZBZ;
			parameters[42].Value = model.QTLDZS;
			parameters[43].Value = model.WDJBZS;
			parameters[44].Value = model.QTBZS;
			parameters[45].Value = model.FLDQTBZS;

			// The affected-row count returned by ExecuteSql is not used, so the caller gets no
			// sign of how many rows were written.
			DBHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Mimeza.OrgCertificate.Model.BMLDZS_BD model)
		{
			// Rewrites every column of the row whose BD_ID matches model.BD_ID; the key column
			// itself is only matched, never changed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update BMLDZS_BD set ");
			// Each "col=?" pair adds one positional marker; the set list ends without a trailing
			// comma at FLDQTBZS before the where clause.
			strSql.Append("JGSY_CODE=?,");
			strSql.Append("ZSZJ=?,");
			strSql.Append("LDZSXJ=?,");
			strSql.Append("LDZS=?,");
			strSql.Append("BMLDZZBZ=?,");
			strSql.Append("BMLDFZBZ=?,");
			strSql.Append("BMQTLDBZ=?,");
			strSql.Append("SZSBZ=?,");
			strSql.Append("NSLDZZBZ=?,");
			strSql.Append("NSLDFZBZ=?,");
			strSql.Append("HDLDZSZJ=?,");
			strSql.Append("SBJZZBZ=?,");
			strSql.Append("SBJFZBZ=?,");
			strSql.Append("TJJZZBZ=?,");
			strSql.Append("TJJFZBZ=?,");
			strSql.Append("XCJZZBZ=?,");
			strSql.Append("XCJFZBZ=?,");
			strSql.Append("XKJZZBZ=?,");
			strSql.Append("XKJFZBZ=?,");
			strSql.Append("GJZZBZ=?,");
			strSql.Append("LDZSGPZJ=?,");
			strSql.Append("BMLDZSGPS=?,");
			strSql.Append("NSLDZSGPS=?,");
			strSql.Append("FLDZS=?,");
			strSql.Append("FLDZSZJ=?,");
			strSql.Append("XSYBZ=?,");
			strSql.Append("FXSYBZ=?,");
			strSql.Append("DYYBZ=?,");
			strSql.Append("FDYYBZ=?,");
			strSql.Append("ZRKYBZ=?,");
			strSql.Append("FZRKYBZ=?,");
			strSql.Append("KYBZ=?,");
			strSql.Append("BSYBZ=?,");
			strSql.Append("BDJBZ=?,");
			strSql.Append("STANDBY1=?,");
			strSql.Append("STANDBY2=?,");
			strSql.Append("GJFZBZ=?,");
			strSql.Append("NSLDZZBZ2=?,");
			strSql.Append("NSLDFZBZ2=?,");
			strSql.Append("GJJZZBZ=?,");
			strSql.Append("GJJFZBZ=?,");
			strSql.Append("QTLDZS=?,");
			strSql.Append("WDJBZS=?,");
			strSql.Append("QTBZS=?,");
			strSql.Append("FLDQTBZS=?");
			// The key marker comes last in the statement, which is why BD_ID is the last parameter
			// in the array below instead of the first as in Add.
			strSql.Append(" where BD_ID=? ");
			// The same 46 parameter definitions as in Add, rotated so JGSY_CODE is at index 0 and
			// BD_ID at index 45 to follow the marker order of this statement.
			OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100),
					new OleDbParameter(":ZSZJ", OleDbType.Integer,10),
					new OleDbParameter(":LDZSXJ", OleDbType.Integer,10),
					new OleDbParameter(":LDZS", OleDbType.Integer,10),
					new OleDbParameter(":BMLDZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":BMLDFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":BMQTLDBZ", OleDbType.Integer,10),
					new OleDbParameter(":SZSBZ", OleDbType.Integer,10),
					new OleDbParameter(":NSLDZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":NSLDFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":HDLDZSZJ", OleDbType.Integer,10),
					new OleDbParameter(":SBJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":SBJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":TJJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":TJJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XCJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XCJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XKJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":XKJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":GJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":LDZSGPZJ", OleDbType.Integer,10),
					new OleDbParameter(":BMLDZSGPS", OleDbType.Integer,10),
					new OleDbParameter(":NSLDZSGPS", OleDbType.Integer,10),
					new OleDbParameter(":FLDZS", OleDbType.Integer,10),
					new OleDbParameter(":FLDZSZJ", OleDbType.Integer,10),
					new OleDbParameter(":XSYBZ", OleDbType.Integer,10),
					new OleDbParameter(":FXSYBZ", OleDbType.Integer,10),
					new OleDbParameter(":DYYBZ", OleDbType.Integer,10),
					new OleDbParameter(":FDYYBZ", OleDbType.Integer,10),
					new OleDbParameter(":ZRKYBZ", OleDbType.Integer,10),
					new OleDbParameter(":FZRKYBZ", OleDbType.Integer,10),
					new OleDbParameter(":KYBZ", OleDbType.Integer,10),
					new OleDbParameter(":BSYBZ", OleDbType.Integer,10),
					new OleDbParameter(":BDJBZ", OleDbType.Integer,10),
					new OleDbParameter(":STANDBY1", OleDbType.Integer,10),
					new OleDbParameter(":STANDBY2", OleDbType.Integer,10),
					new OleDbParameter(":GJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":NSLDZZBZ2", OleDbType.Integer,10),
					new OleDbParameter(":NSLDFZBZ2", OleDbType.Integer,10),
					new OleDbParameter(":GJJZZBZ", OleDbType.Integer,10),
					new OleDbParameter(":GJJFZBZ", OleDbType.Integer,10),
					new OleDbParameter(":QTLDZS", OleDbType.Integer,10),
					new OleDbParameter(":WDJBZS", OleDbType.Integer,10),
					new OleDbParameter(":QTBZS", OleDbType.Integer,10),
					new OleDbParameter(":FLDQTBZS", OleDbType.Integer,10),
					new OleDbParameter(":BD_ID", OleDbType.VarChar,50)};
			// Each index is one lower than in Add because BD_ID moved to the end; for example ZSZJ
			// is index 2 in Add and index 1 here.
			parameters[0].Value = model.JGSY_CODE;
			parameters[1].Value = model.ZSZJ;
			parameters[2].Value = model.LDZSXJ;
			parameters[3].Value = model.LDZS;
			parameters[4].Value = model.BMLDZZBZ;
			parameters[5].Value = model.BMLDFZBZ;
			parameters[6].Value = model.BMQTLDBZ;
			parameters[7].Value = model.SZSBZ;
			parameters[8].Value = model.NSLDZZBZ;
			parameters[9].Value = model.NSLDFZBZ;
			parameters[10].Value = model.HDLDZSZJ;
			parameters[11].Value = model.SBJZZBZ;
			parameters[12].Value = model.SBJFZBZ;
			parameters[13].Value = model.TJJZZBZ;
			parameters[14].Value = model.TJJFZBZ;
			parameters[15].Value = model.XCJZZBZ;
			parameters[16].Value = model.XCJFZBZ;
			parameters[17].Value = model.XKJZZBZ;
			parameters[18].Value = model.XKJFZBZ;
			parameters[19].Value = model.GJZZBZ;
			parameters[20].Value = model.LDZSGPZJ;
			parameters[21].Value = model.BMLDZSGPS;
			parameters[22].Value = model.NSLDZSGPS;
			parameters[23].Value = model.FLDZS;
			parameters[24].Value = model.FLDZSZJ;
			parameters[25].Value = model.XSYBZ;
			parameters[26].Value = model.FXSYBZ;
			parameters[27].Value = model.DYYBZ;
			parameters[28].Value = model.FDYYBZ;
			parameters[29].Value = model.ZRKYBZ;
			parameters[30].Value = model.FZRKYBZ;
			parameters[31].Value = model.KYBZ;
			parameters[32].Value = model.BSYBZ;
			parameters[33].Value = model.BDJBZ;
			parameters[34].Value = model.STANDBY1;
			parameters[35].Value = model.STANDBY2;
			parameters[36].Value = model.GJFZBZ;
			parameters[37].Value = model.NSLDZZBZ2;
			parameters[38].Value = model.NSLDFZBZ2;
			parameters[39].Value = model.GJJZZBZ;
			parameters[40].Value = model.GJJFZBZ;
			parameters[41].Value = model.QTLDZS;
			parameters[42].Value = model.WDJBZS;
			parameters[43].Value = model.QTBZS;
			parameters[44].Value = model.FLDQTBZS;
			// Binds the key to the final "?" in "where BD_ID=?".
			parameters[45].Value = model.BD_ID;

			// Returns true when at least one row was changed; an unknown BD_ID updates nothing and
			// gives false without an exception.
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
		public bool Delete(string BD_ID)
		{
			
			// Deletes the row with this key; as with Update, the result is true only when the
			// delete touched at least one row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from BMLDZS_BD ");
			strSql.Append(" where BD_ID=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":BD_ID", OleDbType.VarChar,50)			};
			parameters[0].Value = BD_ID;

			// A key with no matching row gives 0 rows and so false.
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string BD_IDlist )
		{
			// Deletes several rows in one statement whose key set comes from the BD_IDlist string.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from BMLDZS_BD ");
			List<OleDbParameter> parameters = new List<OleDbParameter>();
			// InListParameters.Bind receives the raw list and the empty parameters list, and its
			// returned text is placed between the brackets of "in (...)".
			strSql.Append(" where BD_ID in (" + InListParameters.Bind(BD_IDlist, parameters) + ")  ");
			// The list Bind was given is turned into the array that is sent with the statement, so
			// whatever it holds after Bind becomes the command's parameters in order.
			int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(), parameters.ToArray());
			// True when one or more rows were deleted; a list matching nothing gives false.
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
		public Mimeza.OrgCertificate.Model.BMLDZS_BD GetModel(string BD_ID)
		{
			
			// Loads one row by key, reading all 46 columns in the same order as Add inserts them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BD_ID,JGSY_CODE,ZSZJ,LDZSXJ,LDZS,BMLDZZBZ,BMLDFZBZ,BMQTLDBZ,SZSBZ,NSLDZZBZ,NSLDFZBZ,HDLDZSZJ,SBJZZBZ,SBJFZBZ,TJJZZBZ,TJJFZBZ,XCJZZBZ,XCJFZBZ,XKJZZBZ,XKJFZBZ,GJZZBZ,LDZSGPZJ,BMLDZSGPS,NSLDZSGPS,FLDZS,FLDZSZJ,XSYBZ,FXSYBZ,DYYBZ,FDYYBZ,ZRKYBZ,FZRKYBZ,KYBZ,BSYBZ,BDJBZ,STANDBY1,STANDBY2,GJFZBZ,NSLDZZBZ2,NSLDFZBZ2,GJJZZBZ,GJJFZBZ,QTLDZS,WDJBZS,QTBZS,FLDQTBZS from BMLDZS_BD ");
			strSql.Append(" where BD_ID=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":BD_ID", OleDbType.VarChar,50)			};
			parameters[0].Value = BD_ID;

			// The model is created before the query runs, but it is only returned when a row is
			// found.
			Mimeza.OrgCertificate.Model.BMLDZS_BD model=new Mimeza.OrgCertificate.Model.BMLDZS_BD();
			// Query returns a DataSet; only Tables[0] is read, and only its first row even if
			// several rows had the same key.
			DataSet ds=DBHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL comes back as DBNull.Value, not null, so this test passes and
				// ToString turns it into an empty string for both text keys.
				if(ds.Tables[0].Rows[0]["BD_ID"]!=null)
				{
					model.BD_ID=ds.Tables[0].Rows[0]["BD_ID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGSY_CODE"]!=null)
				{
					model.JGSY_CODE=ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
				}
				// Integer columns are only parsed when their text is non-empty; a NULL column
				// leaves the model property at its default. int.Parse throws FormatException for
				// text that is not an integer and OverflowException for values outside the int
				// range.
				if(ds.Tables[0].Rows[0]["ZSZJ"].ToString()!="")
				{
					model.ZSZJ=int.Parse(ds.Tables[0].Rows[0]["ZSZJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["LDZSXJ"].ToString()!="")
				{
					model.LDZSXJ=int.Parse(ds.Tables[0].Rows[0]["LDZSXJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["LDZS"].ToString()!="")
				{
					model.LDZS=int.Parse(ds.Tables[0].Rows[0]["LDZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BMLDZZBZ"].ToString()!="")
				{
					model.BMLDZZBZ=int.Parse(ds.Tables[0].Rows[0]["BMLDZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BMLDFZBZ"].ToString()!="")
				{
					model.BMLDFZBZ=int.Parse(ds.Tables[0].Rows[0]["BMLDFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BMQTLDBZ"].ToString()!="")
				{
					model.BMQTLDBZ=int.Parse(ds.Tables[0].Rows[0]["BMQTLDBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SZSBZ"].ToString()!="")
				{
					model.SZSBZ=int.Parse(ds.Tables[0].Rows[0]["SZSBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NSLDZZBZ"].ToString()!="")
				{
					model.NSLDZZBZ=int.Parse(ds.Tables[0].Rows[0]["NSLDZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NSLDFZBZ"].ToString()!="")
				{
					model.NSLDFZBZ=int.Parse(ds.Tables[0].Rows[0]["NSLDFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HDLDZSZJ"].ToString()!="")
				{
					model.HDLDZSZJ=int.Parse(ds.Tables[0].Rows[0]["HDLDZSZJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SBJZZBZ"].ToString()!="")
				{
					model.SBJZZBZ=int.Parse(ds.Tables[0].Rows[0]["SBJZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SBJFZBZ"].ToString()!="")
				{
					model.SBJFZBZ=int.Parse(ds.Tables[0].Rows[0]["SBJFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["TJJZZBZ"].ToString()!="")
				{
					model.TJJZZBZ=int.Parse(ds.Tables[0].Rows[0]["TJJZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["TJJFZBZ"].ToString()!="")
				{
					model.TJJFZBZ=int.Parse(ds.Tables[0].Rows[0]["TJJFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["XCJZZBZ"].ToString()!="")
				{
					model.XCJZZBZ=int.Parse(ds.Tables[0].Rows[0]["XCJZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["XCJFZBZ"].ToString()!="")
				{
					model.XCJFZBZ=int.Parse(ds.Tables[0].Rows[0]["XCJFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["XKJZZBZ"].ToString()!="")
				{
					model.XKJZZBZ=int.Parse(ds.Tables[0].Rows[0]["XKJZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["XKJFZBZ"].ToString()!="")
				{
					model.XKJFZBZ=int.Parse(ds.Tables[0].Rows[0]["XKJFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GJZZBZ"].ToString()!="")
				{
					model.GJZZBZ=int.Parse(ds.Tables[0].Rows[0]["GJZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["LDZSGPZJ"].ToString()!="")
				{
					model.LDZSGPZJ=int.Parse(ds.Tables[0].Rows[0]["LDZSGPZJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BMLDZSGPS"].ToString()!="")
				{
					model.BMLDZSGPS=int.Parse(ds.Tables[0].Rows[0]["BMLDZSGPS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NSLDZSGPS"].ToString()!="")
				{
					model.NSLDZSGPS=int.Parse(ds.Tables[0].Rows[0]["NSLDZSGPS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FLDZS"].ToString()!="")
				{
					model.FLDZS=int.Parse(ds.Tables[0].Rows[0]["FLDZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FLDZSZJ"].ToString()!="")
				{
					model.FLDZSZJ=int.Parse(ds.Tables[0].Rows[0]["FLDZSZJ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["XSYBZ"].ToString()!="")
				{
					model.XSYBZ=int.Parse(ds.Tables[0].Rows[0]["XSYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FXSYBZ"].ToString()!="")
				{
					model.FXSYBZ=int.Parse(ds.Tables[0].Rows[0]["FXSYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["DYYBZ"].ToString()!="")
				{
					model.DYYBZ=int.Parse(ds.Tables[0].Rows[0]["DYYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FDYYBZ"].ToString()!="")
				{
					model.FDYYBZ=int.Parse(ds.Tables[0].Rows[0]["FDYYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ZRKYBZ"].ToString()!="")
				{
					model.ZRKYBZ=int.Parse(ds.Tables[0].Rows[0]["ZRKYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FZRKYBZ"].ToString()!="")
				{
					model.FZRKYBZ=int.Parse(ds.Tables[0].Rows[0]["FZRKYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["KYBZ"].ToString()!="")
				{
					model.KYBZ=int.Parse(ds.Tables[0].Rows[0]["KYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BSYBZ"].ToString()!="")
				{
					model.BSYBZ=int.Parse(ds.Tables[0].Rows[0]["BSYBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BDJBZ"].ToString()!="")
				{
					model.BDJBZ=int.Parse(ds.Tables[0].Rows[0]["BDJBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["STANDBY1"].ToString()!="")
				{
					model.STANDBY1=int.Parse(ds.Tables[0].Rows[0]["STANDBY1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["STANDBY2"].ToString()!="")
				{
					model.STANDBY2=int.Parse(ds.Tables[0].Rows[0]["STANDBY2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GJFZBZ"].ToString()!="")
				{
					model.GJFZBZ=int.Parse(ds.Tables[0].Rows[0]["GJFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NSLDZZBZ2"].ToString()!="")
				{
					model.NSLDZZBZ2=int.Parse(ds.Tables[0].Rows[0]["NSLDZZBZ2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NSLDFZBZ2"].ToString()!="")
				{
					model.NSLDFZBZ2=int.Parse(ds.Tables[0].Rows[0]["NSLDFZBZ2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GJJZZBZ"].ToString()!="")
				{
					model.GJJZZBZ=int.Parse(ds.Tables[0].Rows[0]["GJJZZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GJJFZBZ"].ToString()!="")
				{
					model.GJJFZBZ=int.Parse(ds.Tables[0].Rows[0]["GJJFZBZ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QTLDZS"].ToString()!="")
				{
					model.QTLDZS=int.Parse(ds.Tables[0].Rows[0]["QTLDZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["WDJBZS"].ToString()!="")
				{
					model.WDJBZS=int.Parse(ds.Tables[0].Rows[0]["WDJBZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["QTBZS"].ToString()!="")
				{
					model.QTBZS=int.Parse(ds.Tables[0].Rows[0]["QTBZS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FLDQTBZS"].ToString()!="")
				{
					model.FLDQTBZS=int.Parse(ds.Tables[0].Rows[0]["FLDQTBZS"].ToString());
				}
				// Returned only when a row existed; every column that was NULL keeps whatever
				// default the model gives it.
				return model;
			}
			else
			{
				// No row for this key gives null rather than an empty model, so callers must check
				// for null before reading properties.
				return null;
			}
		}
		/// <summary>
		/// Produces a totals model for one unit by running a stored SQL template picked by
		/// jgsy_type; the result fills the same model type as GetModel but without BD_ID,
		/// JGSY_CODE, STANDBY1 or STANDBY2.
		/// </summary>
		public Mimeza.OrgCertificate.Model.BMLDZS_BD GetTotalNumber(string JGSY_CODE, string jgsy_type, string BNS_ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Both text values are quote-doubled before being formatted into the template, because
			// this statement is sent with no OleDbParameter array.
			JGSY_CODE = QuoteLiteral(JGSY_CODE);
			BNS_ID = QuoteLiteral(BNS_ID);
			
			// "12" and "10" pick their own templates; every other value, including null or an
			// empty string, falls through to the DataManage.GetZSXYSofZGBM template.
			if (jgsy_type == "12")
			{
				// The template text comes from SqlConfig by key; format slots {0} to {4} receive
				// JGSY_CODE, BNS_ID, JGSY_CODE, BNS_ID, BNS_ID in that order, so a template may
				// repeat each value. A null argument is formatted as empty text.
				strSql.AppendFormat(SqlConfig.GetSql("DataManage.GetZSXYSofSYDW"),
									JGSY_CODE,BNS_ID,JGSY_CODE,BNS_ID,BNS_ID);
			}
			else if (jgsy_type == "10")
			{
				// Same argument order as the "12" branch, only the template key differs.
				strSql.AppendFormat(SqlConfig.GetSql("DataManage.GetZSXYSofJDXZ"),
									JGSY_CODE,BNS_ID,JGSY_CODE,BNS_ID,BNS_ID);
			}
			else
			{
				// Default branch with the same five arguments; the chosen template must produce
				// one row that contains every column read below.
				strSql.AppendFormat(SqlConfig.GetSql("DataManage.GetZSXYSofZGBM"),
									JGSY_CODE,BNS_ID,JGSY_CODE,BNS_ID,BNS_ID);
			}
			
            Mimeza.OrgCertificate.Model.BMLDZS_BD model = new Mimeza.OrgCertificate.Model.BMLDZS_BD();
            // Sent as plain text with no parameters, so the quote doubling above is the only
            // change made to the caller's values.
            DataSet ds = DBHelperOleDb.Query(strSql.ToString());
            // Only the first row is read; a template that returns no rows makes the method return
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Reading a column by name throws ArgumentException if the template's result has
                // no column of that name, so every name read here must appear in all three
                // templates.
                if (ds.Tables[0].Rows[0]["ZSZJ"].ToString() != "")
                {
                    model.ZSZJ = int.Parse(ds.Tables[0].Rows[0]["ZSZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LDZSXJ"].ToString() != "")
                {
                    model.LDZSXJ = int.Parse(ds.Tables[0].Rows[0]["LDZSXJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LDZS"].ToString() != "")
                {
                    model.LDZS = int.Parse(ds.Tables[0].Rows[0]["LDZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BMLDZZBZ"].ToString() != "")
                {
                    model.BMLDZZBZ = int.Parse(ds.Tables[0].Rows[0]["BMLDZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BMLDFZBZ"].ToString() != "")
                {
                    model.BMLDFZBZ = int.Parse(ds.Tables[0].Rows[0]["BMLDFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BMQTLDBZ"].ToString() != "")
                {
                    model.BMQTLDBZ = int.Parse(ds.Tables[0].Rows[0]["BMQTLDBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SZSBZ"].ToString() != "")
                {
                    model.SZSBZ = int.Parse(ds.Tables[0].Rows[0]["SZSBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NSLDZZBZ"].ToString() != "")
                {
                    model.NSLDZZBZ = int.Parse(ds.Tables[0].Rows[0]["NSLDZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NSLDFZBZ"].ToString() != "")
                {
                    model.NSLDFZBZ = int.Parse(ds.Tables[0].Rows[0]["NSLDFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HDLDZSZJ"].ToString() != "")
                {
                    model.HDLDZSZJ = int.Parse(ds.Tables[0].Rows[0]["HDLDZSZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SBJZZBZ"].ToString() != "")
                {
                    model.SBJZZBZ = int.Parse(ds.Tables[0].Rows[0]["SBJZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SBJFZBZ"].ToString() != "")
                {
                    model.SBJFZBZ = int.Parse(ds.Tables[0].Rows[0]["SBJFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["TJJZZBZ"].ToString() != "")
                {
                    model.TJJZZBZ = int.Parse(ds.Tables[0].Rows[0]["TJJZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["TJJFZBZ"].ToString() != "")
                {
                    model.TJJFZBZ = int.Parse(ds.Tables[0].Rows[0]["TJJFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["XCJZZBZ"].ToString() != "")
                {
                    model.XCJZZBZ = int.Parse(ds.Tables[0].Rows[0]["XCJZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["XCJFZBZ"].ToString() != "")
                {
                    model.XCJFZBZ = int.Parse(ds.Tables[0].Rows[0]["XCJFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["XKJZZBZ"].ToString() != "")
                {
                    model.XKJZZBZ = int.Parse(ds.Tables[0].Rows[0]["XKJZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["XKJFZBZ"].ToString() != "")
                {
                    model.XKJFZBZ = int.Parse(ds.Tables[0].Rows[0]["XKJFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["GJZZBZ"].ToString() != "")
                {
                    model.GJZZBZ = int.Parse(ds.Tables[0].Rows[0]["GJZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LDZSGPZJ"].ToString() != "")
                {
                    model.LDZSGPZJ = int.Parse(ds.Tables[0].Rows[0]["LDZSGPZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BMLDZSGPS"].ToString() != "")
                {
                    model.BMLDZSGPS = int.Parse(ds.Tables[0].Rows[0]["BMLDZSGPS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NSLDZSGPS"].ToString() != "")
                {
                    model.NSLDZSGPS = int.Parse(ds.Tables[0].Rows[0]["NSLDZSGPS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FLDZS"].ToString() != "")
                {
                    model.FLDZS = int.Parse(ds.Tables[0].Rows[0]["FLDZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FLDZSZJ"].ToString() != "")
                {
                    model.FLDZSZJ = int.Parse(ds.Tables[0].Rows[0]["FLDZSZJ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["XSYBZ"].ToString() != "")
                {
                    model.XSYBZ = int.Parse(ds.Tables[0].Rows[0]["XSYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FXSYBZ"].ToString() != "")
                {
                    model.FXSYBZ = int.Parse(ds.Tables[0].Rows[0]["FXSYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["DYYBZ"].ToString() != "")
                {
                    model.DYYBZ = int.Parse(ds.Tables[0].Rows[0]["DYYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FDYYBZ"].ToString() != "")
                {
                    model.FDYYBZ = int.Parse(ds.Tables[0].Rows[0]["FDYYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ZRKYBZ"].ToString() != "")
                {
                    model.ZRKYBZ = int.Parse(ds.Tables[0].Rows[0]["ZRKYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FZRKYBZ"].ToString() != "")
                {
                    model.FZRKYBZ = int.Parse(ds.Tables[0].Rows[0]["FZRKYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["KYBZ"].ToString() != "")
                {
                    model.KYBZ = int.Parse(ds.Tables[0].Rows[0]["KYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BSYBZ"].ToString() != "")
                {
                    model.BSYBZ = int.Parse(ds.Tables[0].Rows[0]["BSYBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BDJBZ"].ToString() != "")
                {
                    model.BDJBZ = int.Parse(ds.Tables[0].Rows[0]["BDJBZ"].ToString());
                }
                // STANDBY1 and STANDBY2 are skipped here, unlike GetModel, so they stay at the
                // model's defaults in the totals result.
                if (ds.Tables[0].Rows[0]["GJFZBZ"].ToString() != "")
                {
                    model.GJFZBZ = int.Parse(ds.Tables[0].Rows[0]["GJFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NSLDZZBZ2"].ToString() != "")
                {
                    model.NSLDZZBZ2 = int.Parse(ds.Tables[0].Rows[0]["NSLDZZBZ2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NSLDFZBZ2"].ToString() != "")
                {
                    model.NSLDFZBZ2 = int.Parse(ds.Tables[0].Rows[0]["NSLDFZBZ2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["GJJZZBZ"].ToString() != "")
                {
                    model.GJJZZBZ = int.Parse(ds.Tables[0].Rows[0]["GJJZZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["GJJFZBZ"].ToString() != "")
                {
                    model.GJJFZBZ = int.Parse(ds.Tables[0].Rows[0]["GJJFZBZ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["QTLDZS"].ToString() != "")
                {
                    model.QTLDZS = int.Parse(ds.Tables[0].Rows[0]["QTLDZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["WDJBZS"].ToString() != "")
                {
                    model.WDJBZS = int.Parse(ds.Tables[0].Rows[0]["WDJBZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["QTBZS"].ToString() != "")
                {
                    model.QTBZS = int.Parse(ds.Tables[0].Rows[0]["QTBZS"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FLDQTBZS"].ToString() != "")
                {
                    model.FLDQTBZS = int.Parse(ds.Tables[0].Rows[0]["FLDQTBZS"].ToString());
                }
                // The model carries only the totals; BD_ID and JGSY_CODE are never set by this
                // method.
                return model;
            }
            else
            {
                // Null signals that the chosen template found no row.
                return null;
            }
		}

		/// <summary>
		/// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal, for
		/// example a'b becomes a''b; null stays null.
		/// </summary>
		private static string QuoteLiteral(string value)
		{
			// Only apostrophes are changed; the template must already place the quotes around each
			// slot for this doubling to apply.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all 46 columns for every row, optionally narrowed by a caller-supplied
			// condition.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BD_ID,JGSY_CODE,ZSZJ,LDZSXJ,LDZS,BMLDZZBZ,BMLDFZBZ,BMQTLDBZ,SZSBZ,NSLDZZBZ,NSLDFZBZ,HDLDZSZJ,SBJZZBZ,SBJFZBZ,TJJZZBZ,TJJFZBZ,XCJZZBZ,XCJFZBZ,XKJZZBZ,XKJFZBZ,GJZZBZ,LDZSGPZJ,BMLDZSGPS,NSLDZSGPS,FLDZS,FLDZSZJ,XSYBZ,FXSYBZ,DYYBZ,FDYYBZ,ZRKYBZ,FZRKYBZ,KYBZ,BSYBZ,BDJBZ,STANDBY1,STANDBY2,GJFZBZ,NSLDZZBZ2,NSLDFZBZ2,GJJZZBZ,GJJFZBZ,QTLDZS,WDJBZS,QTBZS,FLDQTBZS ");
			strSql.Append(" FROM BMLDZS_BD ");
			// A null strWhere throws NullReferenceException at Trim; an empty or all-space string
			// sends no where clause and returns every row.
			if(strWhere.Trim()!="")
			{
				// "1=1" lets the caller's text begin with "and", for example " and JGSY_CODE='x'"
				// becomes "where 1=1  and JGSY_CODE='x'"; the fragment is appended as given, with
				// no quoting.
				strSql.Append(" where 1=1 "+strWhere);
			}
			// Sent without parameters, so any values in strWhere must already be written into the
			// fragment itself.
			return DBHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
