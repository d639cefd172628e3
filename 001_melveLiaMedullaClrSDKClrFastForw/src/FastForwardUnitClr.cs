using System;
namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// Provides access to the FastForwardClr unit functionality
	/// </summary>
	public class FastForwardUnitClr : IDisposable
	{
		private ComObject mUnit;
		// -- Setup and teardown --

		public FastForwardUnitClr(ComObject unitObject)
		{
			// Only debug builds check for null; release builds store a null unit unchanged.
			System.Diagnostics.Debug.Assert(unitObject != null, "unitObject");
			mUnit = unitObject;
		}

		protected virtual void Dispose( bool b )
		{
			// Only the disposing path releases the unit; with false nothing is freed.
			if( b )
				Medulla.DisposeObject( mUnit );
		}

		public void  Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize( this );
		}

		public ComObject UnitObject { [System.Diagnostics.DebuggerStepThrough] get { return mUnit; } }
	}
}
