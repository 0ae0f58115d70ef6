/*
 * Runs SQL against the database named by the "OrgCertificate" connection string in program
 * configuration, with the static DBPath formatted into its {0} placeholder. Every public method
 * opens its own connection, builds a command with copied parameters and closes the connection on
 * return, so DBPath must be set before the first call and is the only state kept between calls.
 * The three ExecuteSqlTran overloads turn their input into SqlParamPair lists and share one runner
 * that commits every statement or rolls all back, logging the failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// 数据库访问类：Access 数据库 zyjgbzsmz.mdb（位于 DBPath 下）。
    /// 提供程序和连接串取自程序配置的连接串 "OrgCertificate"（{0} 为 DBPath）。
    /// </summary>
    public static class DBHelperOleDb
    {
        private const string ConnectionName = "OrgCertificate";

        /// <summary>
        /// 数据库所在路径（以路径分隔符结尾）
        /// </summary>
        public static string DBPath { get; set; }

        private static DbConnection CreateConnection()
        {
            // The "OrgCertificate" entry must exist; without it settings is null and the next line
            // throws.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[ConnectionName];
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            // Example: "Data Source={0}zyjgbzsmz.mdb" with DBPath "D:\Data\" gives "Data
            // Source=D:\Data\zyjgbzsmz.mdb"; DBPath is inserted as is, so it must end with a
            // separator.
            connection.ConnectionString = string.Format(settings.ConnectionString, DBPath);
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, DbTransaction transaction, string sql, DbParameter[] cmdParms)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = transaction;
            if (cmdParms != null)
            {
                foreach (DbParameter parm in cmdParms)
                {
                    // New parameters are created on this command and only name and value are
                    // copied, so the caller's parameter objects are never attached to it; a null
                    // value is sent as a database NULL.
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = parm.ParameterName;
                    p.Value = parm.Value ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 是否存在：SQL 返回的首个值大于 0
        /// </summary>
        public static bool Exists(string strSql, params DbParameter[] cmdParms)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                object obj = CreateCommand(connection, null, strSql, cmdParms).ExecuteScalar();
                // No row (null) and DBNull both give false; otherwise the first column of the
                // first row is read as an int, e.g. a COUNT of 3 gives true and 0 gives false, and
                // a non-numeric value makes Convert throw.
                return obj != null && obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                return CreateCommand(connection, null, SQLString, cmdParms).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params DbParameter[] cmdParms)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                // The adapter comes from the connection's own provider factory so it matches the
                // provider named in configuration.
                DbDataAdapter adapter = DbProviderFactories.GetFactory(connection).CreateDataAdapter();
                adapter.SelectCommand = CreateCommand(connection, null, SQLString, cmdParms);
                DataSet ds = new DataSet();
                // The result table is named "ds"; callers reach it as Tables[0] or Tables["ds"].
                adapter.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行多条SQL语句（键为SQL，值为参数数组或 null），实现数据库事务
        /// </summary>
        public static bool ExecuteSqlTran(Hashtable SQLStringList)
        {
            List<SqlParamPair> list = new List<SqlParamPair>();
            foreach (DictionaryEntry entry in SQLStringList)
            {
                // Each value must be a DbParameter[] or null, or the cast throws before any SQL
                // runs; Hashtable order is unspecified, so the statements may run in any order.
                list.Add(new SqlParamPair(entry.Key.ToString(), (DbParameter[])entry.Value));
            }
            return ExecuteSqlTran(list);
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务
        /// </summary>
        public static bool ExecuteSqlTran(ArrayList SQLStringList)
        {
            List<SqlParamPair> list = new List<SqlParamPair>();
            foreach (object sql in SQLStringList)
            {
                // Each element's ToString() is taken as SQL text and run without parameters, in
                // list order.
                list.Add(new SqlParamPair(sql.ToString(), null));
            }
            return ExecuteSqlTran(list);
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务：全部成功才提交，否则回滚
        /// </summary>
        public static bool ExecuteSqlTran(IList<SqlParamPair> SQLStringList)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                using (DbTransaction trans = connection.BeginTransaction())
                {
                    try
                    {
                        foreach (SqlParamPair pair in SQLStringList)
                        {
                            // All statements share one connection and transaction and run in list
                            // order; the first failure stops the loop.
                            CreateCommand(connection, trans, pair.Sql, pair.Parameters).ExecuteNonQuery();
                        }
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every statement already run and the method returns false
                        // instead of throwing, so callers must check the result; failures while
                        // opening the connection or starting the transaction happen outside this
                        // try and propagate.
                        trans.Rollback();
                        LogAccess.LogAppException("事务执行失败，已回滚:" + ex.Message);
                        return false;
                    }
                }
            }
        }
    }
}
