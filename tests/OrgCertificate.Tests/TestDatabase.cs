/*
 * Builds a fresh database for each test: a uniquely named temporary folder with an "X:" subfolder
 * holding zyjgbzsmz.mdb, created from DataConfig/Schema.sql. DBHelperOleDb.DBPath is global, so
 * the most recent Create decides which database every later query and Exec uses.
 */
using System;
using System.IO;
using System.Linq;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 测试数据库：按 DataConfig/Schema.sql 新建 zyjgbzsmz.mdb，DBPath 指向它（如 Program 取 Key 盘符后所为）
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>
        /// 新建临时文件夹及 "文件夹/X:/zyjgbzsmz.mdb"，设置 DBHelperOleDb.DBPath，返回该文件夹
        /// </summary>
        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "OrgCertificate.Tests." + Guid.NewGuid().ToString("N"));
            string drive = Path.Combine(folder, "X:");
            Directory.CreateDirectory(drive);
            File.WriteAllBytes(Path.Combine(drive, "zyjgbzsmz.mdb"), new byte[0]);
            DBHelperOleDb.DBPath = folder + "/X:\\";

            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataConfig", "Schema.sql"));
            // Lines starting with "--" are dropped before the text is split on ';', so a semicolon
            // inside a comment cannot split a statement. Pieces that are only whitespace, such as
            // the text after the last ';', are skipped.
            string text = string.Join("\n", schema.Split('\n').Where(line => !line.TrimStart().StartsWith("--")));
            foreach (string statement in text.Split(';').Where(s => s.Trim().Length > 0))
            {
                DBHelperOleDb.ExecuteSql(statement);
            }
            return folder;
        }

        /// <summary>
        /// 执行一条 SQL（插入测试数据等）
        /// </summary>
        public static int Exec(string sql)
        {
            return DBHelperOleDb.ExecuteSql(sql);
        }
    }
}
