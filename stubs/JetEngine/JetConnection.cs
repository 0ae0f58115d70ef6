// Stand-in for the Access (Jet) database engine: the connection, a SQLite database file.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JetEngine
{
    /// <summary>
    /// 数据库连接（SQLite 文件）
    /// </summary>
    public sealed class JetConnection : DbConnection
    {
        private string connectionString = "";
        internal readonly SqliteConnection Inner = new SqliteConnection();

        /// <summary>
        /// 在此连接上执行过的命令：关闭连接前释放，以免其语句在连接关闭后才由终结器释放
        /// </summary>
        internal readonly System.Collections.Generic.List<SqliteCommand> Commands = new System.Collections.Generic.List<SqliteCommand>();

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                string file = builder.ContainsKey("Data Source") ? builder["Data Source"].ToString() : "";
                // The program builds Windows paths; the native engine needs this system's separator.
                file = file.Replace('\\', Path.DirectorySeparatorChar);
                Inner.ConnectionString = "Data Source=" + file + ";FailIfMissing=True";
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close()
        {
            foreach (SqliteCommand command in Commands)
            {
                command.Dispose();
            }
            Commands.Clear();
            Inner.Close();
        }
        public override void Open() { Inner.Open(); }

        protected override DbProviderFactory DbProviderFactory { get { return JetProviderFactory.Instance; } }

        /// <summary>
        /// The isolationLevel argument is ignored in this stub, so the SQLite transaction always
        /// starts at SQLite's default level, whereas an ADO.NET provider's BeginTransaction starts
        /// at the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new JetTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new JetCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 事务
    /// </summary>
    public sealed class JetTransaction : DbTransaction
    {
        private readonly JetConnection connection;
        internal readonly SqliteTransaction Inner;

        internal JetTransaction(JetConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }
}
