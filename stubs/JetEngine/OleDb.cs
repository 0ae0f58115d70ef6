// Stand-in for System.Data.OleDb's parameter types, which Mono's System.Data leaves unimplemented
// (its constructors throw). Linked into the projects whose code builds OleDbParameter objects;
// DBHelperOleDb takes them as System.Data.Common.DbParameter and binds them through the configured provider.
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>OleDb column types the program names.</summary>
    internal enum OleDbType
    {
        Integer = 3,
        Date = 7,
        Char = 129,
        DBDate = 133,
        VarChar = 200,
    }

    /// <summary>A named, typed parameter value.</summary>
    internal sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
        {
            Size = size;
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; } = true;
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }
}
