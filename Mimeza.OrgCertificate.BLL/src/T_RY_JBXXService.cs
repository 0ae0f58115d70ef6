/*
 * Serves actual-staff data: single records, duplicate ID-card checks, list queries, and conversion
 * of coded list columns to display names. The conversion reads the dictionaries cached in Global,
 * so it changes nothing until Global.InitDict has loaded them.
 */
using System;
using System.Data;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 实有人员
    /// </summary>
    public class T_RY_JBXXService
    {
        private readonly T_RY_JBXXDAO dal = new T_RY_JBXXDAO();

        /// <summary>
        /// 得到一个对象实体，无此人员时为 null
        /// </summary>
        public T_RY_JBXX GetModel(string id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 是否已有人员使用该身份证号
        /// </summary>
        public bool ExistsBySFZH(string sfzh)
        {
            return dal.ExistsBySFZH(sfzh);
        }

        /// <summary>
        /// 实有人员列表，condition 以 " and ..." 开头（可含 order by）
        /// </summary>
        public DataSet GetSYRYList(string condition, string jgsyType)
        {
            return dal.GetSYRYList(condition);
        }

        /// <summary>
        /// 一个人员，列同人员列表
        /// </summary>
        public DataSet GetSYRYByID(string id)
        {
            return dal.GetSYRYByID(id);
        }

        /// <summary>
        /// 人员列表中的代码转为名称（编制类别、经费形式、人员分类、职务按机构类型对照）；isAddCheck 时加选择列 IsChecked
        /// </summary>
        public DataTable TransitionDictValToText(DataTable dt, string jgsyType, bool isAddCheck)
        {
            // Maps the organization type to the mapping table's type: 04, 06 and 10 give "01"; 05,
            // 07 and 11 give "02"; 12 gives "05"; 13 gives "06"; any other type is used as is.
            // Example: a township, type 10, is looked up under DBZ_JGTYPE "01".
            string dbzJgType = jgsyType == Constant.JGLX_ZGBM || jgsyType == Constant.JGLX_XSJG || jgsyType == Constant.JGLX_JXZH ? "01"
                : jgsyType == Constant.JGLX_ZGBMNSJG || jgsyType == Constant.JGLX_XSJGNSJG || jgsyType == Constant.JGLX_JXZHNSJG ? "02"
                : jgsyType == Constant.JGLX_SYDW ? "05" : jgsyType == Constant.JGLX_SYDWNSJG ? "06" : jgsyType;
            // Returns null for an unknown code, which makes ToText keep the original code in the
            // cell.
            Func<string, string, string> dict = (type, code) => { DICT_CODE_LIB d = Global.GetDictByTypeAndValue(type, code); return d == null ? null : d.CODE_CHIN_NAME; };
            // Matches mapping rows by organization type, dictionary kind and code. DBZ_DICTTYPE is
            // int?, so rows with no kind never match.
            Func<int, string, string> mapping = (kind, code) => { DICT_BZZSMAPPING d = Global.listDictBzzsmapping.Find(o => o.DBZ_JGTYPE == dbzJgType && o.DBZ_DICTTYPE == kind && o.DBZ_DICTVALUE == code); return d == null ? null : d.DBZ_DICTNAME; };
            foreach (DataRow row in dt.Rows)
            {
                ToText(row, "性别", code => dict("32", code));
                ToText(row, "民族", code => dict("13", code));
                ToText(row, "政治面貌", code => dict("16", code));
                ToText(row, "学历", code => dict("24", code));
                ToText(row, "进入本单位形式", code => dict("28079", code));
                // The 编制类别 and 经费形式 columns both look up mapping kind 1.
                ToText(row, "编制类别", code => mapping(1, code));
                ToText(row, "经费形式", code => mapping(1, code));
                ToText(row, "人员分类", code => mapping(2, code));
                ToText(row, "职务1", code => mapping(3, code));
            }
            if (isAddCheck)
            {
                // DefaultValue only applies to rows added later, so the existing rows are set to
                // false in the loop below. SetOrdinal(0) moves the column to the front.
                dt.Columns.Add("IsChecked", typeof(bool)).DefaultValue = false;
                dt.Columns["IsChecked"].SetOrdinal(0);
                foreach (DataRow row in dt.Rows)
                {
                    row["IsChecked"] = false;
                }
            }
            return dt;
        }

        /// <summary>
        /// 列中有代码且能找到名称时换为名称
        /// </summary>
        private static void ToText(DataRow row, string column, Func<string, string> getName)
        {
            // Leaves the cell alone when the column is missing or its text is empty; DBNull also
            // gives "" from ToString, so nulls are skipped too.
            string name = row.Table.Columns.Contains(column) && row[column].ToString() != "" ? getName(row[column].ToString()) : null;
            if (name != null)
            {
                row[column] = name;
            }
        }
    }
}
