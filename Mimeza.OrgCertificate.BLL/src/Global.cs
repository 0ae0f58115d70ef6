/*
 * Holds process-wide state shared across the layers: the key drive letter, the logged-in user, the
 * organizations that user may see plus a current one, and in-memory copies of the dictionary
 * tables. User must be set before InitJgsyTree runs. InitDict must run before the lookup helpers
 * or T_RY_JBXXService.TransitionDictValToText can find names; until then the dictionary lists are
 * empty, so lookups return null and codes stay unconverted.
 */
using System;
using System.Collections.Generic;
using Mimeza.OrgCertificate.DAL;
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
            // BaseDirectory normally ends with a separator; trimming both kinds lets callers
            // append a separator and file name without doubling it.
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
            // Throws NullReferenceException if User is still null. The rebuilt list has the user's
            // own organization first, followed by all its descendants.
            ListJgsyTree = new JGSYTreeService().GetExportJgsyTree(User.JS_USER_NAME);
            // Keep the current code before the list is replaced, so the selection can be matched
            // by code afterwards.
            string current = JgsyTree == null ? null : JgsyTree.JGSY_CODE;
            // Example: current code A and new list [B, A] keeps A. If A is gone, or there was no
            // current one, B is taken. An empty list leaves JgsyTree null.
            JgsyTree = ListJgsyTree.Find(o => o.JGSY_CODE == current) ?? (ListJgsyTree.Count > 0 ? ListJgsyTree[0] : null);
        }

        /// <summary>
        /// 登录用户的机构中编码为 jgsyCode 的一个，没有时为 null
        /// </summary>
        public static JGSYTree GetJGSYTreeByJgsyCode(string jgsyCode)
        {
            // Returns null before InitJgsyTree has run, while ListJgsyTree is still unset.
            return ListJgsyTree == null ? null : ListJgsyTree.Find(o => o.JGSY_CODE == jgsyCode);
        }

        #region 字典
        /// <summary>
        /// 全部代码字典
        /// </summary>
        public static List<DICT_CODE_LIB> listDictCodeLib = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 编制职数字典对照
        /// </summary>
        public static List<DICT_BZZSMAPPING> listDictBzzsmapping = new List<DICT_BZZSMAPPING>();
        /// <summary>
        /// 树形字典
        /// </summary>
        public static List<DICTTREE_LIB> listDictTreeLib = new List<DICTTREE_LIB>();
        /// <summary>
        /// 性别（代码类别号 GB2261.1）
        /// </summary>
        public static List<DICT_CODE_LIB> listXB = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 民族（GB3304）
        /// </summary>
        public static List<DICT_CODE_LIB> listMZ = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 政治面貌（GB4762）
        /// </summary>
        public static List<DICT_CODE_LIB> listZZMM = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 进入本单位原因
        /// </summary>
        public static List<DICT_CODE_LIB> listZJYY = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 学历（GB4658）
        /// </summary>
        public static List<DICT_CODE_LIB> listXL = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 学位（GB6864）
        /// </summary>
        public static List<DICT_CODE_LIB> listXW = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 年度考核结果
        /// </summary>
        public static List<DICT_CODE_LIB> listNDKH = new List<DICT_CODE_LIB>();
        /// <summary>
        /// 非参公年度考核结果
        /// </summary>
        public static List<DICT_CODE_LIB> listFCG_NDKH = new List<DICT_CODE_LIB>();

        /// <summary>
        /// 读取字典（登录后加载数据时调用）
        /// </summary>
        public static void InitDict()
        {
            // Reads the three dictionary tables and then carves the named code types out of the
            // in-memory code list, so each shortcut list is a subset of listDictCodeLib in the
            // same order.
            DictDAO dal = new DictDAO();
            listDictCodeLib = dal.GetCodeLibList();
            listDictBzzsmapping = dal.GetBzzsmappingList();
            listDictTreeLib = dal.GetDictTreeList();
            // FindAll builds a new list each time. These assignments replace the shared lists
            // rather than changing them, so a caller holding an old list keeps its contents.
            listXB = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "GB2261.1");
            listMZ = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "GB3304");
            listZZMM = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "GB4762");
            listZJYY = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "ZJYY");
            listXL = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "GB4658");
            listXW = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "GB6864");
            listNDKH = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "NDKH");
            listFCG_NDKH = listDictCodeLib.FindAll(o => o.CODE_TYPE_NO == "FCG_NDKH");
        }

        /// <summary>
        /// 按代码类别号和代码值取字典项，没有时为 null
        /// </summary>
        public static DICT_CODE_LIB GetDictByTypeAndValue(string codeTypeNo, string codeValue)
        {
            // Linear search over the whole code list on each call; both type and value must match
            // by exact, case-sensitive string equality.
            return listDictCodeLib.Find(o => o.CODE_TYPE_NO == codeTypeNo && o.CODE_VALUE == codeValue);
        }

        /// <summary>
        /// 按代码值取树形字典项，没有时为 null
        /// </summary>
        public static DICTTREE_LIB GetDicttree_LibByDICTT_VALUE(string value)
        {
            // Matches by value only; if several tree entries share a value, the first in load
            // order is returned.
            return listDictTreeLib.Find(o => o.DICTT_VALUE == value);
        }
        #endregion
    }
}
