/*
 * Turns the linked project gear's CaretEngineExchanged event into this service's Modified event,
 * and counts each change. The ProjectGear setter moves the event subscription from the old gear to
 * the new one. Init and Cleanup switch notification on and off around the component's lifetime.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	public class FastForwardMediaEditConstSpeedKeyframeServiceComponentClr : Component, IMediaEditConstSpeedKeyframeService
	{
		private Container components;

		private bool Initialized;

		private bool Disposing;

		/// <summary>
		/// Non-zero while a Modified notification is running. It blocks re-entrant notifications.
		/// </summary>
		private int DisableNotifyCount;

		private int mModifyCount;

		private uint mLastCaretEngineModifyCount;

		private FastForwardProjectGearComponentClr mProjectGear;

		[Category("Linking")]
		public FastForwardProjectGearComponentClr ProjectGear
		{
			[DebuggerStepThrough]
			get
			{
				return mProjectGear;
			}
			set
			{
				// The old gear is unhooked before it is replaced, so a gear that is swapped out or
				// cleared no longer raises Modified here. Cleanup relies on this when it sets the
				// gear to null.
				FastForwardProjectGearComponentClr old = mProjectGear;
				if (value != old)
				{
					if (old != null)
					{
						mProjectGear.CaretEngineExchanged -= new EventHandler(OnCaretEngineExchanged);
					}
					mProjectGear = value;
					if (value != null)
					{
						mProjectGear.CaretEngineExchanged += new EventHandler(OnCaretEngineExchanged);
					}
				}
			}
		}

        public virtual event EventHandler Modified;

        public FastForwardMediaEditConstSpeedKeyframeServiceComponentClr(IContainer container)
		{
			bool flag = false;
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

		public FastForwardMediaEditConstSpeedKeyframeServiceComponentClr()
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
			DisableNotifyCount = 0;
			mModifyCount = 0;
			mLastCaretEngineModifyCount = 0u;
		}

		private void Cleanup()
		{
			Disposing = true;
			ProjectGear = null;
		}

		public void OnCaretEngineExchanged(object sender, EventArgs e)
		{
			// Notifications are dropped before Init, after Cleanup, in the designer, and while one
			// is already being handled.
			if (!(!Initialized || Disposing || DesignMode || DisableNotifyCount != 0))
			{
				// A handler for Modified that causes another caret-engine exchange returns at the
				// guard, because the count is 1. The count goes back to 0 only if no handler
				// throws.
				DisableNotifyCount = 1;
				mModifyCount++;
				OnModified(e);
				DisableNotifyCount--;
			}
		}

		protected void OnModified(EventArgs e)
		{
			this.Modified?.Invoke(this, e);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}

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
