/*
 * Validation helpers that a data-entry UI calls before saving. They check that an ID-card number
 * is unique across four person tables (formal and pending-review, for each of two person kinds),
 * that an organization name is not duplicated in the formal or pending tables, and that totals
 * typed into DevExpress TreeList grids agree with each other. Each method returns an empty string
 * when the input passes and a user-facing message otherwise. The TreeList checks append messages,
 * so one call can report several failures. No state is shared between calls because each method
 * creates its own service objects.
 */
using System;
using System.Linq;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.BLL;
using DevExpress.XtraTreeList;


namespace OrgCertificate.CommonCtrl
{
    /// <summary>
    /// Holds no fields, so the methods can be called in any order on any instance.
    /// </summary>
    public class CheckData
    {
        /// <summary>
        /// 验证身份证号
        /// </summary>
        /// <param name="id">主键 （修改时用本身记录的ID和身份证号比较，身份证号未被修改即可以保存）</param>
        /// <param name="sfzh">身份证号</param>
        /// <param name="ryType">人员类型</param>
        public string IsExistSfzh(string id, string sfzh, string ryType)
        {
            string reMsg = string.Empty;

            // ryType picks the table that holds the record being edited. If that record still
            // carries the same sfzh, the number is unchanged and the check passes without
            // searching. For example, editing a record whose SFZH is "X" and submitting "X"
            // returns an empty string even though "X" exists in that table. An unrecognized
            // ryType, or an id with no record, falls through to the full search.
            if (ryType == "实有")
            {
                T_RY_JBXX model = new T_RY_JBXXService().GetModel(id);

                //判断是否在原记录中
                if (model != null && model.SFZH == sfzh)
                    return reMsg;
            }
            else if (ryType == "编外")
            {
                T_BWRY_JBXX model = new T_BWRY_JBXXService().GetModel(id);

                //判断是否在原记录中
                if (model != null && model.SFZH == sfzh)
                    return reMsg;
            }
            else if (ryType == "实有待审核")
            {
                T_RY_JBXX_DSH model = new T_RY_JBXX_DSHService().GetModel(id);

                //判断是否在原记录中
                if (model != null && model.SFZH == sfzh)
                    return reMsg;
            }
            else if (ryType == "编外待审核")
            {
                T_BWRY_JBXX_DSH model = new T_BWRY_JBXX_DSHService().GetModel(id);

                //判断是否在原记录中
                if (model != null && model.SFZH == sfzh)
                    return reMsg;
            }

            // Searches the tables in a fixed order: formal, formal pending, external, external
            // pending. The first table that contains the number decides which message is returned.
            if (new T_RY_JBXXService().ExistsBySFZH(sfzh))
            {
                reMsg = "实有人员中已经存在该身份证号！";
                return reMsg;
            }
            else if (new T_RY_JBXX_DSHService().ExistsBySFZH(sfzh))
            {
                reMsg = "实有待审核中已经存在该身份证号！";
                return reMsg;
            }
            else if (new T_BWRY_JBXXService().ExistsBySfzh(sfzh))
            {
                reMsg = "编外人员中已经存在该身份证号！";
                return reMsg;
            }
            else if (new T_BWRY_JBXX_DSHService().ExistsBysfzh(sfzh))
            {
                reMsg = "编外人员待审核中已经存在该身份证号！";
                return reMsg;
            }
            else
                return reMsg;
        }

        /// <summary>
        /// 机构名称比对
        /// </summary>
        public string MatchJgysName(string sjCode, string jgsyName, string newjgsyType, string jgsycode)
        {
            string reMsg = string.Empty;

            //查询正式表是否有重复的机构名称
            int count = new JGSY_COMMONService().ExistJgsyName(sjCode, jgsyName, newjgsyType, jgsycode);

            //查询待审核表是否有重复的机构名称
            int countDSH = new JGSY_COMMON_DSHService().ExistJgsyName(sjCode, jgsyName, newjgsyType, jgsycode);

            // Both counts are queried first, but a duplicate in the pending table is reported
            // ahead of one in the formal table. Only one message is ever returned.
            if (countDSH > 0)
            {
                reMsg = "待审核机构名称重复，请重新填写!";
                return reMsg;
            }
            if (count > 0)
            {
                reMsg = "机构名称重复，请重新填写";
                return reMsg;
            }
            else
                return "";
        }

