// Stand-in for the GeneXus runtime: the context that a procedure runs in, with its data stores and session.
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		int Gx_err { get; set; }
		IGxDataStore GetDataStore( string name );
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext callerContext );
		void CommitDataStores( string callerName, IDataStoreProvider provider );
		void CloseConnections( );
		IGxSession GetSession( );
	}

	public class GxContext : IGxContext
	{
		internal readonly Dictionary<string, GxDataStore> DataStores = new Dictionary<string, GxDataStore>();
		readonly GxSession session = new GxSession();
		string theme;

		public int Gx_err { get; set; }

		public IGxDataStore GetDataStore( string name )
		{
			GxDataStore dataStore;
			DataStores.TryGetValue(name, out dataStore);
			return dataStore;
		}

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public void SetSubmitInitialConfig( IGxContext callerContext )
		{
			foreach (GxDataStore dataStore in ((GxContext)callerContext).DataStores.Values)
				DataStores[dataStore.Name] = new GxDataStore(dataStore.Name, dataStore.DatabaseFile);
		}

		public void CommitDataStores( string callerName, IDataStoreProvider provider )
		{
			foreach (GxDataStore dataStore in DataStores.Values)
				dataStore.Commit();
		}

		public void CloseConnections( )
		{
			foreach (GxDataStore dataStore in DataStores.Values)
				dataStore.Close();
		}

		public IGxSession GetSession( )
		{
			return session;
		}
	}
}
