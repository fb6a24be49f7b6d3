/*
 * Checks esevaluador and hayevaleningreso against small evaluation tables, each test in a fresh
 * database.
 */
using System;
using GeneXus.Programs;
using Xunit;

public class EvaluationTests
{
	[Fact]
	public void AnEvaluatorIsFoundThroughEitherColumn( )
	{
		Database.Create(
			"INSERT INTO Evaluaci VALUES (1, '2026-12-01', '2026-12-10')",
			"INSERT INTO Evaluac1 VALUES (1, 8, 2, 7, NULL), (1, 9, 2, 5, 6)");
		bool esEvaluador;
		foreach (int funId in new[] { 7, 6 })
		{
			new esevaluador().execute(funId, out esEvaluador);
			Assert.True(esEvaluador);
		}
		new esevaluador().execute(8, out esEvaluador);
		Assert.False(esEvaluador);
	}

	[Fact]
	public void AnEvaluationIsOpenForEntryThroughItsLastDay( )
	{
		Database.Create(
			"INSERT INTO Evaluaci VALUES (1, '2026-12-01', '2026-12-10'), (2, '2027-01-01', '2027-01-31')",
			"INSERT INTO Evaluac1 VALUES (1, 8, 2, 7, NULL), (2, 9, 2, 5, NULL)");
		// The first evaluation's entry window ends on 2026-12-10, so that day counts and the next
		// one does not. The third call expects false for employee 5 on that same day.
		Assert.True(new hayevaleningreso().executeUdp(7, new DateTime(2026, 12, 10)));
		Assert.False(new hayevaleningreso().executeUdp(7, new DateTime(2026, 12, 11)));
		Assert.False(new hayevaleningreso().executeUdp(5, new DateTime(2026, 12, 10)));
	}
}
