/* Stand-in for the GeneXus .NET runtime (GeneXus.Resources): plain English texts for the message ids that reorg.cs uses. */
using System;
using System.Collections.Generic;
namespace GeneXus.Resources
{
	public class GXResourceManager
	{
		static Dictionary<string, string> messages = new Dictionary<string, string>( ) {
			{"GXM_fileupdate", "Updating table {0}{1}"},
			{"GXM_filecrea", "Creating table {0}{1}"},
			{"GXM_column_exist", "Column {0} already exists in table {1}"},
			{"GXM_table_exist", "Table {0} already exists"}
		} ;

		public static string GetMessage( string id, Object[] args )
		{
			return String.Format( messages[id], args) ;
		}

	}

}
