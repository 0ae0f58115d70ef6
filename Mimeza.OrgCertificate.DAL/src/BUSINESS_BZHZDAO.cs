/*
 * Reads and writes rows of the BUSINESS_BZHZ table, one per business item keyed by BNS_ID, and the
 * item's BUSINESS_TRACK rows, all through DBHelperOleDb with ? placeholders that OLE DB binds by
 * position. Add inserts only the model fields that are non-null. Update always writes a fixed set
 * of eleven columns, and GetModel maps one row back to the model. UpdateState sets an item's
 * BNS_STATE to '1' and points CURRENT_TRACKID at a track. DataReset sets it back to '0', deletes
 * its state '2' track and re-points CURRENT_TRACKID at the latest remaining track. Each method
 * builds its own SQL, and no state is kept between calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.Model;
namespace Mimeza.OrgCertificate.DAL
{
	/// <summary>
	/// 数据访问类:BUSINESS_BZHZ
	/// </summary>
	public class BUSINESS_BZHZDAO
	{
		public BUSINESS_BZHZDAO()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BNS_ID)
		{
			// Returns whatever DBHelperOleDb.Exists reports for the count(1) of rows with this
			// BNS_ID; the single ? is filled from parameters[0] by position, so the ':BNS_ID' name
			// plays no part in matching.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from BUSINESS_BZHZ");
			strSql.Append(" where BNS_ID=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,36)			};
			parameters[0].Value = BNS_ID;

			return DBHelperOleDb.Exists(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 数据调整
        /// </summary>
        /// <param name="ywd">业务ID</param>
        public void DataReset(string ywd)
        {
            // The third statement recomputes CURRENT_TRACKID from the tracks that remain, so it is
            // listed after the delete: once the item's state '2' track is gone, the track with the
            // latest bnst_arrivetime is the one before it. All three statements bind ywd, the
            // third one three times, once for each ? in text order.
            System.Collections.Generic.List<SqlParamPair> list = new System.Collections.Generic.List<SqlParamPair>();
            //更新流水号状态
            list.Add(new SqlParamPair("update business_bzhz set BNS_STATE='0' where BNS_ID=?;", new OleDbParameter[] { new OleDbParameter("BNS_ID", ywd) }));
            //删除最后提交的跟踪特情
            list.Add(new SqlParamPair("delete from business_track where BUSINESSID=? and BNS_STATE='2'", new OleDbParameter[] { new OleDbParameter("BUSINESSID", ywd) }));
            //更新流水号当前表示
            list.Add(new SqlParamPair(@"update business b,(SELECT bnst_id
                            FROM BUSINESS_TRACK
                           WHERE BUSINESSID =?
                             AND bnst_arrivetime =
                                 (SELECT max(bnst_arrivetime)
                                    FROM BUSINESS_TRACK
                                   WHERE BUSINESSID =? ))k
                            SET b.CURRENT_TRACKID=k.bnst_id
                           where b.BNS_ID = ?;", new OleDbParameter[] { new OleDbParameter("BUSINESSID", ywd), new OleDbParameter("MAX_BUSINESSID", ywd), new OleDbParameter("BNS_ID", ywd) }));
            DBHelperOleDb.ExecuteSqlTran(list);
        }

        /// <summary>
        /// Returns true when the query finds no row or returns no DataSet, and false when it finds
        /// one; states then holds the BNS_STATE of the first row returned, otherwise an empty
        /// string.
        /// </summary>
        public bool ExistsByJgCode(string jgsy_code,string flag, out string states)
        {
            string st = "";
            bool bol = true;
            string sqlStr="";
            // Only a flag of exactly "0" limits the search to state '0'; any other value, null
            // included, matches states '0', '1' and '2'.
            if (flag == "0") //只查找已建采的数据
            {
                sqlStr = "select * from business_bzhz where bns_state in ('0') and jgsy_code=?";
            }
            else //查找所有未完成采集的数据
            {
                sqlStr = "select * from business_bzhz where bns_state in ('0','1','2') and jgsy_code=?";
            }
            OleDbParameter[] parameters = {
                    new OleDbParameter("jgsy_code", OleDbType.VarChar,100) };
            // A null code is bound as an empty string, which matches only rows whose jgsy_code is
            // empty.
            parameters[0].Value = jgsy_code ?? "";
            DataSet ds = DBHelperOleDb.Query(sqlStr, parameters);
            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    bol = false;
                    // With several matching rows only the first row's state is reported; the query
                    // has no order by, so which row comes first is up to the database.
                    st = ds.Tables[0].Rows[0]["BNS_STATE"].ToString();
                }
            }
            states = st;
            return bol;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Mimeza.OrgCertificate.Model.BUSINESS_BZHZ model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			System.Collections.Generic.List<OleDbParameter> parameterList = new System.Collections.Generic.List<OleDbParameter>();
			// Each non-null field adds its column name, a ? placeholder and a parameter, all in
			// the same order, because the placeholders are filled by position; every append ends
			// in a comma that is trimmed below.
			if (model.BNS_ID != null)
			{
				strSql1.Append("BNS_ID,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("BNS_ID", model.BNS_ID));
			}
			if (model.JGSY_CODE != null)
			{
				strSql1.Append("JGSY_CODE,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("JGSY_CODE", model.JGSY_CODE));
			}
			if (model.BNS_STATE != null)
			{
				strSql1.Append("BNS_STATE,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("BNS_STATE", model.BNS_STATE));
			}
			if (model.BNS_STARTTIME != null)
			{
				strSql1.Append("BNS_STARTTIME,");
				strSql2.Append("?,");
				// Start and end times are bound as the text from ToString(), not as date values,
				// so the database has to accept that text form.
				parameterList.Add(new OleDbParameter("BNS_STARTTIME", model.BNS_STARTTIME.ToString()));
			}
			if (model.DEP_CODE != null)
			{
				strSql1.Append("DEP_CODE,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("DEP_CODE", model.DEP_CODE));
			}
			if (model.USERNAME != null)
			{
				strSql1.Append("USERNAME,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("USERNAME", model.USERNAME));
			}
			if (model.BNS_ENDTIME != null)
			{
				strSql1.Append("BNS_ENDTIME,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("BNS_ENDTIME", model.BNS_ENDTIME.ToString()));
			}
			if (model.CURRENT_TRACKID != null)
			{
				strSql1.Append("CURRENT_TRACKID,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("CURRENT_TRACKID", model.CURRENT_TRACKID));
			}
			if (model.JGSY_NAME != null)
			{
				strSql1.Append("JGSY_NAME,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("JGSY_NAME", model.JGSY_NAME));
			}
			if (model.DEP_NAME != null)
			{
				strSql1.Append("DEP_NAME,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("DEP_NAME", model.DEP_NAME));
			}
			if (model.JGSY_TYPE != null)
			{
				strSql1.Append("JGSY_TYPE,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("JGSY_TYPE", model.JGSY_TYPE));
			}
			if (model.USERID != null)
			{
				strSql1.Append("USERID,");
                strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("USERID", model.USERID));
			}
			if (model.TZDH != null)
			{
				strSql1.Append("TZDH,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("TZDH", model.TZDH));
			}
			if (model.CHECK_DEP != null)
			{
				strSql1.Append("CHECK_DEP,");
				strSql2.Append("?,");
				parameterList.Add(new OleDbParameter("CHECK_DEP", model.CHECK_DEP));
			}
			// At least one field must be non-null: with none, Length-1 is -1 and Remove throws
			// ArgumentOutOfRangeException. With two fields set, the lists 'BNS_ID,JGSY_CODE,' and
			// '?,?,' become 'BNS_ID,JGSY_CODE' and '?,?' once the last character is removed.
			strSql.Append("insert into BUSINESS_BZHZ(");
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
            // Success means only that ExecuteSql returned a positive affected-row count.
            int rows=DBHelperOleDb.ExecuteSql(strSql.ToString(),parameterList.ToArray());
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
        /// Sets the item to state '1' and its CURRENT_TRACKID to BNST_ID. A null argument is bound
        /// as an empty string, and false means no row with that BNS_ID was changed.
        /// </summary>
        public bool UpdateState(string ywid, string BNST_ID)
        {
            string upStr = "update business_bzhz set BNS_STATE='1',CURRENT_TRACKID=? where BNS_ID=?";
            OleDbParameter[] parameters = {
                    new OleDbParameter("CURRENT_TRACKID", OleDbType.VarChar,36),
                    new OleDbParameter("BNS_ID", OleDbType.VarChar,36) };
            parameters[0].Value = BNST_ID ?? "";
            parameters[1].Value = ywid ?? "";
            int result = DBHelperOleDb.ExecuteSql(upStr, parameters);
            if (result > 0)
                return true;
            else
                return false;
        }

				/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Mimeza.OrgCertificate.Model.BUSINESS_BZHZ model)
		{
			// Unlike Add, every listed column is written whatever the model holds; TZDH and
			// CHECK_DEP are not in the list and keep their stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update BUSINESS_BZHZ set ");
			strSql.Append("JGSY_CODE=?,");
			strSql.Append("BNS_STATE=?,");
			strSql.Append("BNS_STARTTIME=?,");
			strSql.Append("DEP_CODE=?,");
			strSql.Append("USERNAME=?,");
			strSql.Append("BNS_ENDTIME=?,");
			strSql.Append("CURRENT_TRACKID=?,");
			strSql.Append("JGSY_NAME=?,");
			strSql.Append("DEP_NAME=?,");
			strSql.Append("JGSY_TYPE=?,");
			strSql.Append("USERID=?");
			strSql.Append(" where BNS_ID=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":JGSY_CODE", OleDbType.VarChar,100),
					new OleDbParameter(":BNS_STATE", OleDbType.VarChar,2),
					new OleDbParameter(":BNS_STARTTIME", OleDbType.Date),
					new OleDbParameter(":DEP_CODE", OleDbType.VarChar,6),
					new OleDbParameter(":USERNAME", OleDbType.VarChar,32),
					new OleDbParameter(":BNS_ENDTIME", OleDbType.Date),
					new OleDbParameter(":CURRENT_TRACKID", OleDbType.VarChar,36),
					new OleDbParameter(":JGSY_NAME", OleDbType.VarChar,200),
					new OleDbParameter(":DEP_NAME", OleDbType.VarChar,60),
					new OleDbParameter(":JGSY_TYPE", OleDbType.VarChar,2),
					new OleDbParameter(":USERID", OleDbType.VarChar,36),
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,36)};
			// Values are assigned in the same order as the ? placeholders above, with BNS_ID last
			// for the where clause; reordering either list would put values into the wrong
			// columns.
			parameters[0].Value = model.JGSY_CODE;
			parameters[1].Value = model.BNS_STATE;
			parameters[2].Value = model.BNS_STARTTIME;
			parameters[3].Value = model.DEP_CODE;
			parameters[4].Value = model.USERNAME;
			parameters[5].Value = model.BNS_ENDTIME;
			parameters[6].Value = model.CURRENT_TRACKID;
			parameters[7].Value = model.JGSY_NAME;
			parameters[8].Value = model.DEP_NAME;
			parameters[9].Value = model.JGSY_TYPE;
			parameters[10].Value = model.USERID;
			parameters[11].Value = model.BNS_ID;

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
		public bool Delete(string BNS_ID)
		{
			
			// Returns false when no row has this BNS_ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from BUSINESS_BZHZ ");
			strSql.Append(" where BNS_ID=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,36)			};
			parameters[0].Value = BNS_ID;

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
        /// 根据业务ID 删除证书认证业务办理信息
        /// </summary>
        /// <param name="bnsId">业务ID</param>
        public bool Deletebusiness(string bnsId)
        {

            // Same delete as Delete, except that a null bnsId is bound as an empty string.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from business_bzhz where BNS_ID=?;");
            OleDbParameter[] parameters = {
                    new OleDbParameter("BNS_ID", OleDbType.VarChar,36) };
            parameters[0].Value = bnsId ?? "";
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
        /// 删除证书认证业务办理信息
        /// </summary>
        /// <param name="bnsId">业务ID</param>
        public bool DeleteBusTrack(string bnsId)
        {
            // Removes every BUSINESS_TRACK row of the item, not just the latest, and leaves the
            // BUSINESS_BZHZ row in place; false means the item had no tracks.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from business_track  where BUSINESSID=?;");
            OleDbParameter[] parameters = {
                    new OleDbParameter("BUSINESSID", OleDbType.VarChar,36) };
            parameters[0].Value = bnsId ?? "";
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string BNS_IDlist )
		{
			// InListParameters.Bind receives the raw list string and parameterList. Its return
			// value is placed inside in (...), and the statement runs with whatever parameters
			// parameterList then holds.
			StringBuilder strSql=new StringBuilder();
			System.Collections.Generic.List<OleDbParameter> parameterList = new System.Collections.Generic.List<OleDbParameter>();
			strSql.Append("delete from BUSINESS_BZHZ ");
			strSql.Append(" where BNS_ID in (" + InListParameters.Bind(BNS_IDlist, parameterList) + ")  ");
			int rows=DBHelperOleDb.ExecuteSql(strSql.ToString(),parameterList.ToArray());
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
		public Mimeza.OrgCertificate.Model.BUSINESS_BZHZ GetModel(string BNS_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BNS_ID,JGSY_CODE,BNS_STATE,BNS_STARTTIME,DEP_CODE,USERNAME,BNS_ENDTIME,CURRENT_TRACKID,JGSY_NAME,DEP_NAME,JGSY_TYPE,USERID,TZDH,CHECK_DEP from BUSINESS_BZHZ ");
			strSql.Append(" where BNS_ID=? ");
			OleDbParameter[] parameters = {
					new OleDbParameter(":BNS_ID", OleDbType.VarChar,36)			};
			parameters[0].Value = BNS_ID;

			// The model is created up front but returned only if a row was found; with no row the
			// method returns null.
			Mimeza.OrgCertificate.Model.BUSINESS_BZHZ model=new Mimeza.OrgCertificate.Model.BUSINESS_BZHZ();
			DataSet ds=DBHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A SQL NULL arrives as DBNull, not null, so these checks pass and ToString()
				// stores an empty string for such columns.
				if(ds.Tables[0].Rows[0]["BNS_ID"]!=null )
				{
					model.BNS_ID=ds.Tables[0].Rows[0]["BNS_ID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGSY_CODE"]!=null )
				{
					model.JGSY_CODE=ds.Tables[0].Rows[0]["JGSY_CODE"].ToString();
				}
				if(ds.Tables[0].Rows[0]["BNS_STATE"]!=null )
				{
					model.BNS_STATE=ds.Tables[0].Rows[0]["BNS_STATE"].ToString();
				}
				// Times are compared against the empty string instead, which does skip DBNull, and
				// are parsed from their text by DateTime.Parse under the current culture.
				if(ds.Tables[0].Rows[0]["BNS_STARTTIME"].ToString()!="")
				{
					model.BNS_STARTTIME=DateTime.Parse(ds.Tables[0].Rows[0]["BNS_STARTTIME"].ToString());
				}
				if(ds.Tables[0].Rows[0]["DEP_CODE"]!=null )
				{
					model.DEP_CODE=ds.Tables[0].Rows[0]["DEP_CODE"].ToString();
				}
				if(ds.Tables[0].Rows[0]["USERNAME"]!=null )
				{
					model.USERNAME=ds.Tables[0].Rows[0]["USERNAME"].ToString();
				}
				if(ds.Tables[0].Rows[0]["BNS_ENDTIME"].ToString()!="")
				{
					model.BNS_ENDTIME=DateTime.Parse(ds.Tables[0].Rows[0]["BNS_ENDTIME"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CURRENT_TRACKID"]!=null )
				{
					model.CURRENT_TRACKID=ds.Tables[0].Rows[0]["CURRENT_TRACKID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGSY_NAME"]!=null )
				{
					model.JGSY_NAME=ds.Tables[0].Rows[0]["JGSY_NAME"].ToString();
				}
				if(ds.Tables[0].Rows[0]["DEP_NAME"]!=null )
				{
					model.DEP_NAME=ds.Tables[0].Rows[0]["DEP_NAME"].ToString();
				}
				if(ds.Tables[0].Rows[0]["JGSY_TYPE"]!=null )
				{
					model.JGSY_TYPE=ds.Tables[0].Rows[0]["JGSY_TYPE"].ToString();
				}
				if(ds.Tables[0].Rows[0]["USERID"]!=null )
				{
					model.USERID=ds.Tables[0].Rows[0]["USERID"].ToString();
				}
				if(ds.Tables[0].Rows[0]["TZDH"]!=null )
				{
					model.TZDH=ds.Tables[0].Rows[0]["TZDH"].ToString();
				}
				if(ds.Tables[0].Rows[0]["CHECK_DEP"]!=null )
				{
					model.CHECK_DEP=ds.Tables[0].Rows[0]["CHECK_DEP"].ToString();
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
			// strWhere is appended as raw SQL after ' where '. An empty or whitespace-only value
			// returns all rows, and a null value throws NullReferenceException at Trim. TZDH and
			// CHECK_DEP are not selected here, unlike in GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BNS_ID,JGSY_CODE,BNS_STATE,BNS_STARTTIME,DEP_CODE,USERNAME,BNS_ENDTIME,CURRENT_TRACKID,JGSY_NAME,DEP_NAME,JGSY_TYPE,USERID ");
			strSql.Append(" FROM BUSINESS_BZHZ ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DBHelperOleDb.Query(strSql.ToString());
		}


		#endregion  BasicMethod

	}
}
