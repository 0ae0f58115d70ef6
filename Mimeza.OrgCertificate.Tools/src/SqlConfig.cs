/*
 * Serves SQL text by key from DataConfig\SqlConfig.xml under the program's base directory. The
 * file is parsed once, on the first GetSql call, into a dictionary that every later call reuses,
 * so edits to the file take effect only after the program restarts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// SQL 配置：按键读取程序目录下 DataConfig\SqlConfig.xml 中配置的 SQL 文本
    /// </summary>
    public static class SqlConfig
    {
        private const string FileName = "SqlConfig.xml";
        private static Dictionary<string, string> sqls;
        private static readonly object locker = new object();

        /// <summary>
        /// 取配置的 SQL 文本（键如 "DataManage.GetZTQKXZ"）；键不存在时抛出 KeyNotFoundException
        /// </summary>
        public static string GetSql(string key)
        {
            // The lock makes concurrent first calls load the file only once; lookups run outside
            // it because the dictionary is not changed after loading, and if Load throws, sqls
            // stays null and the next call tries again.
            lock (locker)
            {
                if (sqls == null)
                {
                    sqls = Load(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataConfig"), FileName));
                }
            }
            string sql;
            if (!sqls.TryGetValue(key, out sql))
            {
                throw new KeyNotFoundException("SqlConfig.xml 中没有配置 SQL：" + key);
            }
            return sql;
        }

        /// <summary>
        /// 读取 &lt;SqlConfig&gt;&lt;Sql key="模块.名称"&gt;SQL&lt;/Sql&gt;…&lt;/SqlConfig&gt;，SQL 中的换行与缩进合并为一个空格，
        /// 末尾留一个空格（调用方在其后直接追加条件）
        /// </summary>
        private static Dictionary<string, string> Load(string path)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("Sql"))
            {
                // Whitespace runs collapse to single spaces, e.g. "SELECT *\r\n\t FROM T" becomes
                // "SELECT * FROM T " with one trailing space; spaces inside quoted literals are
                // collapsed too.
                string sql = string.Join(" ", node.InnerText.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) + " ";
                // A repeated key keeps the SQL of its last element.
                result[node.GetAttribute("key")] = sql;
            }
            return result;
        }
    }
}
