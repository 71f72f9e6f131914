/* The start of the reorganization program: reorg as a main program; its exit code is the runtime's (1 after a failed check or block). */
Jalnora.Security.API.reorg reorg = new Jalnora.Security.API.reorg( ) ;
reorg.execute( ) ;
reorg.UtilsCleanup( ) ;
