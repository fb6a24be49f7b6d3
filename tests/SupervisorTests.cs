/*
 * Tests funidessupervisor for supervisor 7 under the modalities CO, MA, PL and an unknown one,
 * plus pfunatrvalores and get_usa_ldap_datos_conexion, all on the staff built by CreateStaff.
 */
using System.Linq;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

public class SupervisorTests
{
	// Ana (7) supervises attribute 3 with the values Alta, Caja and Ventas; nobody holds Alta at line 0.
	static void CreateStaff( )
	{
		Database.Create(
			"INSERT INTO Funciona VALUES (7, 'Perez, Ana', 1), (8, 'Gomez, Luis', 2), (9, 'Diaz, Eva', NULL), (10, 'Ruiz, Juan   ', 4)",
			"INSERT INTO Parametr VALUES ('CONTACTO', 'FunAId', 0, '3'), ('MARCAS', 'FunAId', 0, '3')",
			"INSERT INTO FunAtrVa VALUES (8, 3, 1, 'Alta'), (8, 3, 0, 'Ventas'), (9, 3, 0, 'Ventas'), (10, 3, 0, 'Caja')",
			"INSERT INTO Supervi1 VALUES (7, 3, 'Alta'), (7, 3, 'Caja'), (7, 3, 'Ventas')");
	}

	static string Supervise( string modalidad, out GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> supervisados )
	{
		string es;
		new funidessupervisor().execute(7, modalidad, out es, out supervisados);
		return es;
	}

	[Fact]
	public void ContactStopsAtTheFirstValueSomebodyHolds( )
	{
		CreateStaff();
		GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> supervisados;
		Assert.Equal("S", Supervise("CO", out supervisados));
		// Juan's stored name has trailing spaces, but the expected text has none. The list ends at
		// his Caja entry, and Ventas, the next value, adds nobody.
		Assert.Equal(new[] { "7 Perez, Ana 0 ", "10 Ruiz, Juan 4 Caja" },
			supervisados.Select(i => i.gxTpr_Funid + " " + i.gxTpr_Funapenom + " " + i.gxTpr_Funordpmov + " " + i.gxTpr_Funavalor));
	}

	[Fact]
	public void MarksGoesThroughEverySupervisedValue( )
	{
		CreateStaff();
		GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> supervisados;
		Assert.Equal("S", Supervise("MA", out supervisados));
		// Under MA, Ana appears twice in the expected order, and Juan, Luis and Eva each appear
		// once.
		Assert.Equal(new[] { 7, 10, 7, 8, 9 }, supervisados.Select(i => i.gxTpr_Funid));
	}

	[Fact]
	public void AModalityWithoutAttributeIsNoSupervisor( )
	{
		CreateStaff();
		GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> supervisados;
		// Only CONTACTO and MARCAS have a FunAId row, so PL, like the unknown XX, is expected to
		// give "N" and an empty list.
		Assert.Equal("N", Supervise("PL", out supervisados));
		Assert.Equal(0, supervisados.Count);
		Assert.Equal("N", Supervise("XX", out supervisados));
		Assert.Equal(0, supervisados.Count);
	}

	[Fact]
	public void AttributeValueOfAnEmployee( )
	{
		CreateStaff();
		int funId = 10;
		short funAId = 3;
		string valor = "ninguno";
		new pfunatrvalores().execute(ref funId, ref funAId, ref valor);
		Assert.Equal("Caja", valor);
		funId = 7;
		// Employee 7 has no FunAtrVa row, so valor keeps the "Caja" left over from the previous
		// call.
		new pfunatrvalores().execute(ref funId, ref funAId, ref valor);
		Assert.Equal("Caja", valor);
	}

	[Fact]
	public void LoginUsesLdapAsStored( )
	{
		CreateStaff();
		short usaLdap;
		// With no CONEXION row stored, the flag is 0. Inserting UsaLDAP with the text '1' turns it
		// into 1.
		new get_usa_ldap_datos_conexion().execute(out usaLdap);
		Assert.Equal(0, usaLdap);
		Database.Scalar("INSERT INTO Parametr VALUES ('CONEXION', 'UsaLDAP', 0, '1')");
		new get_usa_ldap_datos_conexion().execute(out usaLdap);
		Assert.Equal(1, usaLdap);
	}
}
