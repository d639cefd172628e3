using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Permissions;
using melveLia.Medulla;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.Media;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
  {
  public class FastForwardMediaEditConstSpeedKeyframeServiceComponentClr : System.ComponentModel.Component, IMediaEditConstSpeedKeyframeService
    {
    private System.ComponentModel.Container components = null;
    private bool Initialized;
    private bool Disposing;
    private int DisableNotifyCount;
    private int mModifyCount;
    private uint mLastCaretEngineModifyCount;

    private FastForwardProjectGearComponentClr mProjectGear;
    
    public FastForwardMediaEditConstSpeedKeyframeServiceComponentClr(System.ComponentModel.IContainer container)
      {
      bool lSucceeded = false;
      try
        {
        ///
        /// Windows.Forms Class Support for component containment
        ///
        container.Add(this);
        InitializeComponent();

        Init();

        lSucceeded = true;
        }
      finally
        {
        // A failed construction disposes through the base class only, which also removes the
        // component from its container.
        if (!lSucceeded)
          base.Dispose(true);
        }
      }
    
    public FastForwardMediaEditConstSpeedKeyframeServiceComponentClr()
      {
      bool lSucceeded = false;
      try
        {
        InitializeComponent();

        Init();

        lSucceeded = true;
        }
      finally
        {
        if (!lSucceeded)
          base.Dispose(true);
        }
      }

    private void DestroyObject()
      {
      /// Depending on the state of the object, determine if we have to            
      /// clean up the object or just return
      if (this.components != null)
        {
        Cleanup();

        if (this.components != null)
          this.components.Dispose();
        }
      }

    private void Init()
      {
      Initialized = true;
      Disposing = false;
      DisableNotifyCount = 0;
      mModifyCount = 0;
      mLastCaretEngineModifyCount = 0;
      }

    private void Cleanup()
      {
      // Set before unlinking so an exchange raised during cleanup is not reported.
      Disposing = true;  
      ProjectGear = null;
      }

    [Category("Linking")]
    public FastForwardProjectGearComponentClr ProjectGear
      {
      [DebuggerStepThrough]
      get { return mProjectGear; }
      set 
        {
        FastForwardProjectGearComponentClr lOldProjectGear = mProjectGear;
        // Comparing references keeps a repeated assignment of the same project from subscribing
        // the handler twice.
        if (!Object.ReferenceEquals(value, lOldProjectGear))
          {
          // Unhook from the old project first so it no longer calls into this component once
          // replaced.
          if (lOldProjectGear != null)
            mProjectGear.CaretEngineExchanged -= new EventHandler(OnCaretEngineExchanged);
          mProjectGear = value;
          if (value != null)
            mProjectGear.CaretEngineExchanged += new EventHandler(OnCaretEngineExchanged);
          }
        }
      }

    public void OnCaretEngineExchanged(object sender, System.EventArgs e)
      {
      // Notifications are dropped before Init, during Cleanup, in the designer, and while one is
      // already being raised.
      if (Initialized && !Disposing && !base.DesignMode && DisableNotifyCount == 0)
        {
        // Set before raising Modified, so an exchange triggered from inside a Modified handler is
        // ignored instead of recursing; the decrement below restores zero.
        DisableNotifyCount = 1;
        mModifyCount++;
        OnModified(e);

        DisableNotifyCount--;
        }
      }

    public virtual event System.EventHandler Modified;
    protected void OnModified(EventArgs e)
      {
      if (Modified != null)
        Modified(this, e);
      }
    
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      components = new System.ComponentModel.Container();      
      }
    #endregion
    
    protected override void Dispose(bool disposing)
      {
      if (disposing)
        {
        try
          {
          DestroyObject();
          }
        finally
          {
          // The finally keeps base disposal running even if unlinking throws.
          base.Dispose(true);
          }
        }
      else
        base.Dispose(false);
      }
    }
  }
