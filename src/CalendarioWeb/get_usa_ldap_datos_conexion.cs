/*
 * Reports as a short whether the stored connection settings say to use LDAP. The work is in
 * executePrivate, which calls get_sdt_datos_conexion to fill a connection-data structure and
 * copies its Usaldap member into AV11UsaLDAP. execute runs this on the caller's thread and hands
 * the flag back through its out parameter, and executeUdp returns the same flag directly.
 * executeSubmit runs the work on a separate instance on the thread pool.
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
	public class get_usa_ldap_datos_conexion : GXProcedure
	{
		short AV11UsaLDAP ;
		short aP0_UsaLDAP ;
		SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
		public get_usa_ldap_datos_conexion( )
			:base()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public get_usa_ldap_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out short aP0_UsaLDAP )
		{
			// The flag is reset before the run, so a stale value from an earlier call on the same
			// object is not returned.
			this.AV11UsaLDAP = 0 ;
			initialize();
			executePrivate();
			aP0_UsaLDAP=this.AV11UsaLDAP;
		}

		public short executeUdp( )
		{
			// The aP0_UsaLDAP field only serves as the out target here; the value returned is
			// AV11UsaLDAP as set by execute.
			execute(out aP0_UsaLDAP);
			return AV11UsaLDAP ;
		}

		public void executeSubmit( out short aP0_UsaLDAP )
		{
			get_usa_ldap_datos_conexion objget_usa_ldap_datos_conexion;
			objget_usa_ldap_datos_conexion = new get_usa_ldap_datos_conexion();
			objget_usa_ldap_datos_conexion.AV11UsaLDAP = 0 ;
			// The background instance was built with its own new context, so it takes the caller's
			// data-store configuration before initialize runs.
			objget_usa_ldap_datos_conexion.context.SetSubmitInitialConfig(context);
			objget_usa_ldap_datos_conexion.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objget_usa_ldap_datos_conexion);
			aP0_UsaLDAP=this.AV11UsaLDAP;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((get_usa_ldap_datos_conexion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			new get_sdt_datos_conexion(context ).execute( out  AV8SDT_Datos_Conexion) ;
			// The structure first made in initialize is replaced through the out argument, so the
			// flag comes from whatever get_sdt_datos_conexion returned.
			AV11UsaLDAP = AV8SDT_Datos_Conexion.gxTpr_Usaldap;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance made with the parameterless constructor closes the context's
			// connections; one handed a caller's context leaves them open for that caller.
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
			AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
			context.Gx_err = 0;
		}

	}

}
