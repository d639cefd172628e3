/*
 * Connects a media project gear to linked source and target media services and properties, keeping
 * one engine item per editing clip of the gear. When the gear reports changed editing clips, the
 * component rebuilds the engine collection, updates target properties, raises CaretEngineExchanged
 * and, if enabled, reopens the target media service over the source media wrapped by
 * CreateTargetSuperMedia. Range and time changes on the source property are copied to the target
 * property unless DisableNotifyCount suppresses them, and a 250 ms Windows Forms timer polls
 * target properties, quality profiles and watermark settings. The Initialized and Disposing flags
 * gate these reactions, BeginInit/EndInit pause them, and Cleanup unlinks everything on dispose.
 * Static helpers turn speed texts into a number and a percent or fps system and convert between
 * them using the target frame rate.
 */
using System;
using System.Collections.Generic;
using melveLia;
using melveLia.pSystemClr;
using melveLia.pSystemClr.ContainerClr;
using System.ComponentModel;
using melveLia.Medulla;
using melveLia.Medulla.SDK;
using melveLia.Medulla.SDK.Mercalli;
using melveLia.Medulla.SDK.MediaService;
using melveLia.Medulla.SDK.FastForward;
using melveLia.MedullaClr;
using melveLia.MedullaClr.SDKClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.SDKClr.MediaServiceClr;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
    public partial class FastForwardProjectGearComponentClr : System.ComponentModel.Component, ISupportInitialize
    {

        /// <summary>
        /// Pairs one media clip with the engine COM object created for it. The item owns the
        /// engine: DisposeObject releases it and clears the field, so EngineObject returns null
        /// afterwards while Clip stays set.
        /// </summary>
        public class EngineItem
        {
            public EngineItem(MediaClip clip, ComObject eng) 
            {
                mClip = clip;
                mEngineObject = eng;
            }
            
            /// <summary>
            /// EngineCollection.OnItemRemoved calls this, so an item's engine is released as soon
            /// as the item leaves that collection.
            /// </summary>
            public void DisposeObject()
            {
                Medulla.DisposeObject(mEngineObject);
                mEngineObject = null;
            }

            public ComObject EngineObject
            {
                get
                {
                    return mEngineObject;
                }
            }
         
            public MediaClip Clip
            {
                get
                {
                    return mClip;
                }
            }

            /// <summary>
            /// Reads through to the clip on every access, so it reflects the clip's current GID and
            /// needs Clip to be non-null.
            /// </summary>
            public Guid ClipGID
            {
                get
                {
                    return mClip.GID;
                }
            }

            private ComObject mEngineObject;
            private MediaClip mClip;
        };

   
        /// <summary>
        /// Engine items whose removal also releases their engines, so an item taken out of the
        /// collection must not be used for its engine afterwards. Both lookups scan from the last
        /// index down, so when two items match, the one with the higher index is returned.
        /// </summary>
        [System.Reflection.DefaultMember("Item")]
        public class EngineCollection : melveLia.pSystemClr.ContainerClr.ContainerCollection<EngineItem>
        {
            /// <summary>
            /// Hooked into the base collection's removal notification; MoveEditingEngineToFirst
            /// reorders through the indexer to avoid triggering this.
            /// </summary>
            protected override void OnItemRemoved(ContainerCollectionItemEventArgs<EngineItem> e)
            {
                e.Item.DisposeObject();
            }

            /// <summary>
            /// Linear scan that returns null when no item's clip has this GID.
            /// </summary>
            public EngineItem FindByClipGID(Guid id) 
            {
                for (int i = Count - 1; i >= 0; --i) 
                {
                    if (this[i].ClipGID == id)
                    {
                        return this[i];
                    }
                }
                return null;
            }

            /// <summary>
            /// Compares file names ignoring case under the current culture. Because String.Equals
            /// treats two nulls as equal, a null fileName matches an item whose clip has a null
            /// file name. Returns null if nothing matches.
            /// </summary>
            public EngineItem FindByFileName(string fileName) 
            {
                for (int i = Count - 1; i >= 0; --i) 
                {
                    if (String.Equals(this[i].Clip.FileName, fileName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return this[i];
                    }
                }
                return null;
            }
        };


   
        /// <summary>
        /// Registers with the container before initialising, so if InitializeComponent or Init
        /// throws, base.Dispose(true) can still take the component back out of that container.
        /// Calling the base method directly skips this class's Dispose override, so Cleanup does
        /// not run on a partly built object; the finally block does not catch, so the exception
        /// still reaches the caller.
        /// </summary>
        public FastForwardProjectGearComponentClr(IContainer container)
        {
            bool ok = false;
            try
            {
                container.Add(this);
                InitializeComponent();
                Init();
                ok = true;
            }
            finally 
            {
                if (!ok)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same guarded setup without a container: on failure the base dispose runs and the
        /// exception propagates.
        /// </summary>
        public FastForwardProjectGearComponentClr()
        {
            bool ok = false;
            try
            {
                InitializeComponent();
                Init();
                ok = true;
            }
            finally
            {
                if (!ok)
                {
                    base.Dispose(true);
                }
            }
        }


        /// <summary>
        /// Clearing Initialized pauses every reaction gated on it: the timer tick, the gear and
        /// source-property handlers, and the ProjectGearChanged and PreferredSpeedSystemChanged
        /// notifications. Setters used meanwhile still store values and rewire subscriptions, but
        /// raise none of those notifications.
        /// </summary>
        public virtual void BeginInit() 
        {
            this.Initialized = false;
        }

        /// <summary>
        /// Only sets the flag and raises nothing; the next timer tick performs the first polling
        /// update.
        /// </summary>
        public virtual void EndInit()
        {
            this.Initialized = true;
        }

        #region IDisposable
        /// <summary>
        /// components is created by InitializeComponent, so it is non-null for every fully
        /// constructed instance. Cleanup runs first; disposing the container then also disposes the
        /// update timer, which was created inside it.
        /// </summary>
        private void Dispose_GC()
        {
            if (components != null)
            {
                this.Cleanup();
                components.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// These defaults match the DefaultValue attributes on AutoUpdateTargetMedia,
        /// AutoSyncSourceAndTargetMediaProperties and PreferredSpeedSystem. Initialized starts
        /// true, so an instance built in code without BeginInit/EndInit reacts to events at once.
        /// </summary>
        private void Init() 
        {
            this.Initialized = true;
            this.Disposing = false;
            this.DisableNotifyCount = 0;
            this.mAutoUpdateTargetMedia = true;
            this.mAutoSyncSourceAndTargetMediaProperties = true;
            this.mPreferredSpeedSystem = SpeedSystemType.Percent;
            this.EditingEngines = new EngineCollection();
        }

        /// <summary>
        /// Disposing is set first so that clearing ProjectGear raises no ProjectGearChanged and the
        /// gated handlers ignore late events. Each link is cleared through its setter, which
        /// unsubscribes handlers, closes the old target media service and clears the old engine
        /// collection.
        /// </summary>
        private void Cleanup()
        {
            this.Disposing = true;
            this.ProjectGear = null;
            this.TargetMediaService = null;
            this.EditingEngines = null;
            this.SourceMediaProperty = null;
            this.TargetMediaProperty = null;
            this.ExportBinService = null;
            this.MercalliProjectService = null;
        }


        #region Events
        [Description("Property 'ProjectGear' was exchanged")]
        public event System.EventHandler ProjectGearChanged;

        /// <summary>
        /// Every raise_ method follows this pattern: no-op without subscribers, otherwise it
        /// forwards the given sender; the public On methods below pass this component as sender.
        /// </summary>
        protected void raise_ProjectGearChanged(object sender, EventArgs e)
        {
            if (this.ProjectGearChanged != null)
            {
                this.ProjectGearChanged(sender, e);
              }
        }

        [Description("CaretEngine was exchanged")]
        public event System.EventHandler CaretEngineExchanged;

        protected void raise_CaretEngineExchanged(object sender, EventArgs e)
        {
            if (this.CaretEngineExchanged != null)
            {
                this.CaretEngineExchanged(sender, e);
              }
        }


        [Description("CaretEngine values are modified")]
        public event System.EventHandler CaretEngineModified;

        protected void raise_CaretEngineModified(object sender, EventArgs e)
        {
            if (this.CaretEngineModified != null)
            {
                this.CaretEngineModified(sender, e);
              }
        }


        [Description("ExportQualitySettings, PreviewQualitySettings PlaybackQualitySettings, ExportCaretQualitySettings, PreviewCaretQualitySettings or PlaybackCaretQualitySettings values are modified")]
        public event System.EventHandler QualityProfilesModified;

        protected void raise_QualityProfilesModified(object sender, EventArgs e)
        {
            if (this.QualityProfilesModified != null)
            {
                this.QualityProfilesModified(sender, e);
              }
        }


        [Description("Property 'PreferredSpeedSystem' was changed")]
        public event System.EventHandler PreferredSpeedSystemChanged;

        protected void raise_PreferredSpeedSystemChanged(object sender, EventArgs e)
        {
            if (this.PreferredSpeedSystemChanged != null)
            {
                this.PreferredSpeedSystemChanged(sender, e);
              }
        }

        [Description("Watermark values are modified")]
        public event System.EventHandler WatermarkModified;

        protected void raise_WatermarkModified(object sender, EventArgs e)
        {
            if (this.WatermarkModified != null)
            {
                this.WatermarkModified(sender, e);
              }
        }
        #endregion

        #region OnEvents
        /// <summary>
        /// Public entry points for raising the events on this component; unlike the setters they
        /// apply no Initialized or Disposing check.
        /// </summary>
        public void OnProjectGearChanged(System.EventArgs e)
        {
            raise_ProjectGearChanged(this, e);
        }

        public void OnCaretEngineExchanged(System.EventArgs e)
        {
            raise_CaretEngineExchanged(this, e);
        }

        public void OnCaretEngineModified(System.EventArgs e)
        {
            raise_CaretEngineModified(this, e);
        }

        public void OnQualityProfilesModified(System.EventArgs e)
        {
            raise_QualityProfilesModified(this, e);
        }

        public void OnPreferredSpeedSystemChanged(System.EventArgs e)
        {
            raise_PreferredSpeedSystemChanged(this, e);
        }

        public void OnWatermarkModified(System.EventArgs e)
        {
            raise_WatermarkModified(this, e);
        }
        #endregion

        #region Properties

        #region Linking
        /// <summary>
        /// Source of the editing clips and target clip properties. The setter moves the
        /// EditingClipsChanged and TargetClipPropertyChanged subscriptions from the old gear to the
        /// new one; removing with a freshly built delegate works because delegates compare by
        /// target and method. Assigning a gear does not rebuild engines; that waits for the gear's
        /// EditingClipsChanged.
        /// </summary>
        [Category("Linking")]
        public MediaProjectGearComponent ProjectGear 
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mProjectGear;
            }
            set
            {
                MediaProjectGearComponent old = mProjectGear;
                if (value != old) {
                    if (old != null) {
                        mProjectGear.EditingClipsChanged -= new EventHandler(OnEditingClipsChanged);
                        mProjectGear.TargetClipPropertyChanged -= new EventHandler(OnTargetClipPropertyChanged);
                    }
                    mProjectGear = value;
                    if (value != null)
                    {
                        mProjectGear.EditingClipsChanged += new EventHandler(OnEditingClipsChanged);
                        mProjectGear.TargetClipPropertyChanged += new EventHandler(OnTargetClipPropertyChanged);
                    }
                    if (this.Initialized && !this.Disposing)
                    {
                        this.OnProjectGearChanged(System.EventArgs.Empty);
                    }
                }    
            }
        }

        /// <summary>
        /// Order matters: engines are rebuilt first so that the target properties and
        /// CaretEngineExchanged subscribers see the new set, and the target media service is
        /// reopened last from the rebuilt engines. Passes true to UpdateTargetProperties, where the
        /// timer passes false. Nothing runs in the designer, between BeginInit and EndInit, or once
        /// Cleanup has begun.
        /// </summary>
        public void OnEditingClipsChanged(object sender, EventArgs e) 
        {
            if (Initialized && !Disposing && !DesignMode)
            {
                BuildEditingEngines();
                UpdateTargetProperties(true);
                OnCaretEngineExchanged(e);
                if (AutoUpdateTargetMedia)
                {
                    UpdateTargetMediaService();
                }
            }
        }


        /// <summary>
        /// The clip set is unchanged here, so engines are kept; export identities are refreshed for
        /// every editing clip, and UpdateTargetMediaService reopens the target only when the clip
        /// or its properties differ from those last opened.
        /// </summary>
        public void OnTargetClipPropertyChanged(object sender, EventArgs e)
        {
            if (Initialized && !Disposing && !DesignMode)
            {
                UpdateTargetProperties(true);
                UpdateExportEditingClipIdentity();
                if (AutoUpdateTargetMedia)
                {
                    UpdateTargetMediaService();
                }
            }
        }


        /// <summary>
        /// Replacing the service closes the old one and forgets the last opened clip, so the next
        /// UpdateTargetMediaService opens the target even for the same clip. The setter itself does
        /// not open the new service.
        /// </summary>
        [Category("Linking")]
        public MediaServiceComponent TargetMediaService
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mTargetMediaService;
            }
            set
            {
                MediaServiceComponent old = mTargetMediaService;
                if (value != old)
                {
                    if (old != null)
                    {
                        old.Close();
                        LastTargetMediaClipGID = Guid.Empty;
                    }
                    mTargetMediaService = value;
                }
            }
        }


        /// <summary>
        /// Range and mark-range changes share one handler; the setter moves all three subscriptions
        /// from the old property to the new one.
        /// </summary>
        [Category("Linking")]
        public melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent SourceMediaProperty
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mSourceMediaProperty;
            }
            set
            {
                MediaPropertyComponent old = mSourceMediaProperty;
                if (value != old)
                {
                    if (old != null)
                    {
                        mSourceMediaProperty.MediaRangeChanged -= new System.EventHandler(OnSourceMediaRangeChanged);
                        mSourceMediaProperty.MarkRangeChanged -= new System.EventHandler(OnSourceMediaRangeChanged);
                        mSourceMediaProperty.MediaTimeChanged -= new System.EventHandler(OnSourceMediaTimeChanged);
                    }
                    mSourceMediaProperty = value;
                    if (value != null)
                    {
                        mSourceMediaProperty.MediaRangeChanged += new System.EventHandler(OnSourceMediaRangeChanged);
                        mSourceMediaProperty.MarkRangeChanged += new System.EventHandler(OnSourceMediaRangeChanged);
                        mSourceMediaProperty.MediaTimeChanged += new System.EventHandler(OnSourceMediaTimeChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while DisableNotifyCount is above zero, so changes made inside a suppression
        /// section are not copied back, and whenever AutoSyncSourceAndTargetMediaProperties is off.
        /// </summary>
        public void OnSourceMediaRangeChanged(object sender, EventArgs e)
        {
            if (Initialized && !Disposing && !DesignMode && DisableNotifyCount == 0 && AutoSyncSourceAndTargetMediaProperties)
            {
                UpdateTargetTimeValuesFromSource(false, true);
            }
        }


        /// <summary>
        /// Calls the same update with the opposite pair of flags: (true, false) here, (false, true)
        /// for range changes.
        /// </summary>
        public void OnSourceMediaTimeChanged(object sender, EventArgs e)
        {
            if (Initialized && !Disposing && !DesignMode && DisableNotifyCount == 0 && AutoSyncSourceAndTargetMediaProperties)
            {
                UpdateTargetTimeValuesFromSource(true, false);
            }
        }

        /// <summary>
        /// Its frame rate is the base for the instance speed conversions below, so those methods
        /// need this link to be set.
        /// </summary>
        [Category("Linking")]
        public melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent TargetMediaProperty
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mTargetMediaProperty;
            }
            set
            {
                MediaPropertyComponent old = mTargetMediaProperty;
                if (value != old)
                {
                    if (old != null)
                    {
                        mTargetMediaProperty.MediaRangeChanged -= new System.EventHandler(OnTargetMediaRangeChanged);
                        mTargetMediaProperty.MediaTimeChanged -= new System.EventHandler(OnTargetMediaTimeChanged);
                    }
                    mTargetMediaProperty = value;
                    if (value != null)
                    {
                        mTargetMediaProperty.MediaRangeChanged += new System.EventHandler(OnTargetMediaRangeChanged);
                        mTargetMediaProperty.MediaTimeChanged += new System.EventHandler(OnTargetMediaTimeChanged);
                    }
                }
            }
        }

        [Category("Linking")]
        [DefaultValue(typeof(MediaExportBinServiceComponent), "null")]
        public MediaExportBinServiceComponent ExportBinService
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mExportBinService;
            }
            set
            {
                if (mExportBinService != value)
                {
                    mExportBinService = value;
                }
            }
        }

        /// <summary>
        /// When linked, PerformUpdateTargetProperties resyncs only while playback is not running;
        /// without it, it always resyncs.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent MediaPlayback
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mMediaPlayback;
            }
            set
            {
                if (mMediaPlayback != value)
                {
                    mMediaPlayback = value;
                }
            }
        }


        /// <summary>
        /// Supplies the per-clip unit that UpdateTargetMediaService passes to
        /// CreateTargetSuperMedia; without it null is passed.
        /// </summary>
        [Category("Linking")]
        public MercalliProjectServiceComponent MercalliProjectService
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mMercalliProjectService;
            }
            set
            {
                if (mMercalliProjectService != value)
                {
                    mMercalliProjectService = value;
                }
            }
        }

        #endregion Linking

        #region Internal
        /// <summary>
        /// One engine item per editing clip, built by BuildEditingEngines. UpdateTargetMediaService
        /// expects index 0 to hold the engine for the file open in the source media service. The
        /// private setter clears the old collection before replacing it, which is how Cleanup
        /// empties it.
        /// </summary>
        public EngineCollection EditingEngines
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mEditingEngines;
            }
            private set
            {
                EngineCollection old = mEditingEngines;
                if (value != old)
                {                    
                    if (old != null)
                    {
                        old.Clear();
                    }
                    mEditingEngines = value;
                  }
            }
        }

        /// <summary>
        /// When false, clip changes still rebuild engines and update properties, but the target
        /// media service is left untouched.
        /// </summary>
        [DefaultValue(true)]
        [Category("Setup")]
        public bool AutoUpdateTargetMedia
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mAutoUpdateTargetMedia;
            }
            set
            {
                mAutoUpdateTargetMedia = value;
            }
        }

        /// <summary>
        /// When false, source range and time changes are not copied to the target property.
        /// </summary>
        [DefaultValue(true)]
        [Category("Setup")]
        public bool AutoSyncSourceAndTargetMediaProperties
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mAutoSyncSourceAndTargetMediaProperties;
            }
            set
            {
                mAutoSyncSourceAndTargetMediaProperties = value;
            }
        }

        /// <summary>
        /// Raises PreferredSpeedSystemChanged only on an actual change, while initialised and with
        /// no suppression active.
        /// </summary>
        [DefaultValue(typeof(SpeedSystemType), "Percent")]
        [Category("Setup")]
        public SpeedSystemType PreferredSpeedSystem
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mPreferredSpeedSystem;
            }
            set
            {
                if (mPreferredSpeedSystem != value)
                {
                    mPreferredSpeedSystem = value;
                    if (Initialized && DisableNotifyCount == 0)
                    {
                        OnPreferredSpeedSystemChanged(System.EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Images are stored as given; setting them raises no event.
        /// </summary>
        [Category("Setup")]
        public Image WatermarkImage
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mWatermarkImage;
            }
            set
            {
            	mWatermarkImage = value;
            }
        }

        [Category("Setup")]
        public Image AppImage
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mAppImage;
            }
            set
            {
            	mAppImage = value;
            }
        }

        [Category("Setup")]
        public Image QualityStarImage
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mQualityStarImage;
            }
            set
            {
            	mQualityStarImage = value;
            }
        }

        [Category("Setup")]
        public Image QualityStarGrayImage
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mQualityStarGrayImage;
            }
            set
            {
            	mQualityStarGrayImage = value;
            }
        }

        /// <summary>
        /// Struct-valued, so the getter returns a copy and changing fields on the result does not
        /// alter the stored settings. Only this class can replace the value;
        /// QualityProfilesModified announces changes to any of the six quality settings.
        /// </summary>
        [Browsable(false)]
        public PruposeQualitySettings ExportQualitySettings
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mExportQualitySettings;
            }
            private set
            {
                mExportQualitySettings = value;
            }
        }

        [Browsable(false)]
        public PruposeQualitySettings PreviewQualitySettings
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mPreviewQualitySettings;
            }
            private set
            {
                mPreviewQualitySettings = value;
            }
        }

        [Browsable(false)]
        public PruposeQualitySettings PlaybackQualitySettings
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mPlaybackQualitySettings;
            }
            private set
            {
                mPlaybackQualitySettings = value;
            }
        }

        /// <summary>
        /// Also a struct read as a copy; WatermarkModified announces changes to it.
        /// </summary>
        [Browsable(false)]
        public WatermarkSettings Watermark
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mWatermark;
            }
            private set
            {
                mWatermark = value;
            }
        }

        [Browsable(false)]
        public PruposeQualitySettings ExportCaretQualitySettings
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mExportCaretQualitySettings;
            }
            private set
            {
                mExportCaretQualitySettings = value;
            }
        }

        [Browsable(false)]
        public PruposeQualitySettings PreviewCaretQualitySettings
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mPreviewCaretQualitySettings;
            }
            private set
            {
                mPreviewCaretQualitySettings = value;
            }
        }

        [Browsable(false)]
        public PruposeQualitySettings PlaybackCaretQualitySettings
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return mPlaybackCaretQualitySettings;
            }
            private set
            {
                mPlaybackCaretQualitySettings = value;
            }
        }


        #endregion

        #region static
        /// <summary>
        /// mGPUStatus of zero means not yet determined and triggers UpdateGPUAvalableStatus; any
        /// positive value counts as available. If the status is still zero after that call, every
        /// read queries again. The status is static and shared by all instances.
        /// </summary>
        [Browsable(false)]
        static public bool GPUAvalable
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                if (mGPUStatus == 0)
                {
                    UpdateGPUAvalableStatus();
                }
                return mGPUStatus > 0;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Returns the result of ObtainEditingMediaEngine for the media open in the gear's source
        /// service, or 0x80004005 when there are no engines or no source media is open. The caller
        /// supplies the pointer that receives the engine.
        /// </summary>
        public unsafe int ObtainSafeCaretEngine(IFastForwardEngine** ppEngine)
        {
            if (EditingEngines != null && EditingEngines.Count > 0)
            {
                ISuperMedia media = ProjectGear.SourceMediaService.Media;
                if (media == null)
                {
                    return unchecked((int)0x80004005);
                }
                return ObtainEditingMediaEngine(media, ppEngine);
            }
            return unchecked((int)0x80004005);
        }


        /// <summary>
        /// With engines and a source media present, makes sure engine 0 belongs to the source file,
        /// rebuilding and reordering when not, then reopens the target only if the clip GID or its
        /// target properties changed since the last open. With no engines or no source media it
        /// closes the target. Throws when the source has no inner media or the engines cannot be
        /// aligned with the source path.
        /// </summary>
        private void UpdateTargetMediaService()
        {
            if (TargetMediaService != null && ProjectGear != null 
                && ProjectGear.SourceMediaService != null 
                && EditingEngines != null)
            {
                ISuperMedia source = ProjectGear.SourceMediaService.Media;
                if (EditingEngines.Count > 0 && source != null)
                {
                    ISuperMedia sourceInternal = ProjectGear.SourceMediaService.Media;
                    if (sourceInternal == null)
                    {
                        throw new NullReferenceException("SourceSuperMedia");
                    }
                    if (sourceInternal.Media == null)
                    {
                        throw new NullReferenceException("SourceSuperMedia->Media");
                    }
                    string sourcePath = sourceInternal.Path;
                    // This comparison is ordinal and case-sensitive, while FindByFileName in
                    // MoveEditingEngineToFirst ignores case.
                    if (EditingEngines.Count == 0 || !String.Equals(sourcePath, EditingEngines[0].Clip.FileName))
                    {
                        BuildEditingEngines();
                        MoveEditingEngineToFirst(sourcePath);
                    }
                    // After any rebuild the source path must match engine 0 exactly; otherwise the
                    // else branch throws.
                    if (EditingEngines.Count > 0 && String.Equals(sourcePath, EditingEngines[0].Clip.FileName))
                    {
                        Guid clipID = EditingEngines[0].ClipGID;
                        TargetClipProperties props = ProjectGear.GetTargetClipProperties(clipID);
                        // Comparing with the last opened GID and properties avoids closing and
                        // reopening the target when nothing relevant changed, such as on a
                        // repeated update for the same clip.
                        if (LastTargetMediaClipGID != clipID || LastTargetClipProperties != props)
                        {
                            // The cached GID is cleared before opening, so if
                            // CreateTargetSuperMedia or OpenMedia throws, the next call does not
                            // treat the failed clip as open.
                            mTargetMediaService.Close();
                            LastTargetMediaClipGID = Guid.Empty;
                            ISuperMedia targetSuperMedia;
                            object target = null;
                            if (MercalliProjectService != null)
                            {
                                target = MercalliProjectService.MercalliUnitFor(clipID);
                            }
                            targetSuperMedia = CreateTargetSuperMedia(sourceInternal, target, props);
                            mTargetMediaService.OpenMedia(targetSuperMedia);
                            LastTargetMediaClipGID = clipID;
                            LastTargetClipProperties = props;
                        }
                    }
                    else
                    {
                        throw new Exception("SourceMediaService not sync with EditingEngines");
                    }
                }
                else
                {
                    mTargetMediaService.Close();
                    LastTargetMediaClipGID = Guid.Empty;
                }
            }
        }


        /// <summary>
        /// Brings the engine whose clip file matches path, ignoring case, to index 0 and keeps the
        /// others in their relative order. Throws if no engine matches.
        /// </summary>
        private void MoveEditingEngineToFirst(string path)
        {
            // move to first in EditingEngines
            EngineItem item = EditingEngines.FindByFileName(path);
            if (item == null)
            {
                throw new Exception("path not found in EditingEngines: " + path);
            }
            if ((object)EditingEngines[0] != item)
            {
                // Shift through the indexer: Remove would release the item's engine in OnItemRemoved.
                for (int i = EditingEngines.IndexOf(item); i > 0; --i)
                {
                    // For items A, B, C with C at index 2: i = 2 copies B into slot 2, i = 1
                    // copies A into slot 1, then slot 0 receives C, giving C, A, B.
                    EditingEngines[i] = EditingEngines[i - 1];
                }
                EditingEngines[0] = item;
            }
        }

        /// <summary>
        /// No-op without a project gear; otherwise calls UpdateExportClipIdentity for each editing
        /// clip, from the last to the first.
        /// </summary>
        public void UpdateExportEditingClipIdentity()
        {
            if (ProjectGear != null)
            {
                IMediaClipCollection editingClips = ProjectGear.EditingClips;
                for (int i = editingClips.Count - 1; i >= 0; --i)
                {
                    UpdateExportClipIdentity(editingClips[i]);
                }
            }
        }

        /// <summary>
        /// Resync is skipped only while linked playback is running. The caret-engine notification
        /// runs with DisableNotifyCount raised, so source-property events caused by its subscribers
        /// are not copied to the target and PreferredSpeedSystemChanged is not raised during it.
        /// </summary>
        private void PerformUpdateTargetProperties()
        {
            bool resync = true;
            if (MediaPlayback != null)
            {
                resync = !MediaPlayback.Playing;
            }
            EditingClipsTouched();
            UpdateTargetTimeValuesFromSource(resync, true);
            ++DisableNotifyCount; // ignore internal changes
            OnCaretEngineModified(System.EventArgs.Empty);
            --DisableNotifyCount;
        }



        #region Quality Profile helper function
        /// <summary>
        /// Number of indices QualityProfileIndexOf can return, so valid indices run from 0 to 4.
        /// </summary>
        static public int QualityProfileCount()
        {
            return 5;
        }

        /// <summary>
        /// Maps the five profile ids, A to E in order, to 0 through 4, and any other id to -1.
        /// </summary>
        static public int QualityProfileIndexOf(Guid id)
        {
            if (FastForwardParam.QualityProfile_A == id)
            {
                return 0;
            }
            if (FastForwardParam.QualityProfile_B == id)
            {
                return 1;
            }
            if (FastForwardParam.QualityProfile_C == id)
            {
                return 2;
            }
            if (FastForwardParam.QualityProfile_D == id)
            {
                return 3;
            }
            if (FastForwardParam.QualityProfile_E == id)
            {
                return 4;
            }
            return -1;
        }
        #endregion Quality Profile helper function

        #region Speed helper function
        /// <summary>
        /// Keeps numeric characters, turns every '.' or ',' into '.', and drops everything else.
        /// Example: " 12,5 %" gives "12.5"; "1,000.5" gives "1.000.5", which a number parse
        /// rejects. Text without digits gives an empty string, and a null txt throws at Trim.
        /// </summary>
        static public string ExtractSpeedTextValue(string txt)
        {
            string numberText = "";
            int i;
            txt = txt.Trim();
            for (i = 0; i < txt.Length; ++i)
            {
                if (Char.IsNumber(txt[i]))
                {
                    numberText += txt[i];
                }
                else if (txt[i] == '.' || txt[i] == ',')
                {
                    numberText += '.';
                }
            }
            return numberText;
        }

        /// <summary>
        /// A percent sign wins over any fps marker, then "fps", "f/s" and FpsUnitText are checked,
        /// all ignoring case. Null, empty or unmarked text such as "120" gives Unknown.
        /// </summary>
        static public SpeedSystemType ExtractSpeedSystem(String txt)
        {
            if (!String.IsNullOrEmpty(txt))
            {
                if (txt.IndexOf("%", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return SpeedSystemType.Percent;
                }
                if (txt.IndexOf("fps", StringComparison.InvariantCultureIgnoreCase) >= 0) 
                {
                    return SpeedSystemType.FPS;
                }
                if (txt.IndexOf("f/s", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return SpeedSystemType.FPS;
                }
                if (!String.IsNullOrEmpty(FpsUnitText) && txt.IndexOf(FpsUnitText, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return SpeedSystemType.FPS;
                }
            }
            return SpeedSystemType.Unknown;
        }

        /// <summary>
        /// "50 %" yields speed 50 and system Percent. The system is set even when parsing fails,
        /// while speed stays 0. Parsing uses the invariant culture, matching the '.' that
        /// ExtractSpeedTextValue writes; a value of 0, as from "0 fps", returns false.
        /// </summary>
        public bool TryParseSpeed(String txt, out double speed, out SpeedSystemType system)
        {
            string value = ExtractSpeedTextValue(txt);
            double d;
            speed = 0;
            system = ExtractSpeedSystem(txt);
            if (!Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out d))
            {
                return false;
            }
            if (d <= 0)
            {
                return false;
            }
            speed = d;
            return true;
        }
        /// <summary>
        /// Uses the target property's frame rate as base, so TargetMediaProperty must be linked.
        /// </summary>
        public double ConvertSpeedToFPS(double percent)
        {
            Rational rate = TargetMediaProperty.FrameRate;
            return ConvertSpeedToFPS(percent, rate.Rate);
        }

        /// <summary>
        /// The argument is a plain divisor: baseFps 25 and percent 0.5 give 50; under double
        /// arithmetic a zero argument gives infinity.
        /// </summary>
        static public double ConvertSpeedToFPS(double percent, double baseFps)
        {
            return baseFps / percent;
        }

        public double ConvertFpsToSpeed(double fps)
        {
            Rational rate = TargetMediaProperty.FrameRate;
            return ConvertFpsToSpeed(fps, rate.Rate);
        }

        /// <summary>
        /// Same division: baseFps 25 and fps 50 give 0.5.
        /// </summary>
        static public double ConvertFpsToSpeed(double fps, double baseFps)
        {
            return baseFps / fps;
        }

        /// <summary>
        /// Percent and Unknown values are read as percentages, so 50 gives 0.5; FPS values go
        /// through the target frame rate, so at 25 base, 50 fps also gives 0.5.
        /// </summary>
        public double ConvertToSpeedFactor(double value, SpeedSystemType speedSystem)
        {
            if (speedSystem == SpeedSystemType.FPS)
            {
                return ConvertFpsToSpeed(value);
            }
            return value / 100.0;
        }
        #endregion Speed helper function

        #region Component Designer generated code
        /// <summary>
        /// The timer is created inside components so it is disposed with them, and it starts at
        /// once; its tick handler checks the flags before doing any work.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.mUpdateTimer.Tick += new System.EventHandler(this.OnUpdateTimerTick);
            this.mUpdateTimer.Interval = 250;
            this.mUpdateTimer.Start();
        }
        #endregion Component Designer generated code

        /// <summary>
        /// Every 250 ms refreshes target properties, quality profiles and watermark with false,
        /// whereas the event handlers pass true to UpdateTargetProperties. A Windows Forms timer
        /// ticks on the UI thread, so these updates do not overlap other UI-thread handlers.
        /// </summary>
        private void OnUpdateTimerTick(object sender, EventArgs e)
        {
            if (Initialized && !Disposing && !DesignMode)
            {
                UpdateTargetProperties(false);
                UpdateQualityProfiles(false);
                UpdateWatermarkProperties(false);
            }
        }
        System.ComponentModel.IContainer components; 
        System.Windows.Forms.Timer mUpdateTimer;
        
        /// <summary>
        /// Managed cleanup runs only on explicit disposal; the finally makes sure the base
        /// Component is disposed even if Cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_GC();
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

        #region Variablen
        /// <summary>
        /// Zero means the GPU status has not been determined; see GPUAvalable.
        /// </summary>
        static private int mGPUStatus = 0;
        /// <summary>
        /// Extra fps unit marker matched by ExtractSpeedSystem; it is public and static, so
        /// changing it affects every instance, and null or empty disables that check.
        /// </summary>
        static public string FpsUnitText = "f/s";


        /// <summary>
        /// Guid.Empty means no target media is open; together with LastTargetClipProperties it
        /// decides whether UpdateTargetMediaService must reopen the target.
        /// </summary>
        private Guid LastTargetMediaClipGID;
        private TargetClipProperties LastTargetClipProperties;
        /// <summary>
        /// A counter rather than a flag, so suppression sections can nest; the gated checks require
        /// it to be exactly zero.
        /// </summary>
        private int DisableNotifyCount;
        /// <summary>
        /// Cleared by BeginInit, set by Init and EndInit.
        /// </summary>
        private bool Initialized;
        /// <summary>
        /// Cleared by Init and set at the start of Cleanup.
        /// </summary>
        private bool Disposing;
        private MediaProjectGearComponent mProjectGear;
        public string Require64BitAppText;
        private MediaServiceComponent mTargetMediaService;
        private MediaPropertyComponent mSourceMediaProperty;
        private MediaPropertyComponent mTargetMediaProperty;
        private MediaExportBinServiceComponent mExportBinService;
        private MediaPlaybackComponent mMediaPlayback;
        private MercalliProjectServiceComponent mMercalliProjectService;
        private EngineCollection mEditingEngines;
        private bool mAutoUpdateTargetMedia;
        private bool mAutoSyncSourceAndTargetMediaProperties;
        private SpeedSystemType mPreferredSpeedSystem;
        private Image mWatermarkImage;
        private Image mAppImage;
        private Image mQualityStarImage;
        private Image mQualityStarGrayImage;
        private PruposeQualitySettings mExportQualitySettings;
        private PruposeQualitySettings mPreviewQualitySettings;
        private PruposeQualitySettings mPlaybackQualitySettings;
        private WatermarkSettings mWatermark;
        private PruposeQualitySettings mExportCaretQualitySettings;
        private PruposeQualitySettings mPreviewCaretQualitySettings;
        private PruposeQualitySettings mPlaybackCaretQualitySettings;

        private UInt32 mLastTimeDataModifiedCounter;
        private bool mNeedUpdateQualityProfiles;
        private bool mNeedUpdateWatermark;

        /// <summary>
        /// Unknown is 0, the enum default, and is what ExtractSpeedSystem returns when no unit
        /// marker is found.
        /// </summary>
        public enum SpeedSystemType
        {
            Unknown = 0,
            Percent = 1,
            FPS = 2
        };

        /// <summary>
        /// op_Equality compares field by field, so two values are equal only when all four fields
        /// match; both comparisons are ordinary methods called by name.
        /// </summary>
        public struct PruposeQualitySettings
        {
            public Guid OpticalFlowProfile;
            public Guid RenderProfile;
            public TripleBoolean DisableOpticalFlow;
            public TripleBoolean DisableGPU;

            public bool op_Equality(PruposeQualitySettings b) 
            {
                if (b.OpticalFlowProfile == OpticalFlowProfile && b.RenderProfile == RenderProfile &&
                    b.DisableOpticalFlow == DisableOpticalFlow && b.DisableGPU == DisableGPU)
                return true;
                return false;
            }

            /// <summary>
            /// Swapping the operands gives the same result, since the field comparison is
            /// symmetric.
            /// </summary>
            public bool op_Inequality(PruposeQualitySettings b) 
            {
                return !b.op_Equality(this);
            }
        };

        /// <summary>
        /// Three-state watermark flags, compared field by field like the quality settings.
        /// </summary>
        public struct WatermarkSettings
        {
            public TripleBoolean ShowAppLogo;
            public TripleBoolean ShowSpeed;
            public TripleBoolean OnlyDifferSpeed;

            public bool op_Equality(WatermarkSettings b)
            {
                if (b.ShowAppLogo == ShowAppLogo && b.ShowSpeed == ShowSpeed &&
                    b.OnlyDifferSpeed == OnlyDifferSpeed)
                    return true;
                return false;
            }

            public bool op_Inequality(WatermarkSettings b)
            {
                return !b.op_Equality(this);
            }
        };

        #endregion



    };
}
