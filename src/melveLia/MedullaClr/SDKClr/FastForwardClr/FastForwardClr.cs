/*
 * Wraps a native fast-forward transcoding unit for managed callers: FastForwardParam exposes fixed
 * Guid identifiers for quality profiles and display settings, FastForwardUnitClr owns a ComObject
 * and hands it to Medulla.DisposeObject when disposed, and FastForwardMediaClipTranscoder stores
 * per-job settings around such a unit. The transcoder takes the unit at construction and rejects a
 * null one. It starts with a null native transcoder pointer and answers extra-object lookups from
 * the dictionary it was given. Explicit disposal runs this class's release step before the base
 * class's Dispose, while finalization releases only unmanaged resources.
 */
using System;
using System.Collections.Generic;
using System.Text;

using melveLia.MedullaClr;
using melveLia.MedullaClr.SDKClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.Medulla.Media;
using melveLia.MedullaClr.MediaClr.Service;


using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// Parameters.
	/// </summary>
	public class FastForwardParam
	{
		// Encoding Profiles
		public static Guid QualityProfile_A = new Guid((uint)0xEF23E121, (ushort)0x0E87, 0x4AFF, 0xA4, 0xF7, 0x80, 0x49, 0x47, 0x2E, 0xA8, 0x4A);
		public static Guid QualityProfile_B = new Guid((uint)0x67ED6D2C, 0x660C, 0x4763, 0x91, 0x0E, 0xBB, 0x29, 0xAF, 0x79, 0x26, 0x66);
		public static Guid QualityProfile_C = new Guid((uint)0x1743966F, 0x2ABF, 0x47E9, 0x8E, 0x5C, 0x45, 0xEE, 0x5C, 0x3D, 0x88, 0x20);
		public static Guid QualityProfile_D = new Guid((uint)0x925FED5F, 0xE45B, 0x47A4, 0xB5, 0x15, 0x3A, 0xBF, 0x74, 0xEC, 0x1F, 0x16);
		public static Guid QualityProfile_E = new Guid((uint)0xFF375B3B, 0x8AE5, 0x469D, 0x8D, 0x7C, 0xB5, 0x86, 0xE6, 0xD4, 0xAF, 0xFB);

		// Transcode Print
		public static Guid TranscodeDisplay_CompressionQuality		= new Guid((uint)0xFF7DEABB, 0xE6B3, 0x4BC7, 0xBE, 0xA0, 0xD2, 0x70, 0xB7, 0xDD, 0xDF, 0xB6);
		public static Guid TranscodeDisplay_OpticalFlowQuality		= new Guid((uint)0x40D81C98, (ushort)0x13CC, 0x47B6, 0xAA, 0x7E, 0xA0, 0xCB, 0xB6, 0x0A, 0x80, 0x52);
	}

	/// <summary>
	/// Keeps and releases a component object.
	/// </summary>
	public class FastForwardUnitClr
		: IDisposable
	{
		/// <summary>
		/// Owned component object; Dispose passes it to Medulla.DisposeObject, so it must not be
		/// used after the unit is disposed.
		/// </summary>
		private ComObject mUnit;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FastForwardUnitClr(ComObject unitObject)
		{
			// Checked only in debug builds; a release build accepts null and stores it unchanged.
			System.Diagnostics.Debug.Assert(unitObject != null, "unitObject");

			mUnit = unitObject;
		}

		/// <summary>
		/// Completely release unmanaged resources.
		/// </summary>
		private void ReleaseUnmanagedResources()
		{
			Medulla.DisposeObject(mUnit);
		}

		/// <summary>
		/// Get unit.
		/// </summary>
		public ComObject UnitObject
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.mUnit; }
		}

		#region IDisposable |
		
		/// <summary>
		/// Internal dispose.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Only explicit disposal releases the unit; this class declares no finalizer, so an
			// undisposed unit is never released by it.
			if (disposing == true)
			{
				ReleaseUnmanagedResources();
			}
		}

		/// <summary>
		/// Call this function after use to release all managed and unmanaged
		/// resources; this class can't be used anymore after this call.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);

			// Take this object off the finalization queue.
			GC.SuppressFinalize(this);
		}

		#endregion | IDisposable |
	}

	/// <summary>
	/// Utilities.
	/// </summary>
	public class FastForwardUtilClr
	{
	}

	/// <summary>
	/// Clip Transcoder
	/// </summary>
	public partial class FastForwardMediaClipTranscoder
		: MediaClipTranscoder
		, IDisposable
	{
		private FastForwardUnitClr Unit;
		private MediaTranscodeProfile Profile;

		/// <summary>
		/// Native transcoder pointer, set to null by the constructor.
		/// </summary>
		unsafe private IMediaStreamTranscoder* mTranscoderProcess;

		private bool Tryout;
		private bool ShowLogo;
		private Image WatermarkImage;
		private Image LogoImage;
		private TargetClipProperties TargetClipProps;
		private object MercalliUnit;

		/// <summary>
		/// May be null, in which case GetExtraObject returns null for every key.
		/// </summary>
		private Dictionary<Guid, object> ExtraObjects;

		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="sourceClip"></param>
		/// <param name="targetClip"></param>
		unsafe public FastForwardMediaClipTranscoder(
			MediaClip				sourceClip
			, MediaClip				targetClip
			, MediaTranscodeProfile profile
			, bool					tryoutMode
			, bool					showLogo
			, Image					watermarkImage
			, Image					logoImage
			, FastForwardUnitClr	unit
			, TargetClipProperties	targetClipProps
			, object				mercalliUnit
			, Dictionary<Guid, object> extraObjects
		)
			: base(sourceClip, targetClip)
		{
			// set clr members
			this.Unit					= unit;
			this.Profile				= profile;
			this.Tryout					= tryoutMode;
			this.ShowLogo				= showLogo;
			this.WatermarkImage			= watermarkImage;
			this.LogoImage				= logoImage;
			this.TargetClipProps		= targetClipProps;
			this.MercalliUnit			= mercalliUnit;

			this.ExtraObjects			= extraObjects;

			// Stays false if anything in the try block throws, so the finally block disposes the
			// half-built object before the exception propagates to the caller.
			bool successful = false;
			try 
			{
				this.mTranscoderProcess = null;

			 	// A null unit is rejected only after every field has been stored, so the disposal
			 	// in the finally block works on a fully assigned object.
			 	if (this.Unit == null)
			 	{
			 		throw new NullReferenceException("Unit");
			 	}

				successful = true;
			}
			finally
			{
			 	// if the construction wasn't successful release native resources
			 	if (!successful)
			 	{
			 		((IDisposable)this).Dispose();
			 	}
			}
		}
 		
		/// <summary>
		/// Destructor.
		/// </summary>
		~FastForwardMediaClipTranscoder()
		{
			// Finalizer path: only unmanaged resources are released, and the base Dispose is not
			// called.
			this.Dispose(false);
		}

		/// <summary>
		/// Completely release managed resources.
		/// </summary>
		private void ReleaseManagedResources()
		{
			this.ReleaseUnmanagedResources();
		}

		private void DisposeUnmanaged()
		{
			this.ReleaseUnmanagedResources();
		}

		/// <summary>
		/// Releases the native transcoder process when one is set, and clears it.
		/// </summary>
		unsafe private void ReleaseUnmanagedResources()
		{
			if (this.mTranscoderProcess != null)
			{
				System.Runtime.InteropServices.Marshal.Release(new IntPtr(this.mTranscoderProcess));
				this.mTranscoderProcess = null;
			}
		}

		/// <summary>
		/// Additional dispose.
		/// </summary>
		public override void PrvDispose()
		{
			// Override of the base class hook; here it releases the unmanaged resources.
			this.ReleaseUnmanagedResources();
		}

		/// <summary>
		/// Specific extra object.
		/// </summary>
		public override Object GetExtraObject(Guid key)
		{
			// Example: with a dictionary holding only key K, GetExtraObject(K) returns its value
			// and any other Guid returns null; a null value stored under K also comes back as
			// null.
			if ((this.ExtraObjects != null) && this.ExtraObjects.ContainsKey(key))
			{
				return this.ExtraObjects[key];
			}

			return null;
		}


		#region IDisposable |

		/// <summary>
		/// Internal dispose.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				// The try/finally makes base.Dispose run even if releasing resources throws, so
				// the dispose event is still sent.
				try
				{
					this.ReleaseManagedResources();
				}
				finally
				{
					// !please stay here. (need to send dispose event!)
					base.Dispose();
				}
			}
			else
			{
				this.ReleaseUnmanagedResources();
			}
		}

		/// <summary>
		/// Call this function after use to release all managed and unmanaged
		/// resources; this class can't be used anymore after this call.
		/// </summary>
		public override sealed void Dispose()
		{
			// Dispose is sealed, so subclasses can change cleanup only by overriding
			// Dispose(bool).
			this.Dispose(true);

			// Take this object off the finalization queue and prevent finalization
			// code for this object from executing a second time. The destructor
			// will not be called if Dispose has been called before ( even on exit).
			GC.SuppressFinalize(this);
		}

		#endregion | IDisposable |
	}
}
