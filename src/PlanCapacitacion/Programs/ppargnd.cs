/*
 * Saves a decimal parameter by turning it into invariant-culture text and passing that text, with
 * the key, to ppargc. It opens no cursor of its own.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using System;
using System.Globalization;

namespace GeneXus.Programs {
	public class ppargnd : GXProcedure {
		public ppargnd( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( ref String aP0_ParTabla ,
							 ref String aP1_ParNom ,
							 ref short aP2_ParLin ,
							 ref decimal aP3_ParValor )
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
			// Invariant culture keeps the separator a dot on any machine, so 12.5m is written as
			// "12.5".
			GXt_char1 = AV11ParValor.ToString(CultureInfo.InvariantCulture);
			// Only the text copy is passed on here, so anything ppargc leaves in GXt_char1 never
			// reaches the caller's decimal.
			new ppargc(context ).execute( ref  AV8ParTabla, ref  AV9ParNom, ref  AV10ParLin, ref  GXt_char1) ;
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
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		private short AV10ParLin ;
		private decimal AV11ParValor ;
		private String AV8ParTabla ;
		private String AV9ParNom ;
		private String GXt_char1 ;
	}

}
