/*
 * Tells the host that speed units need a known clip duration, and deletes chosen saved render,
 * optical-flow and watermark defaults from the per-user registry. It also holds a time-map service
 * component that only carries a link to the project gear and clears that link when disposed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.SDKClr;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	[ToolboxItem(true)]
	public class FastForwardClipUnitServiceComponentClr : MediaClipUnitServiceComponent
	{
		public FastForwardClipUnitServiceComponentClr(IContainer container)
			: base(container)
		{
		}

		public FastForwardClipUnitServiceComponentClr()
		{
		}

		/// <summary>
		/// The requirement applies only when the type is exactly FastForwardUnitClr, not a
		/// subclass. Any other type returns null, which places no duration demand on the clip.
		/// </summary>
		public override MediaClipUnitRequirement ProjectClipUnitObjectRequirement(melveLia.pProject.IProject project, Type unitObjectType)
		{
			if (unitObjectType != typeof(FastForwardUnitClr))
			{
				return null;
			}
			return new MediaClipUnitRequirement
			{
				ClipDurationRequired = true
			};
		}

		public static void ResetUnitDefaults([MarshalAs(UnmanagedType.U1)] bool playbackRenderSettings, [MarshalAs(UnmanagedType.U1)] bool previewRenderSettings, [MarshalAs(UnmanagedType.U1)] bool exportRenderSettings, [MarshalAs(UnmanagedType.U1)] bool playbackOpticalFlowSettings, [MarshalAs(UnmanagedType.U1)] bool previewOpticalFlowSettings, [MarshalAs(UnmanagedType.U1)] bool exportOpticalFlowSettings, [MarshalAs(UnmanagedType.U1)] bool watermarkSettings)
		{
			// The subkey is opened writable so that values can be deleted. If the subkey was never
			// created there is nothing to reset, so the method returns early.
			using (RegistryKey defaults = Application.UserAppDataRegistry.OpenSubKey("ff-defaults", true))
			{
				if (defaults == null)
				{
					return;
				}
				// Each flag deletes its own value on its own, and false is passed so that a value
				// that is already missing does not throw. For example, (true, false, false, false,
				// false, false, true) removes only PlaybackRenderSettings and WatermarkSettings.
				if (playbackRenderSettings)
					defaults.DeleteValue("PlaybackRenderSettings", false);
				if (previewRenderSettings)
					defaults.DeleteValue("PreviewRenderSettings", false);
				if (exportRenderSettings)
					defaults.DeleteValue("ExportRenderSettings", false);
				if (playbackOpticalFlowSettings)
					defaults.DeleteValue("PlaybackOpticalFlowSettings", false);
				if (previewOpticalFlowSettings)
					defaults.DeleteValue("PreviewOpticalFlowSettings", false);
				if (exportOpticalFlowSettings)
					defaults.DeleteValue("ExportOpticalFlowSettings", false);
				if (watermarkSettings)
					defaults.DeleteValue("WatermarkSettings", false);
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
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
				base.Dispose(disposing);
		}
	}

    /// <summary>
    /// Exposes ProjectGear so it can be set in the designer. Init and Cleanup keep its Initialized
    /// and Disposing flags in step with its lifetime.
    /// </summary>
    public class FastForwardMediaTimeMapServiceComponentClr : Component, IMediaTimeMapService
    {
        private Container components;

        private bool Initialized;

        private bool Disposing;

        private FastForwardProjectGearComponentClr mProjectGear;

        [Category("Linking")]
        public FastForwardProjectGearComponentClr ProjectGear
        {
            [DebuggerStepThrough]
            get
            {
                return mProjectGear;
            }
            // Unlike the keyframe service, this setter subscribes to no gear events, so replacing
            // the gear needs no unhooking.
            set
            {
                if (value != mProjectGear)
                {
                    mProjectGear = value;
                }
            }
        }

        public FastForwardMediaTimeMapServiceComponentClr(IContainer container)
        {
            bool flag = false;
            // If adding to the container or initializing throws, flag stays false and the finally
            // block disposes the half-built component before the exception leaves the constructor.
            try
            {
                container.Add(this);
                InitializeComponent();
                Init();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public FastForwardMediaTimeMapServiceComponentClr()
        {
            bool flag = false;
            try
            {
                InitializeComponent();
                Init();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Cleanup runs only when components was created. It sets Disposing before the gear link is
        /// cleared.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                Cleanup();
                components.Dispose();
            }
        }

        private void Init()
        {
            Initialized = true;
            Disposing = false;
        }

        private void Cleanup()
        {
            Disposing = true;
            ProjectGear = null;
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// On an explicit dispose the owned components are released first, and the finally block
        /// makes sure the base dispose still runs if that throws. A finalizer dispose skips managed
        /// cleanup.
        /// </summary>
        protected override void Dispose([In][MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
