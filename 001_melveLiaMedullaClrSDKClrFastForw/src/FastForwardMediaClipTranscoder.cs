using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	using MediaClr;
	using MediaClr.Service;
	using Medulla.Media;
	using Service = MediaClr.Service;

	public partial class FastForwardMediaClipTranscoder : MediaClipTranscoder
	{
		// -- Setup and teardown --


		public FastForwardMediaClipTranscoder( MediaClip sourceClip, MediaClip targetClip,
			Service::MediaTranscodeProfile profile,
			bool tryoutMode, bool showLogo,
			System.Drawing.Image watermarkImage, System.Drawing.Image logoImage,
			FastForwardUnitClr unit,
			TargetClipProperties targetClipProps,
			Object mercalliUnit,
			Dictionary<Guid, Object> extraObjects ) : base( sourceClip, targetClip )
		{
			Unit = unit;
			Profile = profile;
			Tryout = tryoutMode;
			ShowLogo = showLogo;
			WatermarkImage = watermarkImage;
			LogoImage = logoImage;
			TargetClipProps = targetClipProps;
			MercalliUnit = mercalliUnit;
			ExtraObjects = extraObjects;

			// Stays false unless every step below succeeds. Any exception then makes the finally
			// block dispose the partly built transcoder before the exception propagates.
			bool isOk = false;

			try
			{
				unsafe
				{
					mTranscoderProcess = null;
				}

				// A null unit fails construction, after all fields have already been assigned.
				if( Unit == null )
					throw new NullReferenceException("Unit");

				isOk = true;
			}
			finally
			{
				if( isOk == false )
					Dispose();
			}
		}

		private void DisposeUnmanaged()
		{
			unsafeDisposeProcess();
		}

		// -- Implementation of MediaClipTranscoder --

		public override void PrvDispose()
		{
			unsafeDisposeProcess();
		}

		public override Object GetExtraObject( Guid key )
		{
			// Returns null both for a missing key and when no dictionary was given.
			if( ExtraObjects != null && ExtraObjects.ContainsKey( key ) )
				return ExtraObjects[ key ];
			else
				return null;
		}

		// -- Transcoder Overrides --

		protected virtual void Dispose( bool b )
		{
			if( b == true )
			{
				// base.Dispose still runs if DisposeUnmanaged throws, and the return does not skip
				// it.
				try
				{
					DisposeUnmanaged();
					return;
				}
				finally
				{
					base.Dispose();
				}
			}

			unsafeDisposeProcess();
		}

		public sealed override void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}
