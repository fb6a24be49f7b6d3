/*
 * Answers whether the employee given as aP0_EvRFunId has an evaluation whose entry window, from
 * EvIngIni to EvIngFin with both days included, contains the given date. execute stores the
 * arguments and calls initialize, which builds one-row buffers and a DataStoreProvider over the
 * cursor that hayevaleningreso__default defines. executePrivate then opens that cursor and sets
 * the flag to true as soon as a row arrives. executeUdp returns the flag directly, and
 * executeSubmit runs the same work on a separate instance on the thread pool. The tests expect a
 * window of 2026-12-01 to 2026-12-10 to give true on the 10th and false on the 11th.
 */
using System;
using System.Web;

namespace GeneXus.Programs
{
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using GeneXus.Utils;
	public class hayevaleningreso : GXProcedure
	{
		/// <summary>
		/// Fields with the A prefix hold the columns of the current row, copied from the P004I2
		/// buffers after each read.
		/// </summary>
		short A1160EvOCarId ;
		int AV8EvRFunId ;
		int A1148EvId ;
		int A1157EvRFunId ;
		int A1156EvOFunId ;
		DateTime AV9Fecha ;
		DateTime A1154EvIngFin ;
		DateTime A1153EvIngIni ;
		bool AV10HayEvEnIngreso ;
		IGxDataStore dsSAICO_MASTER ;
		IGxDataStore dsMaster ;
		IGxDataStore dsDefault ;
		IDataStoreProvider pr_default ;
		/// <summary>
		/// Each P004I2 array has exactly one element. getResults overwrites element 0 with the
		/// current row, and executePrivate reads it back.
		/// </summary>
		int[] P004I2_A1148EvId ;
		DateTime[] P004I2_A1154EvIngFin ;
		DateTime[] P004I2_A1153EvIngIni ;
		int[] P004I2_A1157EvRFunId ;
		int[] P004I2_A1156EvOFunId ;
		short[] P004I2_A1160EvOCarId ;
		bool aP2_HayEvEnIngreso ;
		public hayevaleningreso( )
			:base()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public hayevaleningreso( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_EvRFunId ,
                             DateTime aP1_Fecha ,
                             out bool aP2_HayEvEnIngreso )
		{
			this.AV8EvRFunId = aP0_EvRFunId;
			this.AV9Fecha = aP1_Fecha;
			// Starting at false means that when no row matches, the result is false.
			this.AV10HayEvEnIngreso = false ;
			initialize();
			executePrivate();
			aP2_HayEvEnIngreso=this.AV10HayEvEnIngreso;
		}

		public bool executeUdp( int aP0_EvRFunId ,
                                DateTime aP1_Fecha )
		{
			execute(aP0_EvRFunId, aP1_Fecha, out aP2_HayEvEnIngreso);
			return AV10HayEvEnIngreso ;
		}

