// Stand-in for the GeneXus runtime: the data stores. The Default one is a SQLite database file,
// named by the environment variable PLANCAPACITACION_DB, that stands in for SQL Server.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		SmartCacheProvider SmartCacheProvider { get; }
	}

	public class SmartCacheProvider
	{
		readonly Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>();

		public void SetUpdated( string table )
		{
			updated[table] = DateTime.Now;
		}
	}

	public class GxDataStore : IGxDataStore
	{
		SqliteConnection connection;
		SqliteTransaction transaction;

		internal GxDataStore( string name, string databaseFile )
		{
			Name = name;
			DatabaseFile = databaseFile;
			SmartCacheProvider = new SmartCacheProvider();
		}

		internal string Name { get; private set; }
		internal string DatabaseFile { get; private set; }
		public SmartCacheProvider SmartCacheProvider { get; private set; }

		internal SqliteCommand Command( string sql )
		{
			if (connection == null)
			{
				connection = new SqliteConnection("Data Source=" + DatabaseFile + ";FailIfMissing=True");
				connection.Open();
			}
			if (transaction == null)
				transaction = connection.BeginTransaction();
			return new SqliteCommand(sql, connection, transaction);
		}

		internal void Commit( )
		{
			if (transaction != null)
				transaction.Commit();
			transaction = null;
		}

		internal void Close( )
		{
			if (transaction != null)
				transaction.Dispose();
			if (connection != null)
				connection.Dispose();
			transaction = null;
			connection = null;
		}
	}

	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			((GxContext)context).DataStores["Default"] = new GxDataStore("Default", Environment.GetEnvironmentVariable("PLANCAPACITACION_DB"));
		}
	}
}
