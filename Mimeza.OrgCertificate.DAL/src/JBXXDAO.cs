/*
 * Reads person tables whose columns share the names of the entity's properties. The table name
 * given at construction is written into each query. GetModel builds its column list from T's
 * public properties and fills them by reflection. ExistsBySFZH counts the rows that hold a given
 * ID-card number.
 */
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:人员基本信息表（t_ry_jbxx、t_bwry_jbxx 及其待审核表 t_ry_jbxx_dsh、t_bwry_jbxx_dsh）共有的取实体、身份证号查重
    /// </summary>
    /// <typeparam name="T">表的实体，其属性均为表中同名的列</typeparam>
    public class JBXXDAO<T> where T : class, new()
    {
        /// <summary>
        /// Written directly into the SQL text, so it must name a table that has the columns ID and
        /// SFZH and one for every property of T.
        /// </summary>
        private readonly string tableName;

        /// <summary>
        /// tableName：实体 T 所在的表
        /// </summary>
        public JBXXDAO(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// 得到一个对象实体（各属性取同名列的文本），无此人员时为 null
        /// </summary>
        public T GetModel(string id)
        {
            PropertyInfo[] properties = typeof(T).GetProperties();
            OleDbParameter[] parameters = { new OleDbParameter("@ID", OleDbType.VarChar, 36) };
            parameters[0].Value = id;
            // Every public property of T must exist as a column. For example, properties XM and XB
            // give the query select XM,XB from the table where ID=@ID.
            DataTable dt = DBHelperOleDb.Query("select " + string.Join(",", properties.Select(p => p.Name)) + " from " + tableName + " where ID=@ID", parameters).Tables[0];
            if (dt.Rows.Count == 0)
                return null;
            // If several rows share the ID, only the first is used.
            T model = new T();
            foreach (PropertyInfo p in properties)
            {
                // Each value goes in as the column's ToString, so a database null becomes an empty
                // string. Every property must therefore take a string, or SetValue throws.
                p.SetValue(model, dt.Rows[0][p.Name].ToString(), null);
            }
            return model;
        }

        /// <summary>
        /// 是否已有人员使用该身份证号
        /// </summary>
        public bool ExistsBySFZH(string sfzh)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@SFZH", OleDbType.VarChar, 18) };
            parameters[0].Value = sfzh;
            return DBHelperOleDb.Exists("select count(1) from " + tableName + " where SFZH=@SFZH", parameters);
        }
    }
}
