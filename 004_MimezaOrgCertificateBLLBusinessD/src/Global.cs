using System;
using System.Collections.Generic;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 全局信息：Key盘符、程序路径、登录用户、机构
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Key 所在盘符（不含冒号）
        /// </summary>
        public static string Ukeypf { get; set; }

        /// <summary>
        /// 程序所在目录（不以路径分隔符结尾）
        /// </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }

        /// <summary>
        /// 登录用户
        /// </summary>
        public static JG_SYDW_USER User { get; set; }

        /// <summary>
        /// 登录用户的机构
        /// </summary>
        public static List<JGSYTree> ListJgsyTree { get; private set; }

        /// <summary>
        /// 当前机构
        /// </summary>
        public static JGSYTree JgsyTree { get; set; }

        /// <summary>
        /// 重新读取登录用户的机构；当前机构仍在其中时保留，否则取第一个
        /// </summary>
        public static void InitJgsyTree()
        {
            ListJgsyTree = new JGSYTreeService().GetExportJgsyTree(User.JS_USER_NAME);
            string current = JgsyTree == null ? null : JgsyTree.JGSY_CODE;
            JgsyTree = ListJgsyTree.Find(o => o.JGSY_CODE == current) ?? (ListJgsyTree.Count > 0 ? ListJgsyTree[0] : null);
        }
    }
}
