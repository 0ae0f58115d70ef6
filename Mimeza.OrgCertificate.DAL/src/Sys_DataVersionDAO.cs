/*
 * Stores the integer values Up_Values and Down_Values for each jgsy_code in the Sys_DataVersion
 * table through DBHelperOleDb. Add and Update use only the model fields that are non-null,
 * building the column or SET text and the parameter list in the same order. Update and Delete
 * select the row by jgsy_code, GetModel maps one row back to the model, and GetList returns rows
 * filtered by text from the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.Model;
namespace Mimeza.OrgCertificate.DAL
{
	/// <summary>
	/// 数据访问类:Sys_DataVersion
	/// </summary>
	public class Sys_DataVersionDAO
	{
		public Sys_DataVersionDAO()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Mimeza.OrgCertificate.Model.Sys_DataVersion model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			System.Collections.Generic.List<OleDbParameter> parameterList = new System.Collections.Generic.List<OleDbParameter>();
			StringBuilder strSql2=new StringBuilder();
			// Each non-null field adds a column, an @-named placeholder and a parameter, all in
			// matching order.
			if (model.jgsy_code != null)
			{
				strSql1.Append("jgsy_code,");
				strSql2.Append("@jgsy_code,");
				parameterList.Add(new OleDbParameter("@jgsy_code", OleDbType.VarChar,100  )  );
						parameterList[parameterList.Count-1].Value = model.jgsy_code;
			}
			if (model.Up_Values != null)
			{
				strSql1.Append("Up_Values,");
				strSql2.Append("@Up_Values,");
				parameterList.Add(new OleDbParameter("@Up_Values", OleDbType.Integer,4  )  );
						parameterList[parameterList.Count-1].Value = model.Up_Values;
			}
			if (model.Down_Values != null)
			{
				strSql1.Append("Down_Values,");
				strSql2.Append("@Down_Values,");
				parameterList.Add(new OleDbParameter("@Down_Values", OleDbType.Integer,4  )  );
						parameterList[parameterList.Count-1].Value = model.Down_Values;
			}
			// Trailing commas are trimmed here. With no field set, both lists stay empty and the
			// statement reads 'insert into Sys_DataVersion() values ()'.
			if (strSql1.ToString().EndsWith(","))
				strSql1.Remove(strSql1.ToString().Length - 1, 1);
			if (strSql2.ToString().EndsWith(","))
				strSql2.Remove(strSql2.ToString().Length - 1, 1);
			strSql.Append("insert into Sys_DataVersion(");
			if (strSql1.ToString().EndsWith(","))
				strSql.Append(strSql1.Remove(strSql1.ToString().Length - 1, 1));
			else
				strSql.Append(strSql1.ToString());
			strSql.Append(")");
			strSql.Append(" values (");
			if (strSql2.ToString().EndsWith(","))
				strSql.Append(strSql2.Remove(strSql2.ToString().Length - 1, 1));
			else
				strSql.Append(strSql2.ToString());
			strSql.Append(")");
			// The affected-row count is discarded, so callers cannot learn from this method
			// whether a row was added.
			DBHelperOleDb.ExecuteSql(strSql.ToString(),parameterList.ToArray());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Mimeza.OrgCertificate.Model.Sys_DataVersion model)
		{
			StringBuilder strSql=new StringBuilder();
			string strTmp = string.Empty;
			System.Collections.Generic.List<OleDbParameter> parameterList = new System.Collections.Generic.List<OleDbParameter>();
			// Only non-null values go into SET; when both are null the SET clause is left empty.
			if (model.Up_Values != null)
			{
				strTmp += "Up_Values = @Up_Values,";
				parameterList.Add(new OleDbParameter("@Up_Values", OleDbType.Integer,4  )  );
						parameterList[parameterList.Count-1].Value = model.Up_Values;
			}
			if (model.Down_Values != null)
			{
				strTmp += "Down_Values = @Down_Values,";
				parameterList.Add(new OleDbParameter("@Down_Values", OleDbType.Integer,4  )  );
						parameterList[parameterList.Count-1].Value = model.Down_Values;
			}
			strSql.Append("update Sys_DataVersion set ");
			if (strTmp.EndsWith(","))
				strSql.Append(strTmp.Remove(strTmp.Length - 1, 1));
			else
				strSql.Append(strTmp);
			// jgsy_code only selects the row and is never changed; its parameter is added after
			// the SET parameters because it comes last in the statement text.
			strSql.Append(" where jgsy_code = @jgsy_code" );
			if (model.jgsy_code != null)
			{
				parameterList.Add(new OleDbParameter("@jgsy_code", OleDbType.VarChar,100  )  );
						parameterList[parameterList.Count-1].Value = model.jgsy_code;
			}

			int rows = DBHelperOleDb.ExecuteSql(strSql.ToString(),parameterList.ToArray());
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
		public bool Delete(string jgsyCode)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_DataVersion ");
			strSql.Append(" where jgsy_code=@jgsy_code");
			OleDbParameter[] parameters = {
					new OleDbParameter("jgsy_code", OleDbType.VarChar,100)			};
			parameters[0].Value = jgsyCode;

			// Returns false when no row has this code.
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
		/// 得到一个对象实体
		/// </summary>
		public Mimeza.OrgCertificate.Model.Sys_DataVersion GetModel(string jgsyCode)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select jgsy_code,Up_Values,Down_Values from Sys_DataVersion ");
			strSql.Append(" where jgsy_code=@jgsy_code");
			OleDbParameter[] parameters = {
					new OleDbParameter("jgsy_code", OleDbType.VarChar)			};
			parameters[0].Value = jgsyCode;

			Mimeza.OrgCertificate.Model.Sys_DataVersion model=new Mimeza.OrgCertificate.Model.Sys_DataVersion();
			DataSet ds=DBHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A value is copied only when it is neither null nor empty text, so a DBNull
				// column leaves the model's default in place; the two integer columns go through
				// int.Parse on their text.
				if(ds.Tables[0].Rows[0]["jgsy_code"]!=null && ds.Tables[0].Rows[0]["jgsy_code"].ToString()!="")
				{
					model.jgsy_code=ds.Tables[0].Rows[0]["jgsy_code"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Up_Values"]!=null && ds.Tables[0].Rows[0]["Up_Values"].ToString()!="")
				{
					model.Up_Values=int.Parse(ds.Tables[0].Rows[0]["Up_Values"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Down_Values"]!=null && ds.Tables[0].Rows[0]["Down_Values"].ToString()!="")
				{
					model.Down_Values=int.Parse(ds.Tables[0].Rows[0]["Down_Values"].ToString());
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
			StringBuilder strSql=new StringBuilder();
			// strWhere is appended directly after 'where 1=1 ', so it has to start with a
			// connective: 'and Up_Values>0' gives 'where 1=1 and Up_Values>0'. An empty string
			// returns every row.
			strSql.Append("select jgsy_code,Up_Values,Down_Values ");
			strSql.Append(" FROM Sys_DataVersion ");
			strSql.Append(" where 1=1 ");
            strSql.Append(strWhere);
			return DBHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
