// Stand-in for the Access (Jet) database engine: an ADO.NET provider over SQLite (Mono.Data.Sqlite).
// The program names it by its invariant name "JetEngine" in the exe's config; it accepts the Jet SQL
// the program's statements use (JetSql translates it) and binds parameters by position.
using System.Data.Common;

namespace JetEngine
{
    /// <summary>
    /// Jet 数据库引擎替身的提供程序工厂
    /// </summary>
    public sealed class JetProviderFactory : DbProviderFactory
    {
        public static readonly JetProviderFactory Instance = new JetProviderFactory();

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbParameter CreateParameter() { return new Mono.Data.Sqlite.SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
    }

    /// <summary>
    /// 数据适配器：经 JetCommand 读取
    /// </summary>
    public sealed class JetDataAdapter : DbDataAdapter
    {
    }
}
