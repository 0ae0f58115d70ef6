/*
 * Loads BIANWRY rows for one organization, and holds the reflection mapper that BIANWAIUSEDAO also
 * uses to turn a DataTable into typed objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:BIANWRY（编外人员）
    /// </summary>
    public class BIANWRYDAO
    {
        /// <summary>
        /// 机构的编外人员
        /// </summary>
        public List<BIANWRY> GetList(string jgsyCode)
        {
            OleDbParameter[] parameters = { new OleDbParameter("@jgsy_code", OleDbType.VarChar, 100) };
            parameters[0].Value = jgsyCode;
            return ToList<BIANWRY>(DBHelperOleDb.Query("select * from BIANWRY where jgsy_code=@jgsy_code", parameters).Tables[0]);
        }

        /// <summary>
        /// 按列名填写实体的同名属性（字符串、日期），空值保持 null
        /// </summary>
        internal static List<T> ToList<T>(DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                // Every public property of T is filled from the column of the same name;
                // row[p.Name] throws ArgumentException if the table lacks that column.
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    if (row[p.Name] != DBNull.Value)
                        p.SetValue(model, p.PropertyType == typeof(string) ? row[p.Name].ToString() : (object)Convert.ToDateTime(row[p.Name]), null);
                }
                list.Add(model);
            }
            return list;
        }
    }
}
