// Stand-in for the GeneXus runtime: cursors and the provider that runs them. The generated SQL Server
// statements run on SQLite, with only what SQLite lacks adapted (WITH (NOLOCK), SELECT TOP n).
using System;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using Mono.Data.Sqlite;

namespace GeneXus.Data.NTier
{
	public enum GXType { Int16, Int32, Char, NVarChar, Date }

	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKNOTFOUND = 1, GX_MASKLOOPLOCK = 2 }

	public enum GxCacheFrequency { OFF }

	public class ParDef
	{
		public ParDef( string name, GXType type, int length, int decimals )
		{
			Name = name;
		}

		internal string Name { get; private set; }
	}

	public class CursorDef
	{
		public CursorDef( string name, string statement, bool hold, GxErrorMask errorMask, bool blocking, IDataStoreHelper parent,
			Object[] parameters, int blockSize, GxCacheFrequency cacheFrequency, bool hasNestedCursors, bool singleRow )
			: this(name, statement, errorMask, parameters)
		{
		}

		public CursorDef( string name, string statement, GxErrorMask errorMask, Object[] parameters )
		{
			Statement = statement;
			Parameters = parameters;
		}

		internal string Statement { get; private set; }
		internal Object[] Parameters { get; private set; }
	}

	public interface ICursor
	{
	}

	public abstract class Cursor : ICursor
	{
		protected Cursor( CursorDef def )
		{
			Def = def;
		}

		internal CursorDef Def { get; private set; }
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def)
		{
		}
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base(def)
		{
		}
	}

	public interface IFieldGetter
	{
		short getShort( int column );
		int getInt( int column );
		string getString( int column, int length );
		DateTime getGXDate( int column );
		bool wasNull( int column );
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
	}

	public abstract class DataStoreHelperBase
	{
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, Object[] parms );
		int getStatus( int cursor );
		void readNext( int cursor );
		void close( int cursor );
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		readonly GxDataStore dataStore;
		readonly IDataStoreHelper helper;
		readonly ICursor[] cursors;
		readonly Object[][] buffers;
		readonly SqliteDataReader[] readers;
		readonly int[] status;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			dataStore = (GxDataStore)context.GetDataStore("Default");
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			readers = new SqliteDataReader[cursors.Length];
			status = new int[cursors.Length];
		}

		public void execute( int cursor, Object[] parms )
		{
			close(cursor);
			CursorDef def = ((Cursor)cursors[cursor]).Def;
			SqliteCommand command = dataStore.Command(ToSqlite(def.Statement));
			for (int i = 0; i < def.Parameters.Length; i++)
				command.Parameters.AddWithValue(((ParDef)def.Parameters[i]).Name,
					parms[i] is DateTime ? ((DateTime)parms[i]).ToString("yyyy-MM-dd") : parms[i]);
			if (cursors[cursor] is ForEachCursor)
			{
				readers[cursor] = command.ExecuteReader();
				readNext(cursor);
			}
			else
				command.ExecuteNonQuery();
		}

		public int getStatus( int cursor )
		{
			return status[cursor];
		}

		public void readNext( int cursor )
		{
			if (readers[cursor].Read())
			{
				status[cursor] = 0;
				helper.getResults(cursor, new FieldGetter(readers[cursor]), buffers[cursor]);
			}
			else
				status[cursor] = 101;
		}

		public void close( int cursor )
		{
			if (readers[cursor] != null)
				readers[cursor].Dispose();
			readers[cursor] = null;
		}

		static string ToSqlite( string statement )
		{
			statement = statement.Replace(" WITH (NOLOCK)", "");
			Match top = Regex.Match(statement, @"^SELECT TOP (\d+) ");
			return top.Success ? "SELECT " + statement.Substring(top.Length) + " LIMIT " + top.Groups[1].Value : statement;
		}

		class FieldGetter : IFieldGetter
		{
			readonly SqliteDataReader reader;

			internal FieldGetter( SqliteDataReader reader )
			{
				this.reader = reader;
			}

			public short getShort( int column )
			{
				return wasNull(column) ? (short)0 : Convert.ToInt16(reader.GetValue(column - 1));
			}

			public int getInt( int column )
			{
				return wasNull(column) ? 0 : Convert.ToInt32(reader.GetValue(column - 1));
			}

			public string getString( int column, int length )
			{
				return wasNull(column) ? "" : Convert.ToString(reader.GetValue(column - 1));
			}

			public DateTime getGXDate( int column )
			{
				return wasNull(column) ? DateTime.MinValue : reader.GetDateTime(column - 1).Date;
			}

			public bool wasNull( int column )
			{
				return reader.IsDBNull(column - 1);
			}
		}
	}
}
