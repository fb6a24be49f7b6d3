/*
 * Holds one row of the list that funidessupervisor returns: an id, a name, an order number and a
 * value. Both strings start empty.
 */
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class SdtSDTFuncSupervisados_SDTFuncSupervisadosItem : GxUserType
	{
		public SdtSDTFuncSupervisados_SDTFuncSupervisadosItem( IGxContext context )
		{
			gxTpr_Funapenom = "";
			gxTpr_Funavalor = "";
		}

		public int gxTpr_Funid { get; set; }

		public string gxTpr_Funapenom { get; set; }

		public short gxTpr_Funordpmov { get; set; }

		public string gxTpr_Funavalor { get; set; }
	}

}
