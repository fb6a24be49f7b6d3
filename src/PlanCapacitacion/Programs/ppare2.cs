/*
 * Deletes every Parametr row whose ParTabla equals the given value, marks Parametr as changed in
 * the smart cache, and commits in cleanup. The ref parameter comes back unchanged. execute runs
 * this inline, executeUdp returns the same value, and executeSubmit runs a separate instance on
 * the thread pool. ppare2__default defines the single DELETE cursor, which has no results to read.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Services;
using GeneXus.Utils;
using System;
using System.Net.Mail;
using System.Threading;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs {
	public class ppare2 : GXProcedure {
		public ppare2( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public ppare2( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref String aP0_ParTabla )
		{
			// The value is kept in A309ParTabla and bound as @ParTabla, a Char parameter of length
			// 10.
			this.A309ParTabla = aP0_ParTabla;
			initialize();
			executePrivate();
			aP0_ParTabla=this.A309ParTabla;
		}

		public String executeUdp( )
		{
			// The argument is the field aP0_ParTabla, so the table value deleted is whatever that
			// field holds.
			execute(ref aP0_ParTabla);
			return A309ParTabla ;
		}

		public void executeSubmit( ref String aP0_ParTabla )
		{
			ppare2 objppare2;
			objppare2 = new ppare2();
			objppare2.A309ParTabla = aP0_ParTabla;
			objppare2.context.SetSubmitInitialConfig(context);
			objppare2.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objppare2);
			aP0_ParTabla=this.A309ParTabla;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((ppare2)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P000D2 */
			pr_default.execute(0, new Object[] {A309ParTabla});
			// This is an update cursor: execute runs the DELETE and close releases it, with no row
			// loop.
			pr_default.close(0);
			// Parametr is marked as changed in the Default data store's smart cache right after
			// the delete.
			dsDefault.SmartCacheProvider.SetUpdated("Parametr") ;
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit runs first in cleanup, before cursors and connections close, so it covers
			// the delete on each path that reaches cleanup.
			context.CommitDataStores("ppare2",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// There is one cursor with an empty buffer list because a DELETE returns no columns.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.ppare2__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private String A309ParTabla ;
		private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
		private GeneXus.Data.IGxDataStore dsMaster ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private String aP0_ParTabla ;
	}

	public class ppare2__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the DELETE definition is built once and shared.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P000D2", "DELETE FROM [Parametr]  WHERE [ParTabla] = @ParTabla", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {new ParDef("@ParTabla",GXType.Char,10,0)})
				};
			}
		}

		/// <summary>
		/// Nothing to map, since the only cursor returns no rows.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

	}

}
