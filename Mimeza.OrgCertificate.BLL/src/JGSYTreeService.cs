/*
 * Provides organization-tree lookups: the set of organizations a user can see, one organization by
 * code, and whether an organization has a business awaiting declaration.
 */
using System.Collections.Generic;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 机构树
    /// </summary>
    public class JGSYTreeService
    {
        private readonly JGSYTreeDAO dal = new JGSYTreeDAO();

        /// <summary>
        /// 用户的机构：用户所属机构及其全部下级，上级在前
        /// </summary>
        public List<JGSYTree> GetExportJgsyTree(string userName)
        {
            List<JGSYTree> result = new List<JGSYTree>();
            JG_SYDW_USER user = new JG_SYDW_USERDAO().GetModel(userName);
            // An unknown user name yields an empty list, which in turn leaves Global.JgsyTree null
            // after InitJgsyTree.
            if (user == null)
            {
                return result;
            }
            List<JGSYTree> all = dal.GetList();
            JGSYTree root = all.Find(o => o.JGSY_CODE == user.JGSY_CODE);
            if (root != null)
            {
                result.Add(root);
            }
            // Breadth-first walk: result grows while it is being read, so each appended child is
            // visited later and its own children are appended in turn. Example: root A with
            // children B and C, and D under B, gives [A, B, C, D]. If the root is not found, the
            // loop never runs.
            for (int i = 0; i < result.Count; i++)
            {
                string parent = result[i].JGSY_CODE;
                result.AddRange(all.FindAll(o => o.JGSY_PARENT_CODE == parent));
            }
            return result;
        }

        /// <summary>
        /// 得到一个机构，无此机构时为 null
        /// </summary>
        public JGSYTree GetModel(string jgsyCode)
        {
            return dal.GetModel(jgsyCode);
        }

        /// <summary>
        /// 机构能否申报：有待申报（BNS_STATE 为 '1'）的业务
        /// </summary>
        public bool GetApplyState(string jgsyCode)
        {
            // Only state "1" makes the organization eligible to declare.
            return new BUSINESSDAO().ExistsByState(jgsyCode, "1");
        }
    }
}
