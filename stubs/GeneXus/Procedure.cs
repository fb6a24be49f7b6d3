// Stand-in for the GeneXus runtime: the base of the generated procedures.
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public abstract void initialize( );

		public abstract void cleanup( );

		protected void ExitApp( )
		{
		}

		protected WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			return state =>
			{
				Thread.CurrentThread.CurrentCulture = culture;
				callback(state);
			};
		}
	}
}
