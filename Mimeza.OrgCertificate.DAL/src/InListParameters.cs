/*
 * Turns a comma-separated list of quoted keys into one OleDb parameter per key, plus the matching
 * run of ? placeholders for an in (...) clause.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 批量删除的主键列表（'a','b'）按参数绑定
    /// </summary>
    internal static class InListParameters
    {
        /// <summary>
        /// 每个主键一个参数（去掉两端引号，'' 还原为 '），返回 in (...) 中的占位符 "?,?"
        /// </summary>
        public static string Bind(string idList, List<OleDbParameter> parameters)
        {
            List<string> marks = new List<string>();
            foreach (string item in (idList ?? string.Empty).Split(','))
            {
                string id = item.Trim();
                // Example: the item 'x''y' loses its outer quotes and its doubled quote, giving
                // x'y. An item without both quotes is bound as it stands.
                if (id.Length >= 2 && id.StartsWith("'") && id.EndsWith("'"))
                {
                    id = id.Substring(1, id.Length - 2).Replace("''", "'");
                }
                // Each name comes from the list's current count, so names stay unique when
                // parameters are already in the list. A null or empty idList still yields one
                // empty-string parameter and one ?.
                parameters.Add(new OleDbParameter("ID" + parameters.Count, id));
                marks.Add("?");
            }
            return string.Join(",", marks.ToArray());
        }
    }
}
