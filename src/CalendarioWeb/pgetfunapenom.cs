/*
 * Looks up FunApeNom for one FunId in table Funciona. execute sets the answer to an empty string
 * and then calls initialize, which binds cursor P00742 to one-slot buffers. executePrivate runs
 * the SELECT, and for each row it copies the buffers into the answer. pgetfunapenom__default holds
 * the SQL and, in getResults, copies each row's columns into the buffers. If no row matches, the
 * caller gets the empty string.
 */
using System;

namespace GeneXus.Programs
{
	using GeneXus.Application;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	public class pgetfunapenom : GXProcedure
	{
		int AV8FunId ;
		int A81FunId ;
		string AV9FunApeNom ;
		string A84FunApeNom ;
		IDataStoreProvider pr_default ;
		int[] P00742_A81FunId ;
		string[] P00742_A84FunApeNom ;
		public pgetfunapenom( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( int aP0_FunId ,
                             out string aP1_FunApeNom )
		{
			this.AV8FunId = aP0_FunId;
			// This empty value is the answer when the SELECT finds no row.
			this.AV9FunApeNom = "" ;
			initialize();
			executePrivate();
			aP1_FunApeNom=this.AV9FunApeNom;
		}

		void executePrivate( )
		{
			/* Using cursor P00742 */
			pr_default.execute(0, new Object[] {AV8FunId});
			// Status 101 ends the loop. Each row read overwrites AV9FunApeNom, so if more than one
			// row matches, the last one read wins.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A81FunId = P00742_A81FunId[0];
				A84FunApeNom = P00742_A84FunApeNom[0];
				AV9FunApeNom = A84FunApeNom;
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
			// These arrays are the buffers that getResults fills as buf[0] and buf[1], so their
			// order must match the column order there.
			P00742_A81FunId = new int[1] ;
			P00742_A84FunApeNom = new string[] {""} ;
			A84FunApeNom = "" ;
			pr_default = new DataStoreProvider(context, new pgetfunapenom__default(),
				new Object[][] {
					new Object[] {
					P00742_A81FunId, P00742_A84FunApeNom
					}
				}
			);
			context.Gx_err = 0;
		}

	}

	public class pgetfunapenom__default : DataStoreHelperBase, IDataStoreHelper
	{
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
			// def is static, so the cursor definition is built once and shared by every instance.
			if ( def == null )
			{
				Object[] prmP00742;
				prmP00742 = new Object[] {
				new ParDef("@AV8FunId",GXType.Int32,9,0)
				};
				def= new CursorDef[] {
						new CursorDef("P00742", "SELECT [FunId], [FunApeNom] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00742,1, GxCacheFrequency.OFF,false,true )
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
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 35);
					break;
			}
		}

	}

}
