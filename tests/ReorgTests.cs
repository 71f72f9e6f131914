/* One test a job of the reorganization (README), each on a freshly loaded stubs/mariadb/gam.sql; one class, so one at a time. */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Xunit;
namespace Jalnora.Security.API.Tests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so the constructor reloads gam.sql before every
	/// test and each test starts from the same tables.
	/// </summary>
	public class ReorgTests
	{
		/* Value columns at 2048, new User columns, UserProp key columns: "0 0 0" before, "17 5 3" after. */
		const string Schema = "SELECT CONCAT_WS(' ', (SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'gam' AND TABLE_NAME <> 'UserProp' AND CHARACTER_MAXIMUM_LENGTH = 2048), (SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'gam' AND TABLE_NAME = 'User' AND COLUMN_NAME IN ('UserTOTPSecretKey', 'UserTOTPEnable', 'UserRecPwdKeyLastDate', 'UserRecPwdKeyMonthNumber', 'UserRecPwdKeyDailyNumber')), (SELECT COUNT(*) FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA = 'gam' AND TABLE_NAME = 'UserProp' AND CONSTRAINT_NAME = 'PRIMARY'))" ;

		public ReorgTests( )
		{
			Sql( File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "gam.sql"))) ;
		}

		/// <summary>
		/// Runs a statement on the Default store of a fresh context and returns the first column of
		/// the first row as text, or an empty string when there is none. Committing closes the
		/// connection and makes the change visible to the reorg process that runs next.
		/// </summary>
		static string Sql( string statement )
		{
			GxContext context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context) ;
			string value = Convert.ToString( context.GetDataStore( "Default").Db.GetCommand( statement).ExecuteScalar( )) ;
			context.CommitDataStores( "", null) ;
			return value ;
		}

		/// <summary>
		/// Starts reorg.dll as its own process in the test output folder and reads all of its
		/// output before waiting. This keeps a full output pipe from stalling the child process.
		/// </summary>
		static (int, string) Run( string options )
		{
			ProcessStartInfo start = new ProcessStartInfo( "dotnet", "reorg.dll " + options) { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true } ;
			Process process = Process.Start( start) ;
			string output = process.StandardOutput.ReadToEnd( ) ;
			process.WaitForExit( ) ;
			return (process.ExitCode, output) ;
		}

		[Fact]
		public void ReorganizesThenRefusesToRunAgain( )
		{
			(int code, string output) = Run( "") ;
			Assert.Equal( 0, code) ;
			Assert.Contains( "User: 3 records\n", output) ;
			Assert.Contains( "Updating table UserRepositoryProp\nCreating table UserProp\n", output) ;
			Assert.Equal( "17 5 3", Sql( Schema)) ;
			(code, output) = Run( "") ;
			Assert.Equal( 1, code) ;
			Assert.Equal( "Column UserTOTPSecretKey already exists in table User\n", output) ;
		}

		[Fact]
		public void OnlyRecordCountCountsEachTableAndChangesNothing( )
		{
			(int code, string output) = Run( "-onlyrecordcount") ;
			Assert.Equal( 0, code) ;
			// Each line of the form "Table: n records" is one table's count, and 18 tables are
			// expected.
			MatchCollection counts = Regex.Matches( output, @"^(\w+): (\d+) records$", RegexOptions.Multiline) ;
			Assert.Equal( 18, counts.Count) ;
			foreach ( Match count in counts )
			{
				// Each printed count must equal a fresh COUNT(*) of the table named on that line.
				Assert.Equal( count.Groups[2].Value, Sql( "SELECT COUNT(*) FROM gam." + count.Groups[1].Value)) ;
			}
			Assert.Equal( "0 0 0", Sql( Schema)) ;
		}

		[Fact]
		public void ReorganizesInACallersContext( )
		{
			// Runs the reorganization in-process on the test's own context instead of through
			// Program.
			GxContext context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context) ;
			reorg reorganization = new reorg( context) ;
			reorganization.execute( ) ;
			reorganization.UtilsCleanup( ) ;
			// Sql opens a separate context, so this passes only if the reorganization committed
			// its changes.
			Assert.Equal( "17 5 3", Sql( Schema)) ;
		}

		[Fact]
		public void ExistingUserPropIsRefusedOrRecreatedWithoutTheCheck( )
		{
			Sql( "CREATE TABLE gam.UserProp (UserPropOld INT)") ;
			(int code, string output) = Run( "") ;
			Assert.Equal( 1, code) ;
			Assert.Equal( "Table UserProp already exists\n", output) ;
			Assert.Equal( "0 0 0", Sql( Schema)) ;
			(code, output) = Run( "-noverifydatabaseschema") ;
			Assert.Equal( 0, code) ;
			Assert.Equal( "17 5 3", Sql( Schema)) ;
			Assert.Equal( "0", Sql( "SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'gam' AND COLUMN_NAME = 'UserPropOld'")) ;
		}

	}

}
