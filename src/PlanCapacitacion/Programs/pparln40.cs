/*
 * Handles a short-valued parameter. It widens the value to decimal, passes it with the key to
 * pparlnd, and narrows the decimal that comes back to short.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using System;

namespace GeneXus.Programs {
	public class pparln40 : GXProcedure {
		public pparln40( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( ref String aP0_ParTabla ,
							 ref String aP1_ParNom ,
							 ref short aP2_ParLin ,
							 ref short aP3_ParValor )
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
			// Widening short to decimal loses nothing, so the caller's value reaches pparlnd
			// exactly.
			GXt_decimal1 = AV11ParValor;
			new pparlnd(context ).execute( ref  AV8ParTabla, ref  AV9ParNom, ref  AV10ParLin, ref  GXt_decimal1) ;
			// Converting decimal to short drops the fraction toward zero, so 2.9 becomes 2 and
			// -2.9 becomes -2. A value outside -32768..32767 throws OverflowException.
			AV11ParValor = (short)(GXt_decimal1);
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
			context.Gx_err = 0;
		}

		private short AV10ParLin ;
		private short AV11ParValor ;
		private String AV8ParTabla ;
		private String AV9ParNom ;
		private decimal GXt_decimal1 ;
	}

}
