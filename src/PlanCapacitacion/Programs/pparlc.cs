/*
 * Reads a text value from Parametr for a given table, name and line. The value the caller passes
 * in is kept as the answer unless a row matches, because AV11ParValor is overwritten only inside
 * the read loop. pparlc__default defines the SELECT, and its getResults copies ParValor into a
 * one-slot buffer that the loop then reads.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;

namespace GeneXus.Programs {
	public class pparlc : GXProcedure {
		public pparlc( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( ref String aP0_ParTabla ,
							 ref String aP1_ParNom ,
							 ref short aP2_ParLin ,
							 ref String aP3_ParValor )
		{
			this.AV8ParTabla = aP0_ParTabla;
			this.AV9ParNom = aP1_ParNom;
			this.AV10ParLin = aP2_ParLin;
			// The incoming value acts as the default answer when there is no matching row.
			this.AV11ParValor = aP3_ParValor;
			initialize();
			executePrivate();
			aP0_ParTabla=this.AV8ParTabla;
			aP1_ParNom=this.AV9ParNom;
			aP2_ParLin=this.AV10ParLin;
			aP3_ParValor=this.AV11ParValor;
		}

		void executePrivate( )
		{
			/* Using cursor P000A2 */
			pr_default.execute(0, new Object[] {AV8ParTabla, AV9ParNom, AV10ParLin});
			// Status 101 ends the loop, and each row read overwrites the answer.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A312ParValor = P000A2_A312ParValor[0];
				AV11ParValor = A312ParValor;
				pr_default.readNext(0);
			}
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
			P000A2_A312ParValor = new String[] {""} ;
			A312ParValor = "";
			// The array registered here is the buf[0] that getResults fills for cursor 0.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlc__default(),
				new Object[][] {
					new Object[] {
					P000A2_A312ParValor
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV10ParLin ;
		private String AV8ParTabla ;
		private String AV9ParNom ;
		private String AV11ParValor ;
		private String A312ParValor ;
		private IDataStoreProvider pr_default ;
		private String[] P000A2_A312ParValor ;
	}

	public class pparlc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so it is built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The SELECT uses NOLOCK and GxCacheFrequency.OFF, and it matches the whole
				// three-part key written by ppargc.
				def = new CursorDef[] {
					new CursorDef("P000A2", "SELECT [ParValor] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @AV8ParTabla and [ParNom] = @AV9ParNom and [ParLin] = @AV10ParLin ORDER BY [ParTabla], [ParNom], [ParLin] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV8ParTabla",GXType.Char,10,0) ,new ParDef("@AV9ParNom",GXType.Char,20,0) ,new ParDef("@AV10ParLin",GXType.Int16,4,0)}, 1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((String[]) buf[0])[0] = rslt.getString(1, 200);
					return;
			}
		}

	}

}
