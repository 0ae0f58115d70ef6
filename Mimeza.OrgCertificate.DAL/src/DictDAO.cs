/*
 * Reads the three dictionary tables in full, each into a list of model objects built by a lambda
 * for that table. Global.InitDict calls all three readers and keeps the results in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:字典（DICT_CODE_LIB、DICT_BZZSMAPPING、DICTTREE_LIB）
    /// </summary>
    public class DictDAO
    {
        /// <summary>
        /// 全部代码字典
        /// </summary>
        public List<DICT_CODE_LIB> GetCodeLibList()
        {
            // Sorted by type and then by value, so Global's filtered lists keep that order.
            // ToString turns DBNull into "", so no field is left null.
            return ToList(DBHelperOleDb.Query("select CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME from DICT_CODE_LIB order by CODE_TYPE_NO,CODE_VALUE").Tables[0],
                row => new DICT_CODE_LIB { CODE_TYPE_NO = row["CODE_TYPE_NO"].ToString(), CODE_VALUE = row["CODE_VALUE"].ToString(), CODE_CHIN_NAME = row["CODE_CHIN_NAME"].ToString() });
        }

        /// <summary>
        /// 全部编制职数字典对照
        /// </summary>
        public List<DICT_BZZSMAPPING> GetBzzsmappingList()
        {
            return ToList(DBHelperOleDb.Query("select DBZ_JGTYPE,DBZ_DICTTYPE,DBZ_DICTVALUE,DBZ_DICTNAME from DICT_BZZSMAPPING").Tables[0],
                row => new DICT_BZZSMAPPING
                {
                    DBZ_JGTYPE = row["DBZ_JGTYPE"].ToString(),
                    DBZ_DICTTYPE = row["DBZ_DICTTYPE"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["DBZ_DICTTYPE"]),
                    DBZ_DICTVALUE = row["DBZ_DICTVALUE"].ToString(),
                    DBZ_DICTNAME = row["DBZ_DICTNAME"].ToString()
                });
        }

        /// <summary>
        /// 全部树形字典
        /// </summary>
        public List<DICTTREE_LIB> GetDictTreeList()
        {
            return ToList(DBHelperOleDb.Query("select DICTT_VALUE,DICTT_DISPLAYNAME from DICTTREE_LIB").Tables[0],
                row => new DICTTREE_LIB { DICTT_VALUE = row["DICTT_VALUE"].ToString(), DICTT_DISPLAYNAME = row["DICTT_DISPLAYNAME"].ToString() });
        }

        /// <summary>
        /// Shared by the three readers: one object per row, in table order. An empty table gives an
        /// empty list, never null.
        /// </summary>
        private static List<T> ToList<T>(DataTable dt, Func<DataRow, T> create)
        {
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                list.Add(create(row));
            }
            return list;
        }
    }
}
