/* Stand-in for the GeneXus .NET runtime (GeneXus.Application): the context that holds a program's data stores. */
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Application
{
	public interface IGxContext
	{
		IGxDataStore GetDataStore( string name );

		void SetDefaultTheme( string theme );

		void CommitDataStores( string name, IDataStoreProvider dataStoreProvider );

	}

	public class GxContext : IGxContext
	{
		public Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>( ) ;
		protected string theme ;

		public IGxDataStore GetDataStore( string name )
		{
			return DataStores[name] ;
		}

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme ;
		}

		public void CommitDataStores( string name, IDataStoreProvider dataStoreProvider )
		{
			foreach ( IGxDataStore dataStore in DataStores.Values )
			{
				dataStore.Db.Commit( ) ;
			}
		}

	}

}
