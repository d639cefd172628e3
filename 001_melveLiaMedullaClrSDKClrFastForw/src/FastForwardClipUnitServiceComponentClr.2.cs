using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using melveLia.pProject;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	[ToolboxItem(true)]
	public class FastForwardClipUnitServiceComponentClr : MediaClipUnitServiceComponent
	{
		#region construction/destruction
		////////////////////////////////////////////////////////////////////////////////
		//
		//	construction
		//
		public FastForwardClipUnitServiceComponentClr(System.ComponentModel.IContainer container)
			: base(container)
		{
		}

		public FastForwardClipUnitServiceComponentClr()
		{
		}
		#endregion

		#region IMediaClipUnitService members
		////////////////////////////////////////////////////////////////////////////////
		//
		//	IMediaClipUnitService members
		//
		public override MediaClipUnitRequirement ProjectClipUnitObjectRequirement(IProject project, Type unitObjectType)
		{
			// Only the FastForwardUnitClr type gets a requirement; any other unit type yields
			// null, which callers must treat as no requirement from this service.
			if (typeof(FastForwardUnitClr) != unitObjectType)
				return null;
			MediaClipUnitRequirement r = new MediaClipUnitRequirement();
			//---complete requirements
			r.ClipDurationRequired = true;
			return r;
		}
		#endregion

		#region static helpers
		////////////////////////////////////////////////////////////////////////////////
		//
		//	static helpers
		//
		public static void ResetUnitDefaults(
			[MarshalAs(UnmanagedType.U1)] bool playbackRenderSettings,
			[MarshalAs(UnmanagedType.U1)] bool previewRenderSettings,
			[MarshalAs(UnmanagedType.U1)] bool exportRenderSettings,
			[MarshalAs(UnmanagedType.U1)] bool playbackOpticalFlowSettings,
			[MarshalAs(UnmanagedType.U1)] bool previewOpticalFlowSettings,
			[MarshalAs(UnmanagedType.U1)] bool exportOpticalFlowSettings,
			[MarshalAs(UnmanagedType.U1)] bool watermarkSettings)
		{
			// Opened writable because values are deleted. If the ff-defaults subkey is absent,
			// nothing is stored and the call does nothing.
			RegistryKey key_ffdefaults = Application.UserAppDataRegistry.OpenSubKey("ff-defaults", true);
			if (key_ffdefaults != null)
			{
				// Each flag removes only its own stored value; passing false for every flag leaves
				// the key untouched.
				if (playbackRenderSettings)
					key_ffdefaults.DeleteValue("PlaybackRenderSettings", false);
				if (previewRenderSettings)
					key_ffdefaults.DeleteValue("PreviewRenderSettings", false);
				if (exportRenderSettings)
					key_ffdefaults.DeleteValue("ExportRenderSettings", false);

				if (playbackOpticalFlowSettings)
					key_ffdefaults.DeleteValue("PlaybackOpticalFlowSettings", false);
				if (previewOpticalFlowSettings)
					key_ffdefaults.DeleteValue("PreviewOpticalFlowSettings", false);
				if (exportOpticalFlowSettings)
					key_ffdefaults.DeleteValue("ExportOpticalFlowSettings", false);

				if (watermarkSettings)
					key_ffdefaults.DeleteValue("WatermarkSettings", false);

				// Close is not in a finally block, so if a delete throws, the key is released only
				// when it is finalized.
				key_ffdefaults.Close();
			}
		}
		#endregion

		#region clean up
		////////////////////////////////////////////////////////////////////////////////
		//
		//	clean up
		//
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				// Nothing owned by this class is released yet, so the base class always gets
				// disposed.
				try
				{

				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(b);
		}
		#endregion
	}
}
