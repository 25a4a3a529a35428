using System.Data;
using System.Globalization;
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
        /// The query's SQL with its values written in, the form migrationBuilder.Sql takes. Values are
        /// written as EF Core's SQLite provider stores them, whatever the culture.
        /// </summary>
        public override string ToString() => Helper.ReplaceAll(sql.RawSql, "?", i => Literal(sql.Bindings[i]));
    }

    /// <summary>
    /// Guids upper-case, dates in ISO form, booleans and enums as integers, numbers in the invariant
    /// culture.
    /// </summary>
    private static string Literal(object? value) => value switch
    {
        null => "NULL",
        string text => Quote(text),
        Guid guid => Quote(guid.ToString().ToUpperInvariant()),
        DateTime date => Quote(date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture)),
        DateTimeOffset date => Quote(date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture)),
        bool flag => flag ? "1" : "0",
        Enum member => Convert.ToInt64(member, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture),
        sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal
            => ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture),
        _ => Quote(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty),
    };

    private static string Quote(string text) => "'" + text.Replace("'", "''") + "'";

    private sealed class GuidTextHandler : SqlMapper.TypeHandler<Guid>
    {
        public override Guid Parse(object value) => Guid.Parse((string)value);

        public override void SetValue(IDbDataParameter parameter, Guid value) => parameter.Value = value;
    }
}
