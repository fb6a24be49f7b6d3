using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

// Every test names its own database through the one environment variable, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Database
{
	// A fresh database made from src/schema.sql with the rows given, named as the Default data store.
	public static void Create( params string[] rows )
	{
		// A new GUID-named file per call, so every test starts from its own empty database.
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		SqliteConnection.CreateFile(file);
		Environment.SetEnvironmentVariable("PLANCAPACITACION_DB", file);
		// Rows are joined with ';', so each argument must be one complete statement. The schema
		// and rows run as one batch.
		Scalar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) + string.Join(";", rows));
	}

	public static object Scalar( string sql )
	{
		// Opens its own connection on every call, apart from the programs' data store connection.
		using (SqliteConnection connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("PLANCAPACITACION_DB")))
		{
			connection.Open();
			using (SqliteCommand command = new SqliteCommand(sql, connection))
				return command.ExecuteScalar();
		}
	}
}
