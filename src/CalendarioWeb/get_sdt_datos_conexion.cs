namespace GeneXus.Programs
{
	using GeneXus.Application;
	using GeneXus.Procedure;
	public class get_sdt_datos_conexion : GXProcedure
	{
		short GXt_int1 ;
		short GXt_int2 ;
		string GXt_char3 ;
		string GXt_char4 ;
		SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
		public get_sdt_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			initialize();
			executePrivate();
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		void executePrivate( )
		{
			GXt_char3 = "CONEXION" ;
			GXt_char4 = "UsaLDAP" ;
			GXt_int1 = 0 ;
			// A newly built object's short flag is 0, so 0 is what goes in here.
			GXt_int2 = AV8SDT_Datos_Conexion.gxTpr_Usaldap ;
			new pparln40(context ).execute( ref  GXt_char3, ref  GXt_char4, ref  GXt_int1, ref  GXt_int2) ;
			AV8SDT_Datos_Conexion.gxTpr_Usaldap = GXt_int2;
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
			// A new object is built on each execute, so two calls never share one result.
			AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
			GXt_char3 = "" ;
			GXt_char4 = "" ;
			context.Gx_err = 0;
		}

	}

}
