using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:t_ry_jbxx（实有人员）
    /// </summary>
    public class T_RY_JBXXDAO
    {
        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public T_RY_JBXX GetModel(string id)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@ID", OleDbType.VarChar, 36) };
            parameters[0].Value = id;
            DataTable dt = DBHelperOleDb.Query("select ID,JGSY_CODE,SFZH from t_ry_jbxx where ID=@ID", parameters).Tables[0];
            if (dt.Rows.Count == 0)
                return null;
            return new T_RY_JBXX
            {
                ID = dt.Rows[0]["ID"].ToString(),
                JGSY_CODE = dt.Rows[0]["JGSY_CODE"].ToString(),
                SFZH = dt.Rows[0]["SFZH"].ToString()
            };
        }

        /// <summary>
        /// 是否已有人员使用该身份证号
        /// </summary>
        public bool ExistsBySFZH(string sfzh)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@SFZH", OleDbType.VarChar, 18) };
            parameters[0].Value = sfzh;
            return DBHelperOleDb.Exists("select count(1) from t_ry_jbxx where SFZH=@SFZH", parameters);
        }
    }
}