        /// <summary>
        /// 编制信息验证
        /// </summary>
        public string MatchnsNumber(TreeList tLZSQK,
              DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1,
              DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2, string jgsytype)
        {
            string reMsg = string.Empty;

            int lingdao = 0, FenleiXJ2 = 0, FlNoLingdao = 0, xzbz = 0, jgQtbz = 0, jfxs = 0, gwfl = 0, gqfwgw = 0;
            // Walks nodes by ID from 0 to AllNodesCount-1, which assumes node IDs are contiguous.
            // The caption in treeListColumn1 is matched by substring in if/else order, and that
            // decides which counter gets the row's treeListColumn2 value. If several rows match
            // the same caption, the last one wins. int.Parse throws when the displayed value is
            // empty or not numeric.
            for (int i = 0; i < tLZSQK.AllNodesCount; i++)
            {
                string ss = tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn1);
                // "领导职数总计" is also a substring of "非领导职数总计", so the exclusion stops the non-leader
                // total row from overwriting lingdao.
                if (ss.Contains("领导职位划分小计") || (ss.Contains("领导职数总计") && !ss.Contains("非领导职数总计")))
                    lingdao = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("领导职务层次划分小计"))
                    FenleiXJ2 = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("非领导职务"))
                    FlNoLingdao = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("行政编制"))
                    xzbz = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("机关其他编制"))
                    jgQtbz = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("编制经费形式"))
                    jfxs = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("岗位分类"))
                    gwfl = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
                else if (ss.Contains("工勤服务岗位"))
                    gqfwgw = int.Parse(tLZSQK.FindNodeByID(i).GetDisplayText(treeListColumn2));
            }

            // For the Constant.JGLX_SYDW type, three rules apply: the two leader subtotals must
            // match, leaders plus non-leaders must not exceed jfxs, and jfxs must equal gwfl. For
            // example, lingdao 3, FlNoLingdao 5 and jfxs 7 adds the over-allocation message,
            // because 7 < 8.
            if (jgsytype == Constant.JGLX_SYDW)
            {
                if (lingdao != FenleiXJ2)
                    reMsg += "按领导职务划分小计与按领导职务层次划分小计不相等，请核对！\r\n";

                if (jfxs < lingdao + FlNoLingdao)
                    reMsg += "职务分配数超出编制分配数，请核对！";
                if (jfxs != gwfl)
                    reMsg += "岗位分类职数必须等于编制经费形式总数，请核对！";
            }
            else
            {
                if (lingdao != FenleiXJ2)
                    reMsg += "按领导职务划分小计与按领导职务层次划分小计不相等，请核对！\r\n";

                // For every other type, the staffing totals are the limit. For example, lingdao 2
                // plus FlNoLingdao 4 gives 6, which exceeds xzbz 3 plus jgQtbz 2 (5), so the
                // message is added.
                if (lingdao + FlNoLingdao > xzbz + jgQtbz)
                    reMsg += "【核定领导职数总计+非领导职数总计】必须小于或等于【行政编制数+机关其他编制数】，请核对！";
            }
            return reMsg;
        }

        /// <summary>
        /// Uses the same scan as MatchnsNumber on a second grid. Here only the "领导职位划分小计" caption
        /// sets the leader subtotal, with no fallback to the total row. The checks are subtotal
        /// equality and, for JGLX_SYDW, jfxs equal to gwfl.
        /// </summary>
        public string MatchTZNumber(TreeList treeListTZ, DevExpress.XtraTreeList.Columns.TreeListColumn columnDBZ_BZCAPTION,
            DevExpress.XtraTreeList.Columns.TreeListColumn columnValue, string jgsyType)
        {
            string reMsg = string.Empty;

            int lingdao1 = 0, FenleiXJ2 = 0, jfxs = 0, gwfl = 0, gqfwgw = 0;
            for (int i = 0; i < treeListTZ.AllNodesCount; i++)
            {
                string ss = treeListTZ.FindNodeByID(i).GetDisplayText(columnDBZ_BZCAPTION);
                if (ss.Contains("领导职位划分小计"))
                    lingdao1 = int.Parse(treeListTZ.FindNodeByID(i).GetDisplayText(columnValue));
                else if (ss.Contains("领导职务层次划分小计"))
                    FenleiXJ2 = int.Parse(treeListTZ.FindNodeByID(i).GetDisplayText(columnValue));
                else if (ss.Contains("编制经费形式"))
                    jfxs = int.Parse(treeListTZ.FindNodeByID(i).GetDisplayText(columnValue));
                else if (ss.Contains("岗位分类"))
                    gwfl = int.Parse(treeListTZ.FindNodeByID(i).GetDisplayText(columnValue));
                else if (ss.Contains("工勤服务岗位"))
                    gqfwgw = int.Parse(treeListTZ.FindNodeByID(i).GetDisplayText(columnValue));
            }

            if (jgsyType == Constant.JGLX_SYDW)
            {
                if (lingdao1 != FenleiXJ2)
                    reMsg += "按领导职务划分小计与按领导职务层次划分小计不相等，请核对！\r\n";
                // Example: jfxs 10 with gwfl 9 appends the mismatch message after any subtotal
                // message.
                if (jfxs != gwfl)
                    reMsg += "编制经费形式总数与岗位分类职数不相等，请核对！";
            }
            else
            {
                if (lingdao1 != FenleiXJ2)
                    reMsg += "按领导职务划分小计与按领导职务层次划分小计不相等，请核对！\r\n";
            }
            return reMsg;
        }
    }
}
