using System.Data;
using Dapper;
using SqlKata;
using SqlKata.Compilers;

namespace Migrations.Sqlite.Data;

/// <summary>
/// Binds SqlKata queries to the database being migrated, for migrations that read data while their
/// operations are built. The design-time factory hands it the context's connection.
/// </summary>
public static class DapperQueryFactory
{
    private static readonly SqliteCompiler Compiler = new();
    private static IDbConnection? _connection;

    public static void UseConnection(IDbConnection connection)
    {
        // SQLite stores Guids as text, which Dapper does not read into Guid by itself.
        SqlMapper.AddTypeHandler(new GuidTextHandler());
        _connection = connection;
    }

    public static BoundQuery FromQuery(Query query) => new(Compiler.Compile(query));

    public sealed class BoundQuery(SqlResult sql)
    {
        public IEnumerable<T> Get<T>() => _connection!.Query<T>(sql.Sql, sql.NamedBindings);

        /// <summary>
        /// The query's SQL with its values written in, the form migrationBuilder.Sql takes.
        /// </summary>
        public override string ToString() => sql.ToString();
    }

    private sealed class GuidTextHandler : SqlMapper.TypeHandler<Guid>
    {
        public override Guid Parse(object value) => Guid.Parse((string)value);

        public override void SetValue(IDbDataParameter parameter, Guid value) => parameter.Value = value;
    }
}
