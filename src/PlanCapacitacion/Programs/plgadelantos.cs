/*
 * Works on an SdtSDTAdelantos structure for the ADELANTOS parameters, with the Funcion argument
 * choosing the direction. With "L" it clears the item list and fills ImpMinimo through pparlnd. It
 * then tries indexes 1 and 2 through pparln40 and pparlc, adding an item only when its DiaDesde
 * comes back above zero. With any other value it first calls ppare2 for "ADELANTOS". It then
 * passes ImpMinimo to ppargnd and each list item's fields to ppargn40 and ppargc under consecutive
 * indexes starting at 1. Both branches end by storing the structure as JSON in the web session.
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
	public class plgadelantos : GXProcedure {
		/// <summary>
		/// Standalone constructor: creates its own context and loads data stores; no data store
		/// fields are kept because this procedure runs no cursors of its own.
		/// </summary>
		public plgadelantos( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public plgadelantos( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void execute( String aP0_Funcion ,
							 ref SdtSDTAdelantos aP1_SDTAdelantos )
		{
			this.AV11Funcion = aP0_Funcion;
			// The structure is worked on in place and handed back through the same ref parameter.
			this.AV8SDTAdelantos = aP1_SDTAdelantos;
			initialize();
			executePrivate();
			aP1_SDTAdelantos=this.AV8SDTAdelantos;
		}

		public SdtSDTAdelantos executeUdp( String aP0_Funcion )
		{
			// The structure worked on is the field aP1_SDTAdelantos, and the same object is
			// returned.
			execute(aP0_Funcion, ref aP1_SDTAdelantos);
			return AV8SDTAdelantos ;
		}

		public void executeSubmit( String aP0_Funcion ,
								   ref SdtSDTAdelantos aP1_SDTAdelantos )
		{
			plgadelantos objplgadelantos;
			objplgadelantos = new plgadelantos();
			objplgadelantos.AV11Funcion = aP0_Funcion;
			objplgadelantos.AV8SDTAdelantos = aP1_SDTAdelantos;
			objplgadelantos.context.SetSubmitInitialConfig(context);
			objplgadelantos.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objplgadelantos);
			aP1_SDTAdelantos=this.AV8SDTAdelantos;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((plgadelantos)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// StrCmp returns 0 only for "L"; every other value takes the second branch.
			if ( StringUtil.StrCmp(AV11Funcion, "L") == 0 )
			{
				// Clearing first means the load replaces the list rather than appending to it.
				AV8SDTAdelantos.gxTpr_Adelantos.Clear();
				GXt_char1 = "ADELANTOS";
				GXt_char2 = "ImpMinimo";
				// Index 0 is passed for the single ImpMinimo value; list items use indexes 1 and
				// 2.
				GXt_int3 = 0;
				// The current value goes in by ref and is replaced with whatever pparlnd leaves in
				// it.
				GXt_decimal4 = AV8SDTAdelantos.gxTpr_Importeminimo;
				new pparlnd(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  GXt_decimal4) ;
				AV8SDTAdelantos.gxTpr_Importeminimo = GXt_decimal4;
				AV10i = 1;
				// At most two items can be loaded, one for each of indexes 1 and 2.
				while ( AV10i <= 2 )
				{
					GXt_char2 = "ADELANTOS";
					GXt_char1 = "DiaDesde";
					// The starting ref value comes from the current item object, which is either
					// the one created in initialize or the fresh one made after the previous Add.
					GXt_int3 = AV9SDTAdelantosItem.gxTpr_Diadesde;
					new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  AV10i, ref  GXt_int3) ;
					AV9SDTAdelantosItem.gxTpr_Diadesde = GXt_int3;
					// Only a DiaDesde above zero produces an item; otherwise the index is skipped.
					// For example, 0 at index 1 and 5 at index 2 gives a one-item list built from
					// index 2.
					if ( AV9SDTAdelantosItem.gxTpr_Diadesde > 0 )
					{
						GXt_char2 = "ADELANTOS";
						GXt_char1 = "DiaHasta";
						GXt_int3 = AV9SDTAdelantosItem.gxTpr_Diahasta;
						new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  AV10i, ref  GXt_int3) ;
						AV9SDTAdelantosItem.gxTpr_Diahasta = GXt_int3;
						GXt_char5 = "ADELANTOS";
						GXt_char6 = "Concepto";
						GXt_int7 = AV9SDTAdelantosItem.gxTpr_Concepto;
						new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char6, ref  AV10i, ref  GXt_int7) ;
						AV9SDTAdelantosItem.gxTpr_Concepto = GXt_int7;
						GXt_char8 = "ADELANTOS";
						GXt_char9 = "TipoLiq";
						GXt_char10 = AV9SDTAdelantosItem.gxTpr_Tipoliq;
						new pparlc(context ).execute( ref  GXt_char8, ref  GXt_char9, ref  AV10i, ref  GXt_char10) ;
						AV9SDTAdelantosItem.gxTpr_Tipoliq = GXt_char10;
						GXt_char11 = "ADELANTOS";
						GXt_char12 = "Importe1";
						GXt_int13 = AV9SDTAdelantosItem.gxTpr_Importe1;
						new pparln40(context ).execute( ref  GXt_char11, ref  GXt_char12, ref  AV10i, ref  GXt_int13) ;
						AV9SDTAdelantosItem.gxTpr_Importe1 = GXt_int13;
						GXt_char14 = "ADELANTOS";
						GXt_char15 = "Importe2";
						GXt_int16 = AV9SDTAdelantosItem.gxTpr_Importe2;
						new pparln40(context ).execute( ref  GXt_char14, ref  GXt_char15, ref  AV10i, ref  GXt_int16) ;
						AV9SDTAdelantosItem.gxTpr_Importe2 = GXt_int16;
						GXt_char17 = "ADELANTOS";
						GXt_char18 = "Importe3";
						GXt_int19 = AV9SDTAdelantosItem.gxTpr_Importe3;
						new pparln40(context ).execute( ref  GXt_char17, ref  GXt_char18, ref  AV10i, ref  GXt_int19) ;
						AV9SDTAdelantosItem.gxTpr_Importe3 = GXt_int19;
						GXt_char20 = "ADELANTOS";
						GXt_char21 = "Importe4";
						GXt_int22 = AV9SDTAdelantosItem.gxTpr_Importe4;
						new pparln40(context ).execute( ref  GXt_char20, ref  GXt_char21, ref  AV10i, ref  GXt_int22) ;
						AV9SDTAdelantosItem.gxTpr_Importe4 = GXt_int22;
						AV8SDTAdelantos.gxTpr_Adelantos.Add(AV9SDTAdelantosItem, 0);
						// A new item object is created so the next index fills a separate object
						// rather than the one just added to the list.
						AV9SDTAdelantosItem = new SdtSDTAdelantos_SDTAdelantosItem(context);
					}
					// The increment is cast back to short because AV10i is a short passed by ref.
					AV10i = (short)(AV10i+1);
				}
			}
			else
			{
				GXt_char21 = "ADELANTOS";
				// ppare2 deletes the Parametr rows whose ParTabla is "ADELANTOS" and commits
				// before the new values are passed on.
				new ppare2(context ).execute( ref  GXt_char21) ;
				GXt_char20 = "ADELANTOS";
				GXt_char18 = "ImpMinimo";
				GXt_int22 = 0;
				GXt_decimal4 = AV8SDTAdelantos.gxTpr_Importeminimo;
				new ppargnd(context ).execute( ref  GXt_char20, ref  GXt_char18, ref  GXt_int22, ref  GXt_decimal4) ;
				AV8SDTAdelantos.gxTpr_Importeminimo = GXt_decimal4;
				// AV10i is the index passed to the parameter calls and AV15GXV1 is the list
				// position; both start at 1 and advance together, so item n goes out under index
				// n.
				AV10i = 1;
				AV15GXV1 = 1;
				// Count is read on each pass; an empty list sends only ImpMinimo.
				while ( AV15GXV1 <= AV8SDTAdelantos.gxTpr_Adelantos.Count )
				{
					// Item takes a position that runs from 1 to Count, following the loop bounds.
					AV9SDTAdelantosItem = AV8SDTAdelantos.gxTpr_Adelantos.Item(AV15GXV1);
					GXt_char21 = "ADELANTOS";
					GXt_char20 = "DiaDesde";
					GXt_int22 = AV9SDTAdelantosItem.gxTpr_Diadesde;
					new ppargn40(context ).execute( ref  GXt_char21, ref  GXt_char20, ref  AV10i, ref  GXt_int22) ;
					AV9SDTAdelantosItem.gxTpr_Diadesde = GXt_int22;
					GXt_char18 = "ADELANTOS";
					GXt_char17 = "DiaHasta";
					GXt_int19 = AV9SDTAdelantosItem.gxTpr_Diahasta;
					new ppargn40(context ).execute( ref  GXt_char18, ref  GXt_char17, ref  AV10i, ref  GXt_int19) ;
					AV9SDTAdelantosItem.gxTpr_Diahasta = GXt_int19;
					GXt_char15 = "ADELANTOS";
					GXt_char14 = "Concepto";
					GXt_int16 = AV9SDTAdelantosItem.gxTpr_Concepto;
					new ppargn40(context ).execute( ref  GXt_char15, ref  GXt_char14, ref  AV10i, ref  GXt_int16) ;
					AV9SDTAdelantosItem.gxTpr_Concepto = GXt_int16;
					GXt_char12 = "ADELANTOS";
					GXt_char11 = "TipoLiq";
					GXt_char10 = AV9SDTAdelantosItem.gxTpr_Tipoliq;
					new ppargc(context ).execute( ref  GXt_char12, ref  GXt_char11, ref  AV10i, ref  GXt_char10) ;
					AV9SDTAdelantosItem.gxTpr_Tipoliq = GXt_char10;
					GXt_char9 = "ADELANTOS";
					GXt_char8 = "Importe1";
					GXt_int13 = AV9SDTAdelantosItem.gxTpr_Importe1;
					new ppargn40(context ).execute( ref  GXt_char9, ref  GXt_char8, ref  AV10i, ref  GXt_int13) ;
					AV9SDTAdelantosItem.gxTpr_Importe1 = GXt_int13;
					GXt_char6 = "ADELANTOS";
					GXt_char5 = "Importe2";
					GXt_int7 = AV9SDTAdelantosItem.gxTpr_Importe2;
					new ppargn40(context ).execute( ref  GXt_char6, ref  GXt_char5, ref  AV10i, ref  GXt_int7) ;
					AV9SDTAdelantosItem.gxTpr_Importe2 = GXt_int7;
					GXt_char2 = "ADELANTOS";
					GXt_char1 = "Importe3";
					GXt_int3 = AV9SDTAdelantosItem.gxTpr_Importe3;
					new ppargn40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  AV10i, ref  GXt_int3) ;
					AV9SDTAdelantosItem.gxTpr_Importe3 = GXt_int3;
					GXt_char23 = "ADELANTOS";
					GXt_char24 = "Importe4";
					GXt_int25 = AV9SDTAdelantosItem.gxTpr_Importe4;
					new ppargn40(context ).execute( ref  GXt_char23, ref  GXt_char24, ref  AV10i, ref  GXt_int25) ;
					AV9SDTAdelantosItem.gxTpr_Importe4 = GXt_int25;
					AV10i = (short)(AV10i+1);
					AV15GXV1 = AV15GXV1+1;
				}
			}
			// Both branches reach this line, so the session key "SDTAdelantos_Json" holds either
			// the loaded structure or the one just sent out.
			AV12WebSession.Set("SDTAdelantos_Json", AV8SDTAdelantos.ToJSonString(false, true));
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
			// The first item object used by the load loop; each later one is created after an Add.
			AV9SDTAdelantosItem = new SdtSDTAdelantos_SDTAdelantosItem(context);
			GXt_char21 = "";
			GXt_char20 = "";
			GXt_char18 = "";
			GXt_char17 = "";
			GXt_char15 = "";
			GXt_char14 = "";
			GXt_char12 = "";
			GXt_char11 = "";
			GXt_char10 = "";
			GXt_char9 = "";
			GXt_char8 = "";
			GXt_char6 = "";
			GXt_char5 = "";
			GXt_char2 = "";
			GXt_char1 = "";
			GXt_char23 = "";
			GXt_char24 = "";
			// The session is taken from the context here and written to only at the end of
			// executePrivate.
			AV12WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private short AV10i ;
		private short GXt_int22 ;
		private short GXt_int19 ;
		private short GXt_int16 ;
		private short GXt_int13 ;
		private short GXt_int7 ;
		private short GXt_int3 ;
		private short GXt_int25 ;
		private int AV15GXV1 ;
		private decimal GXt_decimal4 ;
		private String AV11Funcion ;
		private String GXt_char21 ;
		private String GXt_char20 ;
		private String GXt_char18 ;
		private String GXt_char17 ;
		private String GXt_char15 ;
		private String GXt_char14 ;
		private String GXt_char12 ;
		private String GXt_char11 ;
		private String GXt_char10 ;
		private String GXt_char9 ;
		private String GXt_char8 ;
		private String GXt_char6 ;
		private String GXt_char5 ;
		private String GXt_char2 ;
		private String GXt_char1 ;
		private String GXt_char23 ;
		private String GXt_char24 ;
		private SdtSDTAdelantos aP1_SDTAdelantos ;
		private GeneXus.Http.IGxSession AV12WebSession ;
		private SdtSDTAdelantos AV8SDTAdelantos ;
		private SdtSDTAdelantos_SDTAdelantosItem AV9SDTAdelantosItem ;
	}

}
