/* Stand-in for the GeneXus .NET runtime: the namespaces that reorg.cs names and calls nothing in.
   A namespace with no type does not cross an assembly, so reorg.csproj compiles this file itself. */
namespace GeneXus.PDF { }
namespace GeneXus.Data.Types { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.XML { }
namespace GeneXus.Cryptography { }
namespace GeneXus.Diagnostics { }
namespace GeneXus.Http { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Procedure { }
namespace GeneXus.Text { }
namespace GeneXus.Utils { }
