/*
 * Tests plgadelantos, which saves with "G" or loads with "L" an SDTAdelantos through the parameter
 * table and leaves its JSON in the session, and ppare2, which deletes the rows of one parameter
 * table.
 */
using System.Diagnostics;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Xunit;

public class ParameterTests
{
	static string Run( string funcion, ref SdtSDTAdelantos adelantos )
	{
		// Run builds its own context so that the session, and the JSON stored in it under
		// SDTAdelantos_Json, can be read after the call.
		GxContext context = new GxContext();
		DataStoreUtil.LoadDataStores(context);
		new plgadelantos(context).execute(funcion, ref adelantos);
		// The context belongs to the test, so the test closes its connections itself.
		context.CloseConnections();
		return context.GetSession().Get("SDTAdelantos_Json");
	}

	static SdtSDTAdelantos TwoAdvances( )
	{
		SdtSDTAdelantos adelantos = new SdtSDTAdelantos(null);
		adelantos.gxTpr_Importeminimo = 1500.75m;
		foreach (short dia in new short[] { 5, 20 })
			adelantos.gxTpr_Adelantos.Add(new SdtSDTAdelantos_SDTAdelantosItem(null) { gxTpr_Diadesde = dia, gxTpr_Diahasta = (short)(dia + 5), gxTpr_Concepto = 120, gxTpr_Tipoliq = "Q" + dia, gxTpr_Importe1 = 100, gxTpr_Importe4 = dia }, 0);
		return adelantos;
	}

	[Fact]
	public void SavedAdvancesLoadBack( )
	{
		Database.Create("INSERT INTO Parametr VALUES ('ADELANTOS', 'DiaDesde', 3, '9')");
		SdtSDTAdelantos adelantos = TwoAdvances();
		string saved = Run("G", ref adelantos);
		Assert.Equal("{\"ImporteMinimo\":1500.75,\"Adelantos\":["
			+ "{\"DiaDesde\":5,\"DiaHasta\":10,\"Concepto\":120,\"TipoLiq\":\"Q5\",\"Importe1\":100,\"Importe2\":0,\"Importe3\":0,\"Importe4\":5},"
			+ "{\"DiaDesde\":20,\"DiaHasta\":25,\"Concepto\":120,\"TipoLiq\":\"Q20\",\"Importe1\":100,\"Importe2\":0,\"Importe3\":0,\"Importe4\":20}]}", saved);
		Assert.Equal(17L, Database.Scalar("SELECT COUNT(*) FROM Parametr"));
		SdtSDTAdelantos loaded = new SdtSDTAdelantos(null);
		// Loading into an empty structure must give exactly the JSON that was saved, which makes
		// this a round trip through the table.
		Assert.Equal(saved, Run("L", ref loaded));
		Assert.Equal(1500.75m, loaded.gxTpr_Importeminimo);
	}

	[Fact]
	public void NothingStoredLoadsNoAdvances( )
	{
		Database.Create();
		SdtSDTAdelantos adelantos = TwoAdvances();
		// With an empty table the list comes back empty, yet ImporteMinimo keeps the 1500.75
		// already set on the object.
		Assert.Equal("{\"ImporteMinimo\":1500.75,\"Adelantos\":[]}", Run("L", ref adelantos));
	}

	[Fact]
	public void SubmitSavesInTheBackground( )
	{
		Database.Create();
		SdtSDTAdelantos adelantos = TwoAdvances();
		new plgadelantos().executeSubmit("G", ref adelantos);
		Stopwatch waited = Stopwatch.StartNew();
		// executeSubmit returns before the background save ends, so the test polls every 50 ms,
		// for up to 10 seconds, until 17 rows exist. The minimum is expected as the invariant text
		// "1500.75".
		while (!17L.Equals(Database.Scalar("SELECT COUNT(*) FROM Parametr")) && waited.ElapsedMilliseconds < 10000)
			Thread.Sleep(50);
		Assert.Equal("1500.75", Database.Scalar("SELECT ParValor FROM Parametr WHERE ParNom = 'ImpMinimo'"));
	}

	[Fact]
	public void DeletingOneTableLeavesTheOthers( )
	{
		Database.Create("INSERT INTO Parametr VALUES ('ADELANTOS', 'ImpMinimo', 0, '10'), ('ADELANTOS', 'DiaDesde', 1, '5'), ('CONEXION', 'UsaLDAP', 0, '1')");
		string tabla = "ADELANTOS";
		new ppare2().execute(ref tabla);
		// Only the CONEXION row should remain, so group_concat yields that single name.
		Assert.Equal("CONEXION", Database.Scalar("SELECT group_concat(ParTabla) FROM Parametr"));
	}
}