		public void executeSubmit( int aP0_EvRFunId ,
                                   DateTime aP1_Fecha ,
                                   out bool aP2_HayEvEnIngreso )
		{
			hayevaleningreso objhayevaleningreso;
			objhayevaleningreso = new hayevaleningreso();
			objhayevaleningreso.AV8EvRFunId = aP0_EvRFunId;
			objhayevaleningreso.AV9Fecha = aP1_Fecha;
			objhayevaleningreso.AV10HayEvEnIngreso = false ;
			objhayevaleningreso.context.SetSubmitInitialConfig(context);
			objhayevaleningreso.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objhayevaleningreso);
			aP2_HayEvEnIngreso=this.AV10HayEvEnIngreso;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((hayevaleningreso)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV10HayEvEnIngreso = false;
			/* Using cursor P004I2 */
			pr_default.execute(0, new Object[] {AV8EvRFunId, AV9Fecha});
			// getStatus gives 101 once the cursor has no current row, so an empty result skips the
			// loop body entirely.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1148EvId = P004I2_A1148EvId[0];
				A1154EvIngFin = P004I2_A1154EvIngFin[0];
				A1153EvIngIni = P004I2_A1153EvIngIni[0];
				A1157EvRFunId = P004I2_A1157EvRFunId[0];
				A1156EvOFunId = P004I2_A1156EvOFunId[0];
				A1160EvOCarId = P004I2_A1160EvOCarId[0];
				A1154EvIngFin = P004I2_A1154EvIngFin[0];
				A1153EvIngIni = P004I2_A1153EvIngIni[0];
				// A single match answers the question, so the loop is left right after the flag is
				// set; the query already returns at most one row.
				AV10HayEvEnIngreso = true;
				if (true) break;
				pr_default.readNext(0);
			}
			// The cursor is closed before cleanup so that its reader is released whether or not a
			// row was found.
			pr_default.close(0);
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
			// The buffers must exist before the provider below is built, because the provider
			// keeps these same array objects and fills them on each read.
			P004I2_A1148EvId = new int[1] ;
			P004I2_A1154EvIngFin = new DateTime[] {DateTime.MinValue} ;
			P004I2_A1153EvIngIni = new DateTime[] {DateTime.MinValue} ;
			P004I2_A1157EvRFunId = new int[1] ;
			P004I2_A1156EvOFunId = new int[1] ;
			P004I2_A1160EvOCarId = new short[1] ;
			A1154EvIngFin = DateTime.MinValue;
			A1153EvIngIni = DateTime.MinValue;
			// Row 0 of the buffer table belongs to cursor 0, and its six arrays follow the column
			// order that getResults writes.
			pr_default = new DataStoreProvider(context, new hayevaleningreso__default(),
				new Object[][] {
					new Object[] {
					P004I2_A1148EvId, P004I2_A1154EvIngFin, P004I2_A1153EvIngIni, P004I2_A1157EvRFunId, P004I2_A1156EvOFunId, P004I2_A1160EvOCarId
					}
				}
			);
			context.Gx_err = 0;
		}

	}

	/// <summary>
	/// Supplies the single cursor definition and copies each fetched row into the buffers that the
	/// procedure passed to the provider.
	/// </summary>
	public class hayevaleningreso__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The definitions are static, so they are built on the first getCursors call and shared by
		/// every later instance.
		/// </summary>
		static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}
		private void cursorDefinitions()
		{
			if ( def == null )
			{
				Object[] prmP004I2;
				prmP004I2 = new Object[] {
				new ParDef("@AV8EvRFunId",GXType.Int32,9,0) ,
				new ParDef("@AV9Fecha",GXType.Date,8,0)
				};
				// Joins each Evaluac1 row to its Evaluaci row by EvId and keeps the rows for the
				// employee whose entry window includes the date. For example, with EvIngIni
				// 2026-12-01 and EvIngFin 2026-12-10, the date 2026-12-10 passes both comparisons,
				// while 2026-12-11 fails EvIngFin >= date.
				def= new CursorDef[] {
						new CursorDef("P004I2", "SELECT TOP 1 T1.[EvId], T2.[EvIngFin], T2.[EvIngIni], T1.[EvRFunId], T1.[EvOFunId], T1.[EvOCarId] FROM ([Evaluac1] T1 WITH (NOLOCK) INNER JOIN [Evaluaci] T2 WITH (NOLOCK) ON T2.[EvId] = T1.[EvId]) WHERE (T1.[EvRFunId] = @AV8EvRFunId) AND (T2.[EvIngIni] <= @AV9Fecha) AND (T2.[EvIngFin] >= @AV9Fecha) ORDER BY T1.[EvRFunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004I2,1, GxCacheFrequency.OFF,false,true )
				   };
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					// Columns in rslt are numbered from 1, while buffers are indexed from 0, so
					// SELECT column n lands in buf[n-1].
					case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((int[]) buf[4])[0] = rslt.getInt(5);
					((short[]) buf[5])[0] = rslt.getShort(6);
					break;
			}
		}

	}

}
