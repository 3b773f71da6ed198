/*
 * STAND-IN, not part of the library: the SQLite database behind the SQL Server stand-in (and the
 * web service stand-ins). It is created from the library's schema file plus the data its caller
 * gives; every answer is what SQLite computes from those rows. Only what the library's T-SQL needs
 * is changed before SQLite runs it: three-part names and TOP(n).
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace StandIns
{
    public sealed class ResultSet
    {
        public List<string> Names = new();
        public List<SqlType> Types = new();
        public List<object[]> Rows = new();
    }

    public enum SqlType { Int, BigInt, Bit, DateTime, NVarChar, VarBinary }

    public sealed class StandInDatabase : IDisposable
    {
        private static readonly Regex ThreePartName = new(@"(?:\[[^\]]+\]|\w+)\.(?:\[[^\]]+\]|\w+)\.(\[[^\]]+\]|\w+)");
        private static readonly Regex Top = new(@"\bTOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", RegexOptions.IgnoreCase);
        private readonly SqliteConnection _connection = new("Data Source=:memory:");

        public StandInDatabase(string dataFile = null)
        {
            _connection.Open();
            Run(System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));
            Run(System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StandInTables.sql")));
            if (dataFile != null)
            {
                Run(System.IO.File.ReadAllText(dataFile));
            }
        }

        /// <summary>Serializes all access: the TDS and HTTP listeners share this one connection.</summary>
        public object Lock { get; } = new();

        public void Run(string sql, params (string Name, object Value)[] parameters) => Query(sql, parameters);

        /// <summary>Runs T-SQL and returns its result sets; recordsAffected gets the count of rows it changed.</summary>
        public List<ResultSet> Query(string sql, IEnumerable<(string Name, object Value)> parameters, Action<int> recordsAffected = null)
        {
            lock (Lock)
            {
                using var command = _connection.CreateCommand();
                command.CommandText = ToSqlite(sql);
                foreach (var (name, value) in parameters)
                {
                    command.Parameters.AddWithValue(name, value ?? DBNull.Value);
                }

                var sets = new List<ResultSet>();
                using var reader = command.ExecuteReader();
                do
                {
                    if (reader.FieldCount > 0)
                    {
                        sets.Add(Read(reader));
                    }
                } while (reader.NextResult());

                recordsAffected?.Invoke(reader.RecordsAffected);
                return sets;
            }
        }

        private static string ToSqlite(string sql)
        {
            // Database and schema are dropped from any three-part name, so [x].[dbo].[T] and a
            // bare T reach the same table, unlike SQL Server, which resolves the named database.
            sql = ThreePartName.Replace(sql, "$1");
            // Only the first TOP in the batch is rewritten, as a LIMIT appended to the end of the
            // whole text, so it only works for a single SELECT, unlike SQL Server, where each TOP
            // limits its own statement.
            var top = Top.Match(sql);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + (top.Groups[1].Success ? top.Groups[1].Value : top.Groups[2].Value);
            }

            return sql;
        }

        private static ResultSet Read(SqliteDataReader reader)
        {
            var set = new ResultSet();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                set.Names.Add(reader.GetName(i));
            }

            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (var i = 0; i < row.Length; i++)
                {
                    row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                }

                set.Rows.Add(row);
            }

            for (var i = 0; i < reader.FieldCount; i++)
            {
                var type = DeclaredType(reader.GetDataTypeName(i)) ?? Inferred(set.Rows.Select(r => r[i]).FirstOrDefault(v => v != null));
                set.Types.Add(type);
                foreach (var row in set.Rows)
                {
                    row[i] = row[i] == null ? null : Convert(row[i], type);
                }
            }

            return set;
        }

        /// <summary>SQLite gives the declared type of a table column, and its storage class in capitals for an expression.</summary>
        private static SqlType? DeclaredType(string name) => name?.Split('(')[0].Trim() switch
        {
            "int" or "smallint" or "tinyint" => SqlType.Int,
            "bigint" => SqlType.BigInt,
            "bit" => SqlType.Bit,
            "datetime" => SqlType.DateTime,
            "nvarchar" or "varchar" or "nchar" or "char" => SqlType.NVarChar,
            "varbinary" or "binary" => SqlType.VarBinary,
            _ => null
        };

        private static SqlType Inferred(object value) => value switch
        {
            long l when l is >= int.MinValue and <= int.MaxValue => SqlType.Int,
            long => SqlType.BigInt,
            byte[] => SqlType.VarBinary,
            _ => SqlType.NVarChar
        };

        private static object Convert(object value, SqlType type) => type switch
        {
            SqlType.Int => System.Convert.ToInt32(value, CultureInfo.InvariantCulture),
            SqlType.BigInt => System.Convert.ToInt64(value, CultureInfo.InvariantCulture),
            SqlType.Bit => System.Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0,
            SqlType.DateTime => DateTime.Parse(System.Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture),
            SqlType.VarBinary => value as byte[] ?? throw new InvalidCastException($"{value} is not binary"),
            _ => System.Convert.ToString(value, CultureInfo.InvariantCulture)
        };

        public void Dispose() => _connection.Dispose();
    }
}
