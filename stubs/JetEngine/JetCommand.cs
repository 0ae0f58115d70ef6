// Stand-in for the Access (Jet) database engine: a command; Jet SQL is translated for SQLite and the
// parameters (? or @name) are bound by position, null values as DBNull, date text written to
// (or compared with) a DATETIME column as a date, as Jet converts a value to its column's type.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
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

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, and Build never reads CommandTimeout or
        /// CommandType, so every command runs as plain SQL text under the SQLite command's default
        /// timeout; an ADO.NET command normally honours CommandTimeout and runs the named saved
        /// query when CommandType is StoredProcedure.
        /// </summary>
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
            string sql = JetSql.Translate(CommandText);
            var cmd = new SqliteCommand(sql, connection.Inner);
            connection.Commands.Add(cmd);
            if (transaction != null) cmd.Transaction = transaction.Inner;
            int index = 0;
            foreach (DbParameter p in parameterHolder.Parameters)
            {
                object value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(new SqliteParameter { Value = DateColumnValue(sql, index++, value) });
            }
            return cmd;
        }

        /// <summary>
        /// 日期文本写入（或比较）DATETIME 列时转为日期，如 Jet 按列类型转换；SQLite 只认 ISO 格式的日期文本
        /// </summary>
        private object DateColumnValue(string sql, int index, object value)
        {
            string text = value as string;
            DateTime date;
            if (text == null || !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return value;
            string table, column;
            if (!JetSql.ParameterColumn(sql, index, out table, out column)) return value;
            using (var pragma = new SqliteCommand("PRAGMA table_info([" + table + "])", connection.Inner))
            {
                if (transaction != null) pragma.Transaction = transaction.Inner;
                using (var reader = pragma.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (string.Equals(reader["name"].ToString(), column, StringComparison.OrdinalIgnoreCase))
                            return reader["type"].ToString().StartsWith("DATE", StringComparison.OrdinalIgnoreCase) ? (object)date : value;
                    }
                }
            }
            return value;
        }

    }
}
