// Stand-in for the Access (Jet) database engine: turns the Jet SQL the program writes into SQLite SQL.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace JetEngine
{
    /// <summary>
    /// Jet SQL 到 SQLite SQL 的转换
    /// </summary>
    public static class JetSql
    {
        /// <summary>
        /// 转换：参数标记（? @name）统一为 ?（:name 不是 Jet 的参数标记，如 Jet 报语法错误），#日期# 转为文本日期，
        /// 建表的 MEMO 列为 TEXT，加括号的 UNION 成员改为子查询
        /// </summary>
        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            var sb = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < sql.Length && !(sql[end] == '\'' && (end + 1 >= sql.Length || sql[end + 1] != '\''))) end += sql[end] == '\'' ? 2 : 1;
                    sb.Append(sql, i, Math.Min(end + 1, sql.Length) - i);
                    i = end + 1;
                }
                else if ((c == '@' || c == ':') && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    if (c == ':') throw new InvalidOperationException("Syntax error in query expression: " + sql);
                    int end = i + 1;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_')) end++;
                    sb.Append('?');
                    i = end;
                }
                else if (c == '#' && TryDate(sql, i, out string literal, out int next))
                {
                    sb.Append(literal);
                    i = next;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return UnionMembers(MemoColumns(sb.ToString()));
        }

        private static readonly Regex MemoType = new Regex(@"(?<=(?:[(,]|\bcolumn)\s*\[?\w+\]?\s+)memo\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// 建表、改表中的列类型 MEMO → TEXT：SQLite 按类型名给 MEMO 数值亲和性，"00123" 之类的文本会存成数 123
        /// </summary>
        private static string MemoColumns(string sql)
        {
            string head = sql.TrimStart();
            if (!head.StartsWith("create", StringComparison.OrdinalIgnoreCase) && !head.StartsWith("alter", StringComparison.OrdinalIgnoreCase)) return sql;
            return MemoType.Replace(sql, "TEXT");
        }

        private static readonly Regex TableName = new Regex(@"\b(?:into|update|from)\s+\[?(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex InsertColumns = new Regex(@"^\s*insert\s+into\s+\[?\w+\]?\s*\(([^)]*)\)\s*values\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex ComparedColumn = new Regex(@"(\w+)\]?\s*(?:=|<>|<=|>=|<|>)\s*$");

        /// <summary>
        /// 已转换 SQL 中第 index 个 ? 对应的表和列：insert into T(列…) values (…) 按位置，
        /// 其余取 ? 前的 "列 =" （set 与 where 中）
        /// </summary>
        public static bool ParameterColumn(string sql, int index, out string table, out string column)
        {
            table = column = null;
            int pos = -1;
            bool quoted = false;
            for (int i = 0, n = -1; i < sql.Length && pos < 0; i++)
            {
                if (sql[i] == '\'') quoted = !quoted;
                else if (!quoted && sql[i] == '?' && ++n == index) pos = i;
            }
            Match name = TableName.Match(sql);
            if (pos < 0 || !name.Success) return false;
            table = name.Groups[1].Value;
            Match insert = InsertColumns.Match(sql);
            if (insert.Success && pos >= insert.Length)
            {
                int item = 0, depth = 0;
                for (int i = insert.Length; i < pos; i++)
                {
                    if (sql[i] == '(') depth++;
                    else if (sql[i] == ')') depth--;
                    else if (sql[i] == ',' && depth == 0) item++;
                }
                string[] columns = insert.Groups[1].Value.Split(',');
                if (item < columns.Length) column = columns[item].Trim().Trim('[', ']');
            }
            else
            {
                Match compared = ComparedColumn.Match(sql.Substring(0, pos));
                if (compared.Success) column = compared.Groups[1].Value;
            }
            return column != null;
        }

        /// <summary>
        /// #日期# 字面量 → 'yyyy-MM-dd HH:mm:ss'
        /// </summary>
        private static bool TryDate(string sql, int start, out string literal, out int next)
        {
            literal = null;
            next = start;
            int end = sql.IndexOf('#', start + 1);
            if (end < 0) return false;
            string text = sql.Substring(start + 1, end - start - 1).Trim();
            // The literal is read in the current culture first and in the invariant culture only
            // if that fails, so under a day-first culture #03/04/2020# becomes '2020-04-03
            // 00:00:00'; Jet reads a #…# literal as month/day/year whatever the culture, which
            // gives 2020-03-04.
            if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date)
                && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return false;
            literal = "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            next = end + 1;
            return true;
        }

        /// <summary>
        /// (select …) union all (select …) → select * from (select …) union all select * from (select …)
        /// </summary>
        private static string UnionMembers(string sql)
        {
            if (sql.IndexOf("union", StringComparison.OrdinalIgnoreCase) < 0) return sql;
            var sb = new StringBuilder(sql.Length + 32);
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] == '(' && IsSelectAt(sql, i + 1) && IsUnionMember(sql, i, out int close))
                {
                    sb.Append("select * from ").Append(sql, i, close - i + 1);
                    i = close + 1;
                    continue;
                }
                if (sql[i] == '\'')
                {
                    int end = sql.IndexOf('\'', i + 1);
                    if (end < 0) end = sql.Length - 1;
                    sb.Append(sql, i, end - i + 1);
                    i = end + 1;
                    continue;
                }
                sb.Append(sql[i]);
                i++;
            }
            return sb.ToString();
        }

        private static bool IsSelectAt(string sql, int i)
        {
            while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
            return string.Compare(sql, i, "select", 0, 6, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// 括号组前紧邻 union，或后紧邻 union 且位于语句或外层括号之首
        /// </summary>
        private static bool IsUnionMember(string sql, int open, out int close)
        {
            close = MatchingParen(sql, open);
            if (close < 0) return false;
            string before = sql.Substring(0, open).TrimEnd();
            string after = sql.Substring(close + 1).TrimStart();
            bool unionBefore = EndsWithWord(before, "all") || EndsWithWord(before, "union");
            bool unionAfter = after.StartsWith("union", StringComparison.OrdinalIgnoreCase);
            bool memberStart = before.Length == 0 || before.EndsWith("(");
            return unionBefore || (unionAfter && memberStart);
        }

        private static bool EndsWithWord(string text, string word)
        {
            return text.EndsWith(word, StringComparison.OrdinalIgnoreCase)
                && (text.Length == word.Length || !char.IsLetterOrDigit(text[text.Length - word.Length - 1]));
        }

        private static int MatchingParen(string sql, int open)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = open; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')' && --depth == 0) return i;
            }
            return -1;
        }
    }
}
