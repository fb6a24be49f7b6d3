// For the FunId given on the command line, prints what the procedures answer on the database
// named by PLANCAPACITACION_DB.
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Utils;

static class Program
{
	static void Main( string[] args )
	{
		// int.Parse throws if no argument is given or the first one is not a whole number, so the
		// program stops before any procedure runs.
		int funId = int.Parse(args[0]);
		bool answer;
		new esevaluador().execute(funId, out answer);
		Console.WriteLine("esevaluador: " + answer);
		new hayevaleningreso().execute(funId, DateTime.Today, out answer);
		Console.WriteLine("hayevaleningreso " + DateTime.Today.ToString("yyyy-MM-dd") + ": " + answer);
		// Each of the three codes is sent to funidessupervisor in turn, and the flag and list it
		// returns are printed for each one.
		foreach (string modalidad in new[] { "CO", "PL", "MA" })
		{
			string es;
			GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> supervisados;
			new funidessupervisor().execute(funId, modalidad, out es, out supervisados);
			Console.WriteLine("funidessupervisor " + modalidad + ": " + es);
			foreach (SdtSDTFuncSupervisados_SDTFuncSupervisadosItem item in supervisados)
				Console.WriteLine("  " + item.gxTpr_Funid + " " + item.gxTpr_Funapenom + " " + item.gxTpr_Funordpmov + " " + item.gxTpr_Funavalor);
		}
		short usaLdap;
		new get_usa_ldap_datos_conexion().execute(out usaLdap);
		Console.WriteLine("get_usa_ldap_datos_conexion: " + usaLdap);
		// Only plgadelantos is given a context, and that context's data stores are loaded before
		// the call.
		GxContext context = new GxContext();
		DataStoreUtil.LoadDataStores(context);
		SdtSDTAdelantos adelantos = new SdtSDTAdelantos(context);
		new plgadelantos(context).execute("L", ref adelantos);
		context.CloseConnections();
		// The result is printed from the session key SDTAdelantos_Json, not from the adelantos
		// variable passed by ref.
		Console.WriteLine("plgadelantos L: " + context.GetSession().Get("SDTAdelantos_Json"));
	}
}
