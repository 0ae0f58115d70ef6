// Stand-in for the Access (Jet) database engine: a command; Jet SQL is translated for SQLite and the
// parameters are bound by position, whatever their marker, null values as DBNull.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JetEngine
{
    /// <summary>
    /// 数据库命令
    /// </summary>
    public sealed class JetCommand : DbCommand
    {
        private readonly SqliteCommand parameterHolder = new SqliteCommand();
        private JetConnection connection;
        private JetTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (JetConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameterHolder.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (JetTransaction)value; }
        }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        public override int ExecuteNonQuery() { return Build().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Build().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Build().ExecuteReader(behavior); }

        /// <summary>
        /// 生成 SQLite 命令：翻译 SQL，按位置绑定参数
        /// </summary>
        private SqliteCommand Build()
        {
            var cmd = new SqliteCommand(JetSql.Translate(CommandText), connection.Inner);
            if (transaction != null) cmd.Transaction = transaction.Inner;
            foreach (DbParameter p in parameterHolder.Parameters)
            {
                object value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            }
            return cmd;
        }

    }
}
