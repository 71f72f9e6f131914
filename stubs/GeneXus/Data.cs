/* Stand-in for the GeneXus .NET runtime's data access (GeneXus.Data, GeneXus.Data.ADO, GeneXus.Data.NTier),
   on MySqlConnector: MariaDB stands in for Informix (stubs/mariadb). */
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier;
using MySqlConnector;
namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		GxDataRecord Db { get; }

	}

	public class GxDataStore : IGxDataStore
	{
		public GxDataRecord Db { get; }

		public GxDataStore( string connectionString )
		{
			Db = new GxDataRecord( connectionString) ;
		}

	}

	/* The database of a data store: one connection, opened by its first statement, in one transaction until Commit. */
	public class GxDataRecord
	{
		protected string connectionString ;
		protected MySqlConnection connection ;
		protected MySqlTransaction transaction ;

		public GxDataRecord( string connectionString )
		{
			this.connectionString = connectionString ;
		}

		/* The statement goes as it is, but for the two Informix types that MariaDB lacks. */
		public DbCommand GetCommand( string statement )
		{
			if ( connection == null )
			{
				connection = new MySqlConnection( connectionString) ;
				connection.Open( ) ;
				transaction = connection.BeginTransaction( ) ;
			}
			statement = Regex.Replace( statement, @"\blvarchar\(", "varchar(", RegexOptions.IgnoreCase) ;
			statement = Regex.Replace( statement, @"\bDateTime Year to Day\b", "date", RegexOptions.IgnoreCase) ;
			return new MySqlCommand( statement, connection, transaction) ;
		}

		public void Commit( )
		{
			if ( connection != null )
			{
				transaction.Commit( ) ;
				connection.Close( ) ;
				connection = null ;
			}
		}

	}

}

namespace GeneXus.Data.ADO
{
	public class GxCommand
	{
		protected DbCommand command ;
		public GxErrorMask ErrorMask ;

		public GxCommand( GxDataRecord db, string statement, IGxDataStore dataStore, int handle, bool hold, bool forFirst, Object errorHandler )
		{
			command = db.GetCommand( statement) ;
		}

		/* Throws on a database error. */
		public void ExecuteStmt( )
		{
			command.ExecuteNonQuery( ) ;
		}

		public void Drop( )
		{
			command.Dispose( ) ;
		}

	}

}

namespace GeneXus.Data.NTier
{
	[Flags]
	public enum GxErrorMask
	{
		GX_MASKNOTFOUND = 1,
		GX_MASKLOCKERR = 2,
		GX_MASKLOOPLOCK = 4
	}

	public class DataStoreUtil
	{
		/* Every data store connects with the connection string of setting GX_CONNECTION_STRING, by default to stubs/mariadb on this machine. */
		public static void LoadDataStores( IGxContext context )
		{
			string connectionString = Environment.GetEnvironmentVariable( "GX_CONNECTION_STRING") ?? "Server=localhost;User ID=gam;Password=gam;Database=informix" ;
			foreach ( string name in new string[] {"Default", "GAM"} )
			{
				((GxContext) context).DataStores[name] = new GxDataStore( connectionString) ;
			}
		}

	}

	/* What a program's cursor class tells the provider: its data store, each cursor's statement, and how a row fills that cursor's buffers. */
	public interface IDataStoreHelper
	{
		string getDataStoreName( );

		string[] getCursors( );

		void getResults( int cursor, DbDataReader rslt, Object[] buf );

	}

	public interface IDataStoreProvider
	{
		void execute( int cursor );

		void execute( int cursor, Object[] parms );

		void readNext( int cursor );

		int getStatus( int cursor );

		void close( int cursor );

	}

	public class DataStoreProvider : IDataStoreProvider
	{
		protected IGxDataStore dataStore ;
		protected IDataStoreHelper helper ;
		protected Object[][] buffers ;
		protected DbDataReader[] readers ;
		protected int[] status ;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			dataStore = context.GetDataStore( helper.getDataStoreName( )) ;
			this.helper = helper ;
			this.buffers = buffers ;
			readers = new DbDataReader[buffers.Length] ;
			status = new int[buffers.Length] ;
		}

		public void execute( int cursor )
		{
			execute( cursor, new Object[] {}) ;
		}

		public void execute( int cursor, Object[] parms )
		{
			DbCommand command = dataStore.Db.GetCommand( helper.getCursors( )[cursor]) ;
			foreach ( Object parm in parms )
			{
				DbParameter parameter = command.CreateParameter( ) ;
				parameter.Value = parm ;
				command.Parameters.Add( parameter) ;
			}
			readers[cursor] = command.ExecuteReader( ) ;
			readNext( cursor) ;
		}

		/* Fills the cursor's buffers from its next row; status 101 once no row is left. */
		public void readNext( int cursor )
		{
			status[cursor] = 101 ;
			if ( readers[cursor].Read( ) )
			{
				status[cursor] = 0 ;
				helper.getResults( cursor, readers[cursor], buffers[cursor]) ;
			}
		}

		public int getStatus( int cursor )
		{
			return status[cursor] ;
		}

		public void close( int cursor )
		{
			readers[cursor].Dispose( ) ;
		}

	}

}
