/* Stand-in for the GeneXus .NET runtime's reorganization support (GeneXus.Reorg): the options of the
   reorganization program's command line, its record counts and check, and its blocks run in order.
   A failed check or block leaves the process's exit code at 1. */
using System;
using System.Collections.Generic;
using System.Reflection;
using GeneXus.Application;
namespace GeneXus.Reorg
{
	public class GXReorganization
	{
		protected IGxContext context ;
		protected bool IsMain ;

		public GXReorganization( )
		{
			ReorgExecute.reorganization = this ;
		}

		public virtual void initialize( )
		{
		}

		public virtual void cleanup( )
		{
		}

		protected bool MustRunCheck( )
		{
			return ! HasOption( "-noverifydatabaseschema") ;
		}

		/* The stand-in keeps no state of an interrupted run. */
		protected bool IsResumeMode( )
		{
			return false ;
		}

		protected bool PrintOnlyRecordCount( )
		{
			return HasOption( "-onlyrecordcount") ;
		}

		protected void PrintRecordCount( string table, int count )
		{
			Console.WriteLine( table + ": " + count + " records") ;
		}

		protected void SetCheckError( string message )
		{
			Console.WriteLine( message) ;
			Environment.ExitCode = 1 ;
		}

		protected void SetMsg( int block, string message )
		{
			ReorgExecute.messages[block] = message ;
		}

		static bool HasOption( string option )
		{
			return Array.IndexOf( Environment.GetCommandLineArgs( ), option) > 0 ;
		}

	}

	public class ReorgExecute
	{
		internal static GXReorganization reorganization ;
		internal static Dictionary<int, string> messages = new Dictionary<int, string>( ) ;
		static SortedDictionary<int, (string method, Object[] parms)> blocks = new SortedDictionary<int, (string method, Object[] parms)>( ) ;

		public static void RegisterBlockForSubmit( int block, string method, Object[] parms )
		{
			blocks[block] = (method, parms) ;
		}

		/* The stand-in always runs the blocks one at a time. */
		public static void SetOnlyOneThread( )
		{
		}

		public static void SubmitAll( )
		{
			try
			{
				foreach ( KeyValuePair<int, (string method, Object[] parms)> block in blocks )
				{
					Console.WriteLine( messages[block.Key]) ;
					reorganization.GetType( ).GetMethod( block.Value.method).Invoke( reorganization, block.Value.parms) ;
				}
			}
			catch ( TargetInvocationException e )
			{
				Console.WriteLine( e.InnerException.Message) ;
				Environment.ExitCode = 1 ;
			}
			blocks.Clear( ) ;
		}

	}

}
