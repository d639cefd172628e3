/*
 * The project gear's engine work: one FastForward engine per editing clip, the caret engine's time
 * map between source and target properties, and the quality and watermark settings read from the
 * caret engine and from the stored unit defaults.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using melveLia.Medulla.Native;
using melveLia.Medulla.SDK.FastForward;
using melveLia.Medulla.SDK.MediaService;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
    public partial class FastForwardProjectGearComponentClr
    {
        /// <summary>
        /// The engine object behind an item.
        /// </summary>
        private static IFastForwardEngineObject EngineOf(EngineItem item)
        {
            return (IFastForwardEngineObject)item.EngineObject.GetWrapperObject();
        }

        /// <summary>
        /// EditingEngines[0], or null when there is none.
        /// </summary>
        private IFastForwardEngineObject CaretEngine
        {
            get
            {
                if (EditingEngines == null || EditingEngines.Count == 0)
                {
                    return null;
                }
                return EngineOf(EditingEngines[0]);
            }
        }

        /// <summary>
        /// One new engine per editing clip. The engine of the source media's clip (the first clip
        /// whose file name is the source path, compared ordinally as UpdateTargetMediaService does)
        /// goes first, by Insert(0, ...), which releases nothing; the others follow in clip order.
        /// Without source media all are in clip order. The old collection is cleared, which
        /// releases its engines.
        /// </summary>
        private unsafe void BuildEditingEngines()
        {
            EngineCollection engines = new EngineCollection();
            if (ProjectGear != null)
            {
                ISuperMedia source = ProjectGear.SourceMediaService == null ? null : ProjectGear.SourceMediaService.Media;
                bool sourceFound = false;
                IMediaClipCollection clips = ProjectGear.EditingClips;
                for (int i = 0; i < clips.Count; ++i)
                {
                    IntPtr unknown = Marshal.GetIUnknownForObject(new FastForwardEngine(clips[i]));
                    EngineItem item = new EngineItem(clips[i], Module1.WrapComObject((IUnknown*)unknown.ToPointer()));
                    Marshal.Release(unknown);
                    if (!sourceFound && source != null && String.Equals(clips[i].FileName, source.Path))
                    {
                        engines.Insert(0, item);
                        sourceFound = true;
                    }
                    else
                    {
                        engines.Add(item);
                    }
                }
            }
            EditingEngines = engines;
            mNeedUpdateQualityProfiles = true;
            mNeedUpdateWatermark = true;
        }

        private void UpdateTargetProperties(bool force)
        {
            IFastForwardEngineObject engine = CaretEngine;
            if (engine != null && (force || engine.ModifiedCounter != mLastTimeDataModifiedCounter))
            {
                mLastTimeDataModifiedCounter = engine.ModifiedCounter;
                PerformUpdateTargetProperties();
                mNeedUpdateQualityProfiles = true;
                mNeedUpdateWatermark = true;
            }
        }

        private void EditingClipsTouched()
        {
            if (ProjectGear != null)
            {
                ProjectGear.TouchEditingClips();
            }
        }

        private void UpdateTargetTimeValuesFromSource(bool resync, bool range)
        {
            IFastForwardEngineObject engine = CaretEngine;
            if (engine != null)
            {
                MapTimeValues(SourceMediaProperty, TargetMediaProperty, engine.SourceToTarget, resync, range);
            }
        }

        public void OnTargetMediaRangeChanged(object sender, EventArgs e)
        {
            if (Initialized && !Disposing && !DesignMode && DisableNotifyCount == 0 && AutoSyncSourceAndTargetMediaProperties)
            {
                UpdateSourceTimeValuesFromTarget(false, true);
            }
        }

        public void OnTargetMediaTimeChanged(object sender, EventArgs e)
        {
            if (Initialized && !Disposing && !DesignMode && DisableNotifyCount == 0 && AutoSyncSourceAndTargetMediaProperties)
            {
                UpdateSourceTimeValuesFromTarget(true, false);
            }
        }

        private void UpdateSourceTimeValuesFromTarget(bool resync, bool range)
        {
            IFastForwardEngineObject engine = CaretEngine;
            if (engine != null)
            {
                MapTimeValues(TargetMediaProperty, SourceMediaProperty, engine.TargetToSource, resync, range);
            }
        }

        /// <summary>
        /// Writes from's ranges (range) and time (resync), mapped, into to. The writes are internal
        /// and are not echoed back.
        /// </summary>
        private void MapTimeValues(MediaPropertyComponent from, MediaPropertyComponent to, Func<TimeCode, TimeCode> map, bool resync, bool range)
        {
            if (from != null && to != null)
            {
                ++DisableNotifyCount; // ignore internal changes
                if (range)
                {
                    to.MediaRange = new TimeCodeRange(map(from.MediaRange.Start), map(from.MediaRange.End));
                    to.MarkRange = new TimeCodeRange(map(from.MarkRange.Start), map(from.MarkRange.End));
                }
                if (resync)
                {
                    to.MediaTime = map(from.MediaTime);
                }
                --DisableNotifyCount;
            }
        }

        /// <summary>
        /// The stored unit defaults and the caret engine's settings, raised once when they changed.
        /// </summary>
        private void UpdateQualityProfiles(bool force)
        {
            IFastForwardEngineObject engine = CaretEngine;
            Func<string, string> caret = name => engine == null ? null : engine.GetSetting(name);
            using (RegistryKey defaults = Application.UserAppDataRegistry.OpenSubKey("ff-defaults"))
            {
                Func<string, string> stored = name => defaults == null ? null : defaults.GetValue(name) as string;
                PruposeQualitySettings export = ReadQualitySettings(stored, "Export");
                PruposeQualitySettings preview = ReadQualitySettings(stored, "Preview");
                PruposeQualitySettings playback = ReadQualitySettings(stored, "Playback");
                PruposeQualitySettings exportCaret = ReadQualitySettings(caret, "Export");
                PruposeQualitySettings previewCaret = ReadQualitySettings(caret, "Preview");
                PruposeQualitySettings playbackCaret = ReadQualitySettings(caret, "Playback");
                if (force || mNeedUpdateQualityProfiles
                    || export.op_Inequality(ExportQualitySettings) || preview.op_Inequality(PreviewQualitySettings)
                    || playback.op_Inequality(PlaybackQualitySettings) || exportCaret.op_Inequality(ExportCaretQualitySettings)
                    || previewCaret.op_Inequality(PreviewCaretQualitySettings) || playbackCaret.op_Inequality(PlaybackCaretQualitySettings))
                {
                    mNeedUpdateQualityProfiles = false;
                    ExportQualitySettings = export;
                    PreviewQualitySettings = preview;
                    PlaybackQualitySettings = playback;
                    ExportCaretQualitySettings = exportCaret;
                    PreviewCaretQualitySettings = previewCaret;
                    PlaybackCaretQualitySettings = playbackCaret;
                    OnQualityProfilesModified(EventArgs.Empty);
                }
            }
        }

        private void UpdateWatermarkProperties(bool force)
        {
            WatermarkSettings watermark = new WatermarkSettings();
            using (RegistryKey defaults = Application.UserAppDataRegistry.OpenSubKey("ff-defaults"))
            {
                string[] values = SplitStored(defaults == null ? null : defaults.GetValue("WatermarkSettings") as string);
                watermark.ShowAppLogo = ReadFlag(values, 0);
                watermark.ShowSpeed = ReadFlag(values, 1);
                watermark.OnlyDifferSpeed = ReadFlag(values, 2);
            }
            if (force || mNeedUpdateWatermark || watermark.op_Inequality(Watermark))
            {
                mNeedUpdateWatermark = false;
                Watermark = watermark;
                OnWatermarkModified(EventArgs.Empty);
            }
        }

        /// <summary>
        /// A stored value is a comma-separated list: "&lt;profile Guid&gt;,&lt;True|False&gt;" for
        /// &lt;Purpose&gt;RenderSettings (RenderProfile, DisableGPU) and
        /// &lt;Purpose&gt;OpticalFlowSettings (OpticalFlowProfile, DisableOpticalFlow). A missing
        /// value or part reads as not set.
        /// </summary>
        private static PruposeQualitySettings ReadQualitySettings(Func<string, string> read, string purpose)
        {
            PruposeQualitySettings settings = new PruposeQualitySettings();
            string[] render = SplitStored(read(purpose + "RenderSettings"));
            string[] opticalFlow = SplitStored(read(purpose + "OpticalFlowSettings"));
            Guid.TryParse(render[0], out settings.RenderProfile);
            settings.DisableGPU = ReadFlag(render, 1);
            Guid.TryParse(opticalFlow[0], out settings.OpticalFlowProfile);
            settings.DisableOpticalFlow = ReadFlag(opticalFlow, 1);
            return settings;
        }

        private static string[] SplitStored(string value)
        {
            return (value ?? "").Split(',');
        }

        private static TripleBoolean ReadFlag(string[] values, int index)
        {
            bool flag;
            if (index < values.Length && bool.TryParse(values[index].Trim(), out flag))
            {
                return flag ? TripleBoolean.True : TripleBoolean.False;
            }
            return TripleBoolean.NotSet;
        }

        /// <summary>
        /// Hands the export bin the clip's GID with its current target properties.
        /// </summary>
        private void UpdateExportClipIdentity(MediaClip clip)
        {
            if (ExportBinService != null)
            {
                ExportBinService.UpdateClipIdentity(clip.GID, ProjectGear.GetTargetClipProperties(clip.GID));
            }
        }

        /// <summary>
        /// Asks the engine of the media's clip file for the engine interface.
        /// </summary>
        private unsafe int ObtainEditingMediaEngine(ISuperMedia media, IFastForwardEngine** ppEngine)
        {
            EngineItem item = EditingEngines.FindByFileName(media.Path);
            Guid iid = typeof(IFastForwardEngineObject).GUID;
            return Module1.QueryComInterface(item == null ? null : item.EngineObject, (_GUID*)&iid, (void**)ppEngine);
        }

        private ISuperMedia CreateTargetSuperMedia(ISuperMedia source, object mercalliUnit, TargetClipProperties props)
        {
            return CaretEngine.CreateTargetMedia(source, mercalliUnit, props);
        }

        private static void UpdateGPUAvalableStatus()
        {
            mGPUStatus = GpuFeatureProbe.GpuAvailable ? 1 : -1;
        }
    }
}
