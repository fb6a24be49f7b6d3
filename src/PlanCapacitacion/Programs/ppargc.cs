/*
 * Writes a text value to table Parametr under a key made of table, name and line. It first deletes
 * any row with that key and then inserts the new one. Next it marks Parametr as updated in the
 * Default data store's smart cache, and cleanup commits. The ref arguments are copied in and
 * handed back unchanged. ppargnd saves decimals by sending their text here.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;

namespace GeneXus.Programs {
	public class ppargc : GXProcedure {
		public ppargc( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			// dsDefault is fetched once, here, and used only to mark the cache after the write.
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref String aP0_ParTabla ,
							 ref String aP1_ParNom ,
							 ref short aP2_ParLin ,
							 ref String aP3_ParValor )
		{
			this.AV8ParTabla = aP0_ParTabla;
			this.AV9ParNom = aP1_ParNom;
			this.AV10ParLin = aP2_ParLin;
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
			/* Using cursor P000B2 */
			pr_default.execute(0, new Object[] {AV8ParTabla, AV9ParNom, AV10ParLin});
			pr_default.close(0);
			/* Using cursor P000B3 */
			pr_default.execute(1, new Object[] {AV8ParTabla, AV9ParNom, AV10ParLin, AV11ParValor});
			pr_default.close(1);
			// This marks Parametr as changed only after both the delete and the insert have run.
			dsDefault.SmartCacheProvider.SetUpdated("Parametr") ;
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit is in cleanup, so the delete and insert are committed together after
			// executePrivate runs them.
			context.CommitDataStores("ppargc",pr_default);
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
			// Both buffer arrays are empty because neither statement returns columns. Their
			// positions 0 and 1 match the order of def.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.ppargc__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV10ParLin ;
		private String AV8ParTabla ;
		private String AV9ParNom ;
		private String AV11ParValor ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

	public class ppargc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new UpdateCursor(def[0])
				,new UpdateCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The key columns bind as Char 10, Char 20 and Int16, and the value as NVarChar
				// 200.
				def = new CursorDef[] {
					new CursorDef("P000B2", "DELETE FROM [Parametr]  WHERE [ParTabla] = @ParTabla and [ParNom] = @ParNom and [ParLin] = @ParLin", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {new ParDef("@ParTabla",GXType.Char,10,0) ,new ParDef("@ParNom",GXType.Char,20,0) ,new ParDef("@ParLin",GXType.Int16,4,0)})
					,new CursorDef("P000B3", "INSERT INTO [Parametr]([ParTabla], [ParNom], [ParLin], [ParValor]) VALUES(@ParTabla, @ParNom, @ParLin, @ParValor)", GxErrorMask.GX_NOMASK,new Object[] {new ParDef("@ParTabla",GXType.Char,10,0) ,new ParDef("@ParNom",GXType.Char,20,0) ,new ParDef("@ParLin",GXType.Int16,4,0) ,new ParDef("@ParValor",GXType.NVarChar,200,0)})
				};
			}
		}

		/// <summary>
		/// Left empty because update cursors return no rows to copy.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

	}

}
