using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using melveLia.pProject;
using melveLia.pMercalli;
using melveLia.pContainer;
using melveLia.Medulla.Glue;
using melveLia.MedullaMedia.MCL.MMInterface;
using melveLia.MedullaClr.ContainerClr;
using melveLia.MedullaClr.ProjectClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MercalliDefs.Sequencing;

using Tempus = melveLia.Medulla.Tempus;
using MMDefs = melveLia.MedullaMedia.Defs;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	////////////////////////////////////////////////////////////////////////////////
	//
	//	class FastForwardMediaTimeMapServiceComponentClr
	//
	public class FastForwardMediaTimeMapServiceComponentClr : Component, IMediaTimeMapService
	{
		#region construction/destruction
		////////////////////////////////////////////////////////////////////////////////
		//
		//	construction
		//
		public FastForwardMediaTimeMapServiceComponentClr(System.ComponentModel.IContainer container)
		{
			bool done = false;
			try
			{
				// Registration comes first so the container can also dispose this component later.
				container.Add(this);
				InitializeComponent();
				Init();
				done = true;
			}
			finally
			{
				// If setup throws partway, the base is disposed here so a half-built component is
				// not left registered or holding resources.
				if (!done)
					base.Dispose(true);
			}
		}

		public FastForwardMediaTimeMapServiceComponentClr()
		{
			bool done = false;
			try
			{
				InitializeComponent();
				Init();
				done = true;
			}
			finally
			{
				if (!done)
					base.Dispose(true);
			}
		}

		////////////////////////////////////////////////////////////////////////////////
		//
		//	dispose
		//
		void DisposeComponents()
		{
			// Null only before InitializeComponent has run. Cleanup then runs once per disposal
			// path that finds the container set.
			if (components != null)
			{
				// The link to the project gear is cleared before the owned components are
				// disposed.
				Cleanup();
				IDisposable comp = components;
				if (comp != null)
					comp.Dispose();
			}
		}
		#endregion

		#region framework
		////////////////////////////////////////////////////////////////////////////////
		//
		//	framework
		//
		void Init()
		{
			// Initialized and Disposing are only set here and in Cleanup; no shown code reads
			// them.
			Initialized = true;
			Disposing = false;
		}

		void Cleanup()
		{
			Disposing = true;
			ProjectGear = null;
		}

		////////////////////////////////////////////////////////////////////////////////
		//
		//	members
		//
		bool Initialized;
		bool Disposing;

		[Category("Linking")]
		public FastForwardProjectGearComponentClr ProjectGear
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return mProjectGear; }
			set
			{
				// The setter only stores the reference; it does not register with or notify the
				// linked gear component.
				if (value != mProjectGear)
				{
					mProjectGear = value;
				}
			}
		}
		FastForwardProjectGearComponentClr mProjectGear;
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				try
				{
					// The finally block below still reaches the base Dispose if releasing the
					// owned components throws.
					DisposeComponents();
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
