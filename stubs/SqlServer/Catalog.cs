// Stand-in for SQL Server: one catalog, kept in an in-memory SQLite database, with the stored procedures loaded into it.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

class Catalog
{
    static readonly Regex CreateProcedure = new(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?.*?\bAS\b(.*)$",
        RegexOptions.Singleline | RegexOptions.IgnoreCase);

    readonly SqliteConnection db = new("Data Source=:memory:");
    readonly Dictionary<string, string> procedures = new(StringComparer.OrdinalIgnoreCase);

    public Catalog() => db.Open();

    // A CREATE PROCEDURE batch is kept by name; any other batch runs in SQLite as it is.
    public void Load(string batch)
    {
        var procedure = CreateProcedure.Match(batch);
        if (procedure.Success)
            procedures[procedure.Groups[1].Value] = procedure.Groups[2].Value;
        else if (batch.Trim().Length > 0)
        {
            using var command = db.CreateCommand();
            command.CommandText = batch;
            command.ExecuteNonQuery();
        }
    }

    // Runs a procedure's body with the parameters bound by name; returns the column names and every row.
    public (string[] Columns, List<object[]> Rows) Run(string procedure, Dictionary<string, object> parameters)
    {
        if (!procedures.TryGetValue(procedure, out var body))
            throw new InvalidOperationException($"Could not find stored procedure '{procedure}'.");
        lock (db)
        {
            using var command = db.CreateCommand();
            command.CommandText = body;
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            using var reader = command.ExecuteReader();
            var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return (columns, rows);
        }
    }
}
