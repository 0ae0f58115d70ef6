using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:t_bwry_jbxx_dsh（编外人员待审核）
    /// </summary>
    public class T_BWRY_JBXX_DSHDAO
    {
        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public T_BWRY_JBXX_DSH GetModel(string id)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@ID", OleDbType.VarChar, 36) };
            parameters[0].Value = id;
            DataTable dt = DBHelperOleDb.Query("select ID,JGSY_CODE,SFZH,BNS_ID from t_bwry_jbxx_dsh where ID=@ID", parameters).Tables[0];
            if (dt.Rows.Count == 0)
                return null;
            return new T_BWRY_JBXX_DSH
            {
                ID = dt.Rows[0]["ID"].ToString(),
                JGSY_CODE = dt.Rows[0]["JGSY_CODE"].ToString(),
                SFZH = dt.Rows[0]["SFZH"].ToString(),
                BNS_ID = dt.Rows[0]["BNS_ID"].ToString()
            };
        }

        /// <summary>
        /// 是否已有人员使用该身份证号
        /// </summary>
        public bool ExistsBySFZH(string sfzh)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@SFZH", OleDbType.VarChar, 18) };
            parameters[0].Value = sfzh;
            return DBHelperOleDb.Exists("select count(1) from t_bwry_jbxx_dsh where SFZH=@SFZH", parameters);
        }
    }
}
