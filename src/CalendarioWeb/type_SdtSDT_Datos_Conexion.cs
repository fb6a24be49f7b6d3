/*
 * Carries one short flag, which get_sdt_datos_conexion fills from the UsaLDAP parameter.
 */
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class SdtSDT_Datos_Conexion : GxUserType
	{
		public SdtSDT_Datos_Conexion( IGxContext context )
		{
		}

		public short gxTpr_Usaldap { get; set; }
	}

}
