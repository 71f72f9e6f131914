/*
 * Upgrades the database objects of the gam schema: it widens many property-value columns to
 * lvarchar(2048), adds five columns to gam.User and creates the gam.UserProp table. A run goes
 * execute, then initialize, which wires numbered cursors from reorg__default to one-element result
 * buffers in pr_default. After that, PreviousCheck, when required, queries the systables and
 * syscolumns catalogs and refuses to continue if any new column or table already exists.
 * ExecuteReorganization then counts rows per table and, unless only counts are wanted, registers
 * 19 numbered blocks, attaches a message to each and submits them on one thread. Every block
 * shares the RGZ command field.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Application;
using System.Data.Common;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Which phases run is steered by the inherited MustRunCheck, IsResumeMode and
	/// PrintOnlyRecordCount calls; this class supplies the checks, counts and DDL blocks they gate.
	/// </summary>
	public class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// ExecuteReorganization only proceeds while this is 0, and it starts at the default 0.
		/// </summary>
		protected short ErrCode ;
		/// <summary>
		/// Each count field is filled by TablesCount from element 0 of its matching P… buffer and
		/// then reported through PrintRecordCount.
		/// </summary>
		protected int RoleAppTypePrmPropCount ;
		protected int AppMenuPropCount ;
		protected int AppMenuOptionPropCount ;
		protected int RolePropCount ;
		protected int ApplicationPropCount ;
		protected int RepositoryPropCount ;
		protected int UserCount ;
		protected int UserAttCount ;
		protected int UserAttMultiValueCount ;
		protected int AuthenticationTypePropCount ;
		protected int AppPermissionPropCount ;
		protected int RoleAppPrmPropCount ;
		protected int UserAppPrmPropCount ;
		protected int SecurityPolicyPropCount ;
		protected int UserMemAppRolePropCount ;
		protected int UserMemRolePropCount ;
		protected int EventSuscriptionPropCount ;
		protected int UserRepositoryPropCount ;
		protected string scmdbuf ;
		/// <summary>
		/// Set to "gam" by PreviousCheck and passed as the owner value to the catalog lookups.
		/// </summary>
		protected string sSchemaVar ;
		protected string sTableName ;
		protected string sMySchemaName ;
		protected string sMyColumnName ;
		/// <summary>
		/// getResults fills only the string buffers of cursors 18 and 19, so these flags get the
		/// false values their P000J20/P000K21 arrays receive in initialize.
		/// </summary>
		protected bool ntablename ;
		protected bool nschemaname ;
		protected bool ncolumnname ;
		protected bool ntabid ;
		protected bool ntabid1 ;
		/// <summary>
		/// Hold the last catalog row read by tableexist or ColumnExist; callers use only the
		/// returned bool, not these values.
		/// </summary>
		protected string tablename ;
		protected string schemaname ;
		protected string columnname ;
		protected string tabid ;
		protected string tabid1 ;
		protected GeneXus.Data.IGxDataStore dsGAM ;
		/// <summary>
		/// Every DDL command in this class runs on dsDefault.Db; pr_default also targets the
		/// "Default" store through reorg__default.getDataStoreName.
		/// </summary>
		protected GeneXus.Data.IGxDataStore dsDefault ;
		/// <summary>
		/// Every Reorganize/Create method overwrites this single field, runs it and drops it, which
		/// fits the single-thread submission set in ExecuteTablesReorganization.
		/// </summary>
		protected GeneXus.Data.ADO.GxCommand RGZ;
		/// <summary>
		/// Built in initialize; cursor number n runs the nth string of reorg__default.getCursors
		/// and writes into the nth buffer group passed to the constructor.
		/// </summary>
		protected IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element arrays whose references are handed to pr_default, so after execute(n) the
		/// value written by getResults is read back here from index 0.
		/// </summary>
		protected int[] P00012_ARoleAppTypePrmPropCount ;
		protected int[] P00023_AAppMenuPropCount ;
		protected int[] P00034_AAppMenuOptionPropCount ;
		protected int[] P00045_ARolePropCount ;
		protected int[] P00056_AApplicationPropCount ;
		protected int[] P00067_ARepositoryPropCount ;
		protected int[] P00078_AUserCount ;
		protected int[] P00089_AUserAttCount ;
		protected int[] P000910_AUserAttMultiValueCount ;
		protected int[] P000A11_AAuthenticationTypePropCount ;
		protected int[] P000B12_AAppPermissionPropCount ;
		protected int[] P000C13_ARoleAppPrmPropCount ;
		protected int[] P000D14_AUserAppPrmPropCount ;
		protected int[] P000E15_ASecurityPolicyPropCount ;
		protected int[] P000F16_AUserMemAppRolePropCount ;
		protected int[] P000G17_AUserMemRolePropCount ;
		protected int[] P000H18_AEventSuscriptionPropCount ;
		protected int[] P000I19_AUserRepositoryPropCount ;
		/// <summary>
		/// Buffers for cursor 18 (table lookup) and cursor 19 (column lookup); only the string
		/// arrays are passed to pr_default.
		/// </summary>
		protected string[] P000J20_Atablename ;
		protected bool[] P000J20_ntablename ;
		protected string[] P000J20_Aschemaname ;
		protected bool[] P000J20_nschemaname ;
		protected string[] P000K21_Atablename ;
		protected bool[] P000K21_ntablename ;
		protected string[] P000K21_Aschemaname ;
		protected bool[] P000K21_nschemaname ;
		protected string[] P000K21_Acolumnname ;
		protected bool[] P000K21_ncolumnname ;
		protected string[] P000K21_Atabid ;
		protected bool[] P000K21_ntabid ;
		protected string[] P000K21_Atabid1 ;
		protected bool[] P000K21_ntabid1 ;

		/// <summary>
		/// Standalone entry: creates its own context, loads the data stores before looking up "GAM"
		/// and "Default", and marks the run as main.
		/// </summary>
		public reorg( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Embedded entry: reuses the caller's context and neither loads data stores nor sets a
		/// theme before fetching the two stores.
		/// </summary>
		public reorg( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// initialize must come first because PreviousCheck and TablesCount use pr_default and the
		/// result buffers it allocates.
		/// </summary>
		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// When PreviousCheck returns false, no counting and no schema change happen at all.
		/// </summary>
		void executePrivate( )
		{
			if ( PreviousCheck( ) )
			{
				ExecuteReorganization( ) ;
			}
		}

		/// <summary>
		/// Empty hook that ExecuteReorganization calls before SetPrecedence.
		/// </summary>
		void FirstActions( )
		{
		}

		/// <summary>
		/// Block 1. Like every Reorganize method, it wraps one ALTER statement in a new command on
		/// dsDefault, sets the NOTFOUND|LOOPLOCK error mask, executes it and drops the command.
		/// There is no try/catch, so a failure propagates to the submitter.
		/// </summary>
		public void ReorganizeRoleAppTypePrmProp( )
		{
			String cVar1;
			cVar1 = " ALTER TABLE gam.RoleAppTypePrmProp MODIFY RoleAppTypePrmPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar1, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 2: widens APPMnuPropValue of gam.AppMenuProp.
		/// </summary>
		public void ReorganizeAppMenuProp( )
		{
			String cVar2;
			cVar2 = " ALTER TABLE gam.AppMenuProp MODIFY APPMnuPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar2, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 3: widens AppMnuOptPropValue of gam.AppMenuOptionProp.
		/// </summary>
		public void ReorganizeAppMenuOptionProp( )
		{
			String cVar3;
			cVar3 = " ALTER TABLE gam.AppMenuOptionProp MODIFY AppMnuOptPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar3, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 4: widens RolePropValue of gam.RoleProp.
		/// </summary>
		public void ReorganizeRoleProp( )
		{
			String cVar4;
			cVar4 = " ALTER TABLE gam.RoleProp MODIFY RolePropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar4, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 5: widens AppPropValue of gam.ApplicationProp.
		/// </summary>
		public void ReorganizeApplicationProp( )
		{
			String cVar5;
			cVar5 = " ALTER TABLE gam.ApplicationProp MODIFY AppPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar5, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 6: widens RepPropVal of gam.RepositoryProp.
		/// </summary>
		public void ReorganizeRepositoryProp( )
		{
			String cVar6;
			cVar6 = " ALTER TABLE gam.RepositoryProp MODIFY RepPropVal lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar6, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 7, the only ADD in this class. PreviousCheck tests exactly these five column names
		/// beforehand, so a run that passed the check will not meet any of them already present.
		/// </summary>
		public void ReorganizeUser( )
		{
			String cVar7;
			cVar7 = " ALTER TABLE gam.User ADD (UserTOTPSecretKey varchar(120) , UserTOTPEnable BOOLEAN , UserRecPwdKeyLastDate DateTime Year to Day , UserRecPwdKeyMonthNumber SMALLINT , UserRecPwdKeyDailyNumber SMALLINT ) " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar7, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 8: widens UserAttVal of gam.UserAtt.
		/// </summary>
		public void ReorganizeUserAtt( )
		{
			String cVar8;
			cVar8 = " ALTER TABLE gam.UserAtt MODIFY UserAttVal lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar8, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 9: widens UserAttMVVal of gam.UserAttMultiValue.
		/// </summary>
		public void ReorganizeUserAttMultiValue( )
		{
			String cVar9;
			cVar9 = " ALTER TABLE gam.UserAttMultiValue MODIFY UserAttMVVal lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar9, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 10: widens AutTypePropValue of gam.AuthenticationTypeProp.
		/// </summary>
		public void ReorganizeAuthenticationTypeProp( )
		{
			String cVar10;
			cVar10 = " ALTER TABLE gam.AuthenticationTypeProp MODIFY AutTypePropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar10, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 11: widens AppPrmPropValue of gam.AppPermissionProp.
		/// </summary>
		public void ReorganizeAppPermissionProp( )
		{
			String cVar11;
			cVar11 = " ALTER TABLE gam.AppPermissionProp MODIFY AppPrmPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar11, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 12: widens RoleAppPrmPropValue of gam.RoleAppPrmProp.
		/// </summary>
		public void ReorganizeRoleAppPrmProp( )
		{
			String cVar12;
			cVar12 = " ALTER TABLE gam.RoleAppPrmProp MODIFY RoleAppPrmPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar12, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 13: widens UserAppPrmPropValue of gam.UserAppPrmProp.
		/// </summary>
		public void ReorganizeUserAppPrmProp( )
		{
			String cVar13;
			cVar13 = " ALTER TABLE gam.UserAppPrmProp MODIFY UserAppPrmPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar13, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 14: widens SecPolPropValue of gam.SecurityPolicyProp.
		/// </summary>
		public void ReorganizeSecurityPolicyProp( )
		{
			String cVar14;
			cVar14 = " ALTER TABLE gam.SecurityPolicyProp MODIFY SecPolPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar14, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 15: widens UserMemAppRolePropValue of gam.UserMemAppRoleProp.
		/// </summary>
		public void ReorganizeUserMemAppRoleProp( )
		{
			String cVar15;
			cVar15 = " ALTER TABLE gam.UserMemAppRoleProp MODIFY UserMemAppRolePropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar15, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 16: widens UserMemRolePropValue of gam.UserMemRoleProp.
		/// </summary>
		public void ReorganizeUserMemRoleProp( )
		{
			String cVar16;
			cVar16 = " ALTER TABLE gam.UserMemRoleProp MODIFY UserMemRolePropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar16, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 17: widens EveSusPropValue of gam.EventSuscriptionProp.
		/// </summary>
		public void ReorganizeEventSuscriptionProp( )
		{
			String cVar17;
			cVar17 = " ALTER TABLE gam.EventSuscriptionProp MODIFY EveSusPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar17, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 18: widens UserRepPropValue of gam.UserRepositoryProp.
		/// </summary>
		public void ReorganizeUserRepositoryProp( )
		{
			String cVar18;
			cVar18 = " ALTER TABLE gam.UserRepositoryProp MODIFY UserRepPropValue lvarchar(2048)  " ;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar18, dsDefault, 0 , true, false, null) ;
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
		}

		/// <summary>
		/// Block 19 creates gam.UserProp with a three-column primary key. If the first CREATE
		/// throws, it clears the name by trying DROP TABLE, then DROP VIEW, then DROP FUNCTION,
		/// each only after the previous one threw, and then issues the CREATE again. For example, a
		/// leftover view named gam.UserProp makes the CREATE fail and DROP TABLE fail, DROP VIEW
		/// succeeds, and the second CREATE runs.
		/// </summary>
		public void CreateUserProp( )
		{
			String cVar19;
			try
			{
				cVar19 = " CREATE TABLE gam.UserProp (UserGUID CHAR(40) NOT NULL , UserPropID CHAR(60) NOT NULL , UserPropToken CHAR(40) NOT NULL , UserPropValue lvarchar(2048) , PRIMARY KEY(UserGUID, UserPropID, UserPropToken))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar19, dsDefault, 0 , true, false, null) ;
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt() ;
				RGZ.Drop();
			}
			catch
			{
				// Each nested catch moves on to the next object kind; only the last attempt's
				// failure is swallowed silently.
				try
				{
					cVar19 = " DROP TABLE gam.UserProp " ;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar19, dsDefault, 0 , true, false, null) ;
					RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt() ;
					RGZ.Drop();
				}
				catch
				{
					try
					{
						cVar19 = " DROP VIEW gam.UserProp " ;
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar19, dsDefault, 0 , true, false, null) ;
						RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt() ;
						RGZ.Drop();
					}
					catch
					{
						try
						{
							cVar19 = " DROP FUNCTION gam.UserProp " ;
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar19, dsDefault, 0 , true, false, null) ;
							// This last attempt uses a different mask, GX_MASKLOCKERR with
							// GX_MASKLOOPLOCK, and any exception from it is ignored.
							RGZ.ErrorMask = GxErrorMask.GX_MASKLOCKERR | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt() ;
							RGZ.Drop();
						}
						catch
						{
						}
					}
				}
				// This retry sits outside every inner try, so if it fails too the exception leaves
				// the method.
				cVar19 = " CREATE TABLE gam.UserProp (UserGUID CHAR(40) NOT NULL , UserPropID CHAR(60) NOT NULL , UserPropToken CHAR(40) NOT NULL , UserPropValue lvarchar(2048) , PRIMARY KEY(UserGUID, UserPropID, UserPropToken))  " ;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cVar19, dsDefault, 0 , true, false, null) ;
				RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt() ;
				RGZ.Drop();
			}
		}

		/// <summary>
		/// Skipped entirely in resume mode. Cursors 0–17 each run one SELECT COUNT(*), in the same
		/// order as getCursors; getResults' default case stores the single int in the buffer, which
		/// is copied out and then reported. Each cursor is closed right after its read.
		/// </summary>
		void TablesCount( )
		{
			if ( ! IsResumeMode( ) )
			{
				/* Using cursor P00012 */
				pr_default.execute(0);
				RoleAppTypePrmPropCount = P00012_ARoleAppTypePrmPropCount[0];
				pr_default.close(0);
				PrintRecordCount("RoleAppTypePrmProp", RoleAppTypePrmPropCount);
				/* Using cursor P00023 */
				pr_default.execute(1);
				AppMenuPropCount = P00023_AAppMenuPropCount[0];
				pr_default.close(1);
				PrintRecordCount("AppMenuProp", AppMenuPropCount);
				/* Using cursor P00034 */
				pr_default.execute(2);
				AppMenuOptionPropCount = P00034_AAppMenuOptionPropCount[0];
				pr_default.close(2);
				PrintRecordCount("AppMenuOptionProp", AppMenuOptionPropCount);
				/* Using cursor P00045 */
				pr_default.execute(3);
				RolePropCount = P00045_ARolePropCount[0];
				pr_default.close(3);
				PrintRecordCount("RoleProp", RolePropCount);
				/* Using cursor P00056 */
				pr_default.execute(4);
				ApplicationPropCount = P00056_AApplicationPropCount[0];
				pr_default.close(4);
				PrintRecordCount("ApplicationProp", ApplicationPropCount);
				/* Using cursor P00067 */
				pr_default.execute(5);
				RepositoryPropCount = P00067_ARepositoryPropCount[0];
				pr_default.close(5);
				PrintRecordCount("RepositoryProp", RepositoryPropCount);
				/* Using cursor P00078 */
				pr_default.execute(6);
				UserCount = P00078_AUserCount[0];
				pr_default.close(6);
				PrintRecordCount("User", UserCount);
				/* Using cursor P00089 */
				pr_default.execute(7);
				UserAttCount = P00089_AUserAttCount[0];
				pr_default.close(7);
				PrintRecordCount("UserAtt", UserAttCount);
				/* Using cursor P000910 */
				pr_default.execute(8);
				UserAttMultiValueCount = P000910_AUserAttMultiValueCount[0];
				pr_default.close(8);
				PrintRecordCount("UserAttMultiValue", UserAttMultiValueCount);
				/* Using cursor P000A11 */
				pr_default.execute(9);
				AuthenticationTypePropCount = P000A11_AAuthenticationTypePropCount[0];
				pr_default.close(9);
				PrintRecordCount("AuthenticationTypeProp", AuthenticationTypePropCount);
				/* Using cursor P000B12 */
				pr_default.execute(10);
				AppPermissionPropCount = P000B12_AAppPermissionPropCount[0];
				pr_default.close(10);
				PrintRecordCount("AppPermissionProp", AppPermissionPropCount);
				/* Using cursor P000C13 */
				pr_default.execute(11);
				RoleAppPrmPropCount = P000C13_ARoleAppPrmPropCount[0];
				pr_default.close(11);
				PrintRecordCount("RoleAppPrmProp", RoleAppPrmPropCount);
				/* Using cursor P000D14 */
				pr_default.execute(12);
				UserAppPrmPropCount = P000D14_AUserAppPrmPropCount[0];
				pr_default.close(12);
				PrintRecordCount("UserAppPrmProp", UserAppPrmPropCount);
				/* Using cursor P000E15 */
				pr_default.execute(13);
				SecurityPolicyPropCount = P000E15_ASecurityPolicyPropCount[0];
				pr_default.close(13);
				PrintRecordCount("SecurityPolicyProp", SecurityPolicyPropCount);
				/* Using cursor P000F16 */
				pr_default.execute(14);
				UserMemAppRolePropCount = P000F16_AUserMemAppRolePropCount[0];
				pr_default.close(14);
				PrintRecordCount("UserMemAppRoleProp", UserMemAppRolePropCount);
				/* Using cursor P000G17 */
				pr_default.execute(15);
				UserMemRolePropCount = P000G17_AUserMemRolePropCount[0];
				pr_default.close(15);
				PrintRecordCount("UserMemRoleProp", UserMemRolePropCount);
				/* Using cursor P000H18 */
				pr_default.execute(16);
				EventSuscriptionPropCount = P000H18_AEventSuscriptionPropCount[0];
				pr_default.close(16);
				PrintRecordCount("EventSuscriptionProp", EventSuscriptionPropCount);
				/* Using cursor P000I19 */
				pr_default.execute(17);
				UserRepositoryPropCount = P000I19_AUserRepositoryPropCount[0];
				pr_default.close(17);
				PrintRecordCount("UserRepositoryProp", UserRepositoryPropCount);
			}
		}

		/// <summary>
		/// Returns true without touching the catalog when MustRunCheck is false. Otherwise the
		/// tests run in a fixed order and stop at the first hit. For example, if UserTOTPEnable
		/// exists but UserTOTPSecretKey does not, the second test reports GXM_column_exist for
		/// UserTOTPEnable and User and returns false, and the UserProp table test is never reached.
		/// </summary>
		bool PreviousCheck( )
		{
			if ( ! MustRunCheck( ) )
			{
				return true ;
			}
			else
			{
				// Compared against the owner column of systables in both lookups.
				sSchemaVar = "gam";
				if ( ColumnExist("User", sSchemaVar, "UserTOTPSecretKey") )
				{
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_column_exist", new Object[] {"UserTOTPSecretKey", "User"}));
					return false ;
				}
				else if ( ColumnExist("User", sSchemaVar, "UserTOTPEnable") )
				{
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_column_exist", new Object[] {"UserTOTPEnable", "User"}));
					return false ;
				}
				else if ( ColumnExist("User", sSchemaVar, "UserRecPwdKeyLastDate") )
				{
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_column_exist", new Object[] {"UserRecPwdKeyLastDate", "User"}));
					return false ;
				}
				else if ( ColumnExist("User", sSchemaVar, "UserRecPwdKeyMonthNumber") )
				{
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_column_exist", new Object[] {"UserRecPwdKeyMonthNumber", "User"}));
					return false ;
				}
				else if ( ColumnExist("User", sSchemaVar, "UserRecPwdKeyDailyNumber") )
				{
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_column_exist", new Object[] {"UserRecPwdKeyDailyNumber", "User"}));
					return false ;
				}
				else if ( tableexist("UserProp", sSchemaVar) )
				{
					SetCheckError(GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_exist", new Object[] {"UserProp"}));
					return false ;
				}
				return true ;
			}

		}

		/// <summary>
		/// Runs cursor 18 with the table name and owner as its two parameters. The method shadows
		/// the fields of the same names.
		/// </summary>
		bool tableexist( string sTableName ,
						 string sMySchemaName )
		{
			bool boolRes;
			boolRes = false;
			/* Using cursor P000J20 */
			pr_default.execute(18, new Object[] {sTableName, sMySchemaName});
			// The loop calls readNext until the status becomes 101. boolRes turns true on the
			// first row and stays true, so an empty result returns false and several rows still
			// give true.
			while ( (pr_default.getStatus(18) != 101) )
			{
				tablename = P000J20_Atablename[0];
				ntablename = P000J20_ntablename[0];
				schemaname = P000J20_Aschemaname[0];
				nschemaname = P000J20_nschemaname[0];
				boolRes = true;
				pr_default.readNext(18);
			}
			// Closing cursor 18 lets the next call, such as the next PreviousCheck test, execute
			// it again.
			pr_default.close(18);
			return boolRes ;
		}

		/// <summary>
		/// Runs cursor 19, which joins syscolumns to systables on tabid and filters on table name,
		/// owner and column name. Any matching row makes it return true.
		/// </summary>
		bool ColumnExist( string sTableName ,
						  string sMySchemaName ,
						  string sMyColumnName )
		{
			bool boolRes;
			boolRes = false;
			/* Using cursor P000K21 */
			pr_default.execute(19, new Object[] {sTableName, sMySchemaName, sMyColumnName});
			while ( (pr_default.getStatus(19) != 101) )
			{
				tablename = P000K21_Atablename[0];
				ntablename = P000K21_ntablename[0];
				schemaname = P000K21_Aschemaname[0];
				nschemaname = P000K21_nschemaname[0];
				columnname = P000K21_Acolumnname[0];
				ncolumnname = P000K21_ncolumnname[0];
				tabid = P000K21_Atabid[0];
				ntabid = P000K21_ntabid[0];
				tabid1 = P000K21_Atabid1[0];
				ntabid1 = P000K21_ntabid1[0];
				boolRes = true;
				pr_default.readNext(19);
			}
			pr_default.close(19);
			return boolRes ;
		}

		/// <summary>
		/// Each id pairs a block with the message set for the same id in SetPrecedencetables. The
		/// method is named by string, so renaming a Reorganize/Create method requires changing its
		/// string here too.
		/// </summary>
		void ExecuteOnlyTablesReorganization( )
		{
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 1, "ReorganizeRoleAppTypePrmProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 2, "ReorganizeAppMenuProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 3, "ReorganizeAppMenuOptionProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 4, "ReorganizeRoleProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 5, "ReorganizeApplicationProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 6, "ReorganizeRepositoryProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 7, "ReorganizeUser" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 8, "ReorganizeUserAtt" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 9, "ReorganizeUserAttMultiValue" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 10, "ReorganizeAuthenticationTypeProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 11, "ReorganizeAppPermissionProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 12, "ReorganizeRoleAppPrmProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 13, "ReorganizeUserAppPrmProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 14, "ReorganizeSecurityPolicyProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 15, "ReorganizeUserMemAppRoleProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 16, "ReorganizeUserMemRoleProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 17, "ReorganizeEventSuscriptionProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 18, "ReorganizeUserRepositoryProp" , new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 19, "CreateUserProp" , new Object[]{ });
		}

		void ExecuteOnlyRisReorganization( )
		{
		}

		/// <summary>
		/// Blocks must be registered before SubmitAll. SetOnlyOneThread is set after registration
		/// and before submission.
		/// </summary>
		void ExecuteTablesReorganization( )
		{
			ExecuteOnlyTablesReorganization();
			ExecuteOnlyRisReorganization();
			GeneXus.Reorg.ReorgExecute.SetOnlyOneThread();
			GeneXus.Reorg.ReorgExecute.SubmitAll();
		}

		void SetPrecedence( )
		{
			SetPrecedencetables( ) ;
			SetPrecedenceris( ) ;
		}

		/// <summary>
		/// Ids 1–18 get the GXM_fileupdate message and id 19, the new table, gets GXM_filecrea.
		/// Only messages are set here, and no block is made to wait on another.
		/// </summary>
		void SetPrecedencetables( )
		{
			SetMsg( 1, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"RoleAppTypePrmProp", ""}) );
			SetMsg( 2, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"AppMenuProp", ""}) );
			SetMsg( 3, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"AppMenuOptionProp", ""}) );
			SetMsg( 4, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"RoleProp", ""}) );
			SetMsg( 5, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"ApplicationProp", ""}) );
			SetMsg( 6, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"RepositoryProp", ""}) );
			SetMsg( 7, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"User", ""}) );
			SetMsg( 8, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"UserAtt", ""}) );
			SetMsg( 9, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"UserAttMultiValue", ""}) );
			SetMsg( 10, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"AuthenticationTypeProp", ""}) );
			SetMsg( 11, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"AppPermissionProp", ""}) );
			SetMsg( 12, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"RoleAppPrmProp", ""}) );
			SetMsg( 13, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"UserAppPrmProp", ""}) );
			SetMsg( 14, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"SecurityPolicyProp", ""}) );
			SetMsg( 15, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"UserMemAppRoleProp", ""}) );
			SetMsg( 16, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"UserMemRoleProp", ""}) );
			SetMsg( 17, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"EventSuscriptionProp", ""}) );
			SetMsg( 18, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new Object[] {"UserRepositoryProp", ""}) );
			SetMsg( 19, GeneXus.Resources.GXResourceManager.GetMessage("GXM_filecrea", new Object[] {"UserProp", ""}) );
		}

		void SetPrecedenceris( )
		{
		}

		/// <summary>
		/// Counts are taken before any DDL runs. When PrintOnlyRecordCount is true, the run stops
		/// after reporting them.
		/// </summary>
		void ExecuteReorganization( )
		{
			if ( ErrCode == 0 )
			{
				TablesCount( ) ;
				if ( ! PrintOnlyRecordCount( ) )
				{
					FirstActions();
					SetPrecedence();
					ExecuteTablesReorganization() ;
				}
			}
		}

		public void UtilsCleanup( )
		{
			cleanup();
		}

		/// <summary>
		/// Commits through pr_default and then calls CloseOpenCursors, whose body is empty, so
		/// cursors are closed only where they were used.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("", pr_default);
			CloseOpenCursors();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates every buffer before building pr_default, because the provider receives these
		/// exact array references. Reassigning a buffer afterwards would break the link between
		/// getResults' writes and the reads in TablesCount and the lookups.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00012_ARoleAppTypePrmPropCount = new int[1] ;
			P00023_AAppMenuPropCount = new int[1] ;
			P00034_AAppMenuOptionPropCount = new int[1] ;
			P00045_ARolePropCount = new int[1] ;
			P00056_AApplicationPropCount = new int[1] ;
			P00067_ARepositoryPropCount = new int[1] ;
			P00078_AUserCount = new int[1] ;
			P00089_AUserAttCount = new int[1] ;
			P000910_AUserAttMultiValueCount = new int[1] ;
			P000A11_AAuthenticationTypePropCount = new int[1] ;
			P000B12_AAppPermissionPropCount = new int[1] ;
			P000C13_ARoleAppPrmPropCount = new int[1] ;
			P000D14_AUserAppPrmPropCount = new int[1] ;
			P000E15_ASecurityPolicyPropCount = new int[1] ;
			P000F16_AUserMemAppRolePropCount = new int[1] ;
			P000G17_AUserMemRolePropCount = new int[1] ;
			P000H18_AEventSuscriptionPropCount = new int[1] ;
			P000I19_AUserRepositoryPropCount = new int[1] ;
			sSchemaVar = "";
			sTableName = "";
			sMySchemaName = "";
			tablename = "";
			ntablename = false ;
			schemaname = "";
			nschemaname = false ;
			P000J20_Atablename = new string[] {""} ;
			P000J20_ntablename = new bool[] {false} ;
			P000J20_Aschemaname = new string[] {""} ;
			P000J20_nschemaname = new bool[] {false} ;
			sMyColumnName = "";
			columnname = "";
			ncolumnname = false ;
			tabid = "";
			ntabid = false ;
			tabid1 = "";
			ntabid1 = false ;
			P000K21_Atablename = new string[] {""} ;
			P000K21_ntablename = new bool[] {false} ;
			P000K21_Aschemaname = new string[] {""} ;
			P000K21_nschemaname = new bool[] {false} ;
			P000K21_Acolumnname = new string[] {""} ;
			P000K21_ncolumnname = new bool[] {false} ;
			P000K21_Atabid = new string[] {""} ;
			P000K21_ntabid = new bool[] {false} ;
			P000K21_Atabid1 = new string[] {""} ;
			P000K21_ntabid1 = new bool[] {false} ;
			// The group order must match getCursors: groups 0–17 hold one int array each, group 18
			// holds two string arrays and group 19 holds five, which lines up with the buf indices
			// used in getResults.
			pr_default = new DataStoreProvider(context, new reorg__default(),
				new Object[][] {
					new Object[] {
					P00012_ARoleAppTypePrmPropCount
					}
					, new Object[] {
					P00023_AAppMenuPropCount
					}
					, new Object[] {
					P00034_AAppMenuOptionPropCount
					}
					, new Object[] {
					P00045_ARolePropCount
					}
					, new Object[] {
					P00056_AApplicationPropCount
					}
					, new Object[] {
					P00067_ARepositoryPropCount
					}
					, new Object[] {
					P00078_AUserCount
					}
					, new Object[] {
					P00089_AUserAttCount
					}
					, new Object[] {
					P000910_AUserAttMultiValueCount
					}
					, new Object[] {
					P000A11_AAuthenticationTypePropCount
					}
					, new Object[] {
					P000B12_AAppPermissionPropCount
					}
					, new Object[] {
					P000C13_ARoleAppPrmPropCount
					}
					, new Object[] {
					P000D14_AUserAppPrmPropCount
					}
					, new Object[] {
					P000E15_ASecurityPolicyPropCount
					}
					, new Object[] {
					P000F16_AUserMemAppRolePropCount
					}
					, new Object[] {
					P000G17_AUserMemRolePropCount
					}
					, new Object[] {
					P000H18_AEventSuscriptionPropCount
					}
					, new Object[] {
					P000I19_AUserRepositoryPropCount
					}
					, new Object[] {
					P000J20_Atablename, P000J20_Aschemaname
					}
					, new Object[] {
					P000K21_Atablename, P000K21_Aschemaname, P000K21_Acolumnname, P000K21_Atabid, P000K21_Atabid1
					}
				}
			);
		}
	}

	/// <summary>
	/// Supplies pr_default with its data store name, its SQL by cursor number and the mapping from
	/// result columns into buffers.
	/// </summary>
	public class reorg__default : IDataStoreHelper
	{
		public string getDataStoreName( )
		{
			return "Default";
		}

		/// <summary>
		/// Cursor numbers are array positions: 0–17 count the tables touched by blocks 1–18, 18
		/// looks up a table by name and owner, and 19 looks up a column by table, owner and column
		/// name.
		/// </summary>
		public string[] getCursors( )
		{
			return new string[] {
				"SELECT COUNT(*) FROM gam.RoleAppTypePrmProp ",
				"SELECT COUNT(*) FROM gam.AppMenuProp ",
				"SELECT COUNT(*) FROM gam.AppMenuOptionProp ",
				"SELECT COUNT(*) FROM gam.RoleProp ",
				"SELECT COUNT(*) FROM gam.ApplicationProp ",
				"SELECT COUNT(*) FROM gam.RepositoryProp ",
				"SELECT COUNT(*) FROM gam.User ",
				"SELECT COUNT(*) FROM gam.UserAtt ",
				"SELECT COUNT(*) FROM gam.UserAttMultiValue ",
				"SELECT COUNT(*) FROM gam.AuthenticationTypeProp ",
				"SELECT COUNT(*) FROM gam.AppPermissionProp ",
				"SELECT COUNT(*) FROM gam.RoleAppPrmProp ",
				"SELECT COUNT(*) FROM gam.UserAppPrmProp ",
				"SELECT COUNT(*) FROM gam.SecurityPolicyProp ",
				"SELECT COUNT(*) FROM gam.UserMemAppRoleProp ",
				"SELECT COUNT(*) FROM gam.UserMemRoleProp ",
				"SELECT COUNT(*) FROM gam.EventSuscriptionProp ",
				"SELECT COUNT(*) FROM gam.UserRepositoryProp ",
				"SELECT tabname, owner FROM systables WHERE (tabname = ?) AND (owner = ?) ",
				"SELECT T1.tabname, T1.owner, T2.colname, T2.tabid, T1.tabid FROM (syscolumns T2 INNER JOIN systables T1 ON T1.tabid = T2.tabid) WHERE (T1.tabname = ?) AND (T1.owner = ?) AND (T2.colname = ?) "
			} ;
		}

		/// <summary>
		/// buf is the buffer group that initialize registered for the cursor, and each value is
		/// written to element 0 of its array.
		/// </summary>
		public void getResults( int cursor ,
								DbDataReader rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// The table lookup copies tabname and owner into buf[0] and buf[1], which are
				// P000J20_Atablename and P000J20_Aschemaname.
				case 18 :
					((string[]) buf[0])[0] = rslt.GetString(0) ;
					((string[]) buf[1])[0] = rslt.GetString(1) ;
					return;
				// Columns go into buf in select order. For example, the fourth column T2.tabid
				// lands in buf[3], which is P000K21_Atabid, and the fifth column T1.tabid lands in
				// buf[4], which is P000K21_Atabid1.
				case 19 :
					((string[]) buf[0])[0] = rslt.GetString(0) ;
					((string[]) buf[1])[0] = rslt.GetString(1) ;
					((string[]) buf[2])[0] = rslt.GetString(2) ;
					((string[]) buf[3])[0] = rslt.GetString(3) ;
					((string[]) buf[4])[0] = rslt.GetString(4) ;
					return;
				// Reached by cursors 0–17, whose single COUNT(*) column is read as an int.
				default :
					((int[]) buf[0])[0] = rslt.GetInt32(0) ;
					return;
			}
		}
	}

}
