/*
 * Reports whether a given id appears in the Evaluac1 table as EvRFunId or, failing that, as
 * EVCFunId, and returns the answer as a boolean. executePrivate opens the first TOP 1 cursor and
 * sets the result to true as soon as a row arrives. Only when that finds nothing does it open the
 * second cursor the same way. execute runs this inline, executeUdp returns the result, and
 * executeSubmit queues a separate instance on the thread pool. esevaluador__default supplies both
 * SQL cursors and copies each fetched row into the one-slot arrays that executePrivate reads.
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
	public class esevaluador : GXProcedure {
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores. It marks
		/// itself as main so that cleanup closes the connections it opened.
		/// </summary>
		public esevaluador( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Constructor for calls from another program: it shares the caller's context, and IsMain
		/// false makes cleanup leave the caller's connections open.
		/// </summary>
		public esevaluador( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_EvRFunId ,
							 out bool aP1_EsEvaluador )
		{
			this.AV8EvRFunId = aP0_EvRFunId;
			// The result starts false, so a run in which neither cursor returns a row reports
			// false.
			this.AV9EsEvaluador = false ;
			// initialize must run before executePrivate because it creates the row buffers and
			// pr_default that the cursors fill.
			initialize();
			executePrivate();
			aP1_EsEvaluador=this.AV9EsEvaluador;
		}

		public bool executeUdp( int aP0_EvRFunId )
		{
			// The out argument lands in the field aP1_EsEvaluador; the value returned comes from
			// AV9EsEvaluador, which execute has just set.
			execute(aP0_EvRFunId, out aP1_EsEvaluador);
			return AV9EsEvaluador ;
		}

		public void executeSubmit( int aP0_EvRFunId ,
								   out bool aP1_EsEvaluador )
		{
			esevaluador objesevaluador;
			// A fresh instance with its own context carries the queued work, taking the id and a
			// false result, and copies submit settings from this context.
			objesevaluador = new esevaluador();
			objesevaluador.AV8EvRFunId = aP0_EvRFunId;
			objesevaluador.AV9EsEvaluador = false ;
			objesevaluador.context.SetSubmitInitialConfig(context);
			objesevaluador.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objesevaluador);
			// The value handed back here is this instance's AV9EsEvaluador; the result computed by
			// the queued instance is not read back.
			aP1_EsEvaluador=this.AV9EsEvaluador;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((esevaluador)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log under the "PlanCapacitacion" source
				// and then rethrown on the worker thread.
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV9EsEvaluador = false;
			/* Using cursor P004C2 */
			pr_default.execute(0, new Object[] {AV8EvRFunId});
			// Status 101 marks the end of the result set. The query is TOP 1 and the loop breaks
			// after one row, so the body runs at most once.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1157EvRFunId = P004C2_A1157EvRFunId[0];
				A1148EvId = P004C2_A1148EvId[0];
				A1156EvOFunId = P004C2_A1156EvOFunId[0];
				A1160EvOCarId = P004C2_A1160EvOCarId[0];
				// Finding any row is what makes the result true; the copied column values are not
				// needed for the answer.
				AV9EsEvaluador = true;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			pr_default.close(0);
			// The second lookup runs only after the first found nothing. For example, an id stored
			// only in EVCFunId gets no row from P004C2 but does get one from P004C3, so the result
			// is true.
			if ( ! AV9EsEvaluador )
			{
				/* Using cursor P004C3 */
				pr_default.execute(1, new Object[] {AV8EvRFunId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1434EVCFunId = P004C3_A1434EVCFunId[0];
					n1434EVCFunId = P004C3_n1434EVCFunId[0];
					A1148EvId = P004C3_A1148EvId[0];
					A1156EvOFunId = P004C3_A1156EvOFunId[0];
					A1160EvOCarId = P004C3_A1160EvOCarId[0];
					A1157EvRFunId = P004C3_A1157EvRFunId[0];
					AV9EsEvaluador = true;
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					if (true) break;
				}
				pr_default.close(1);
			}
			// cleanup closes connections only for a main instance and then calls ExitApp.
			cleanup();
		}

		public override void cleanup( )
		{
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
			// Each buffer has one slot because getResults writes the current row's columns into
			// index 0.
			P004C2_A1157EvRFunId = new int[1] ;
			P004C2_A1148EvId = new int[1] ;
			P004C2_A1156EvOFunId = new int[1] ;
			P004C2_A1160EvOCarId = new short[1] ;
			P004C3_A1434EVCFunId = new int[1] ;
			P004C3_n1434EVCFunId = new bool[] {false} ;
			P004C3_A1148EvId = new int[1] ;
			P004C3_A1156EvOFunId = new int[1] ;
			P004C3_A1160EvOCarId = new short[1] ;
			P004C3_A1157EvRFunId = new int[1] ;
			// The order of arrays for each cursor must match the buf indexes that
			// esevaluador__default.getResults writes to.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.esevaluador__default(),
				new Object[][] {
					new Object[] {
					P004C2_A1157EvRFunId, P004C2_A1148EvId, P004C2_A1156EvOFunId, P004C2_A1160EvOCarId
					}
					, new Object[] {
					P004C3_A1434EVCFunId, P004C3_n1434EVCFunId, P004C3_A1148EvId, P004C3_A1156EvOFunId, P004C3_A1160EvOCarId, P004C3_A1157EvRFunId
					}
				}
			);
			context.Gx_err = 0;
		}

		private short A1160EvOCarId ;
		private int AV8EvRFunId ;
		private int A1157EvRFunId ;
		private int A1148EvId ;
		private int A1156EvOFunId ;
		private int A1434EVCFunId ;
		private bool AV9EsEvaluador ;
		private bool n1434EVCFunId ;
		private IDataStoreProvider pr_default ;
		private int[] P004C2_A1157EvRFunId ;
		private int[] P004C2_A1148EvId ;
		private int[] P004C2_A1156EvOFunId ;
		private short[] P004C2_A1160EvOCarId ;
		private int[] P004C3_A1434EVCFunId ;
		private bool[] P004C3_n1434EVCFunId ;
		private int[] P004C3_A1148EvId ;
		private int[] P004C3_A1156EvOFunId ;
		private short[] P004C3_A1160EvOCarId ;
		private int[] P004C3_A1157EvRFunId ;
		private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
		private GeneXus.Data.IGxDataStore dsMaster ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private bool aP1_EsEvaluador ;
	}

	/// <summary>
	/// Defines the two SELECT cursors used by esevaluador and maps their columns into the
	/// procedure's buffers.
	/// </summary>
	public class esevaluador__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the definitions are built on first use and then shared by every
			// instance.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P004C2", "SELECT TOP 1 [EvRFunId], [EvId], [EvOFunId], [EvOCarId] FROM [Evaluac1] WITH (NOLOCK) WHERE [EvRFunId] = @AV8EvRFunId ORDER BY [EvRFunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV8EvRFunId",GXType.Int32,9,0)}, 1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P004C3", "SELECT TOP 1 [EVCFunId], [EvId], [EvOFunId], [EvOCarId], [EvRFunId] FROM [Evaluac1] WITH (NOLOCK) WHERE [EVCFunId] = @AV8EvRFunId ORDER BY [EVCFunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV8EvRFunId",GXType.Int32,9,0)}, 1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Cursor 0 reads columns 1 to 4 in SELECT order: EvRFunId, EvId, EvOFunId,
				// EvOCarId.
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((short[]) buf[3])[0] = rslt.getShort(4);
					return;
				// Cursor 1 also stores in buf[1] whether EVCFunId, column 1, was NULL; the
				// remaining columns shift one slot along.
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((int[]) buf[5])[0] = rslt.getInt(5);
					return;
			}
		}

	}

}
