/*
 * Data contract for a minimum amount and a list of items, each with a day range, a concept, a
 * TipoLiq code and four amounts. The DataMember names and Order fix the serialized names and their
 * order, whatever the property names are. Program passes an instance by ref to plgadelantos.
 */
using GeneXus.Application;
using GeneXus.Utils;
using System;
using System.Runtime.Serialization;

namespace GeneXus.Programs {
	[DataContract(Name = "SDTAdelantos")]
	public class SdtSDTAdelantos : GxUserType {
		public SdtSDTAdelantos( IGxContext context )
		{
			// The list is created here, so it is never null after construction. The item name
			// given must match the item's DataContract name, SDTAdelantos.SDTAdelantosItem.
			gxTpr_Adelantos = new GXBaseCollection<SdtSDTAdelantos_SDTAdelantosItem>( context, "SDTAdelantos.SDTAdelantosItem", "GenteAGv2") ;
		}

		[DataMember(Name = "ImporteMinimo", Order = 0)]
		public decimal gxTpr_Importeminimo { get; set; }

		[DataMember(Name = "Adelantos", Order = 1)]
		public GXBaseCollection<SdtSDTAdelantos_SDTAdelantosItem> gxTpr_Adelantos { get; set; }
	}

	[DataContract(Name = "SDTAdelantos.SDTAdelantosItem")]
	public class SdtSDTAdelantos_SDTAdelantosItem : GxUserType {
		public SdtSDTAdelantos_SDTAdelantosItem( IGxContext context )
		{
			// TipoLiq starts empty, and every numeric field starts at zero.
			gxTpr_Tipoliq = "";
		}

		[DataMember(Name = "DiaDesde", Order = 0)]
		public short gxTpr_Diadesde { get; set; }

		[DataMember(Name = "DiaHasta", Order = 1)]
		public short gxTpr_Diahasta { get; set; }

		[DataMember(Name = "Concepto", Order = 2)]
		public short gxTpr_Concepto { get; set; }

		[DataMember(Name = "TipoLiq", Order = 3)]
		public String gxTpr_Tipoliq { get; set; }

		/// <summary>
		/// Importe1 to Importe4 are short, so each holds whole numbers from -32768 to 32767.
		/// </summary>
		[DataMember(Name = "Importe1", Order = 4)]
		public short gxTpr_Importe1 { get; set; }

		[DataMember(Name = "Importe2", Order = 5)]
		public short gxTpr_Importe2 { get; set; }

		[DataMember(Name = "Importe3", Order = 6)]
		public short gxTpr_Importe3 { get; set; }

		[DataMember(Name = "Importe4", Order = 7)]
		public short gxTpr_Importe4 { get; set; }
	}

}
