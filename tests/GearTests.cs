/*
 * Exercises the FastForward project gear component through the Host harness: speed text parsing
 * and unit conversion, the engine collection built from the project's editing clips, the retimed
 * target media, and caret settings read back from the user registry. Each test builds a Host,
 * which links the gear to a project, to source and target media properties at 30 fps, and to a
 * target media service. It then drives the project or the caret engine and checks the gear's state
 * and the events the host records. Host.Tick pumps the message loop so that timer-driven changes
 * appear.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melveLia.Medulla.Native;
using melveLia.Medulla.SDK.FastForward;
using melveLia.Medulla.SDK.MediaService;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.SDKClr.FastForwardClr;
using melveLia.MedullaClr.SDKClr.MediaServiceClr;
using Microsoft.Win32;
using Xunit;
using Gear = melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr;

public class GearTests
{
	[Fact]
	public void ProfileAndClassIds()
	{
		Guid[] profiles = { FastForwardParam.QualityProfile_A, FastForwardParam.QualityProfile_B, FastForwardParam.QualityProfile_C, FastForwardParam.QualityProfile_D, FastForwardParam.QualityProfile_E };
		// QualityProfileIndexOf maps the five profile GUIDs to positions 0 to 4; any other GUID,
		// including another parameter GUID or Guid.Empty, gives -1.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, profiles.Select(Gear.QualityProfileIndexOf));
		Assert.Equal(-1, Gear.QualityProfileIndexOf(FastForwardParam.TranscodeDisplay_CompressionQuality));
		Assert.Equal(-1, Gear.QualityProfileIndexOf(Guid.Empty));
		// Every public field of MedullaCLSID is read as a static GUID; the 19 must be distinct and
		// none may be Guid.Empty, so adding or duplicating an id breaks this count.
		Guid[] classIds = typeof(MedullaCLSID).GetFields().Select(f => (Guid)f.GetValue(null)).ToArray();
		Assert.Equal(19, classIds.Distinct().Count());
		Assert.DoesNotContain(Guid.Empty, classIds);
	}

	[Fact]
	public void SpeedEntry()
	{
		using (Host host = new Host())
		{
			double speed;
			Gear.SpeedSystemType system;
			// "150 %" parses to 150 in the Percent system, and a percentage converts to a factor
			// by dividing by 100: 150 gives 1.5.
			Assert.True(host.Gear.TryParseSpeed("150 %", out speed, out system));
			Assert.Equal(150, speed);
			Assert.Equal(Gear.SpeedSystemType.Percent, system);
			Assert.Equal(1.5, host.Gear.ConvertToSpeedFactor(speed, system));
			// an FPS value converts through the linked target frame rate (30)
			Assert.Equal(0.5, host.Gear.ConvertToSpeedFactor(60, Gear.SpeedSystemType.FPS));
			// Both directions divide into the target rate of 30: speed 1.5 is 30 / 1.5 = 20 fps,
			// and 60 fps is 30 / 60 = 0.5.
			Assert.Equal(20, host.Gear.ConvertSpeedToFPS(1.5));
			Assert.Equal(0.5, host.Gear.ConvertFpsToSpeed(60));
		}
	}

	[Fact]
	public void SpeedEntryRefusesAndRecognises()
	{
		using (Host host = new Host())
		{
			double speed;
			Gear.SpeedSystemType system;
			// A zero speed is refused, but the unit found in the text is still reported through
			// the out parameter.
			Assert.False(host.Gear.TryParseSpeed("0 fps", out speed, out system));
			Assert.Equal(Gear.SpeedSystemType.FPS, system);
			// Text with neither a number nor a unit fails with Unknown and leaves speed at 0.
			Assert.False(host.Gear.TryParseSpeed("fast", out speed, out system));
			Assert.Equal(Gear.SpeedSystemType.Unknown, system);
			Assert.Equal(0, speed);
			// When both markers appear the result is Percent, and "f/s" counts as an FPS marker.
			Assert.Equal(Gear.SpeedSystemType.Percent, Gear.ExtractSpeedSystem("50 % fps"));
			Assert.Equal(Gear.SpeedSystemType.FPS, Gear.ExtractSpeedSystem("25 f/s"));
			// The value text loses surrounding spaces and the minus sign, and its decimal comma
			// becomes a point.
			Assert.Equal("1.5", Gear.ExtractSpeedTextValue(" -1,5 fps"));
		}
	}

	[Fact]
	public unsafe void EditingEnginesFollowTheProjectClips()
	{
		using (Host host = new Host())
		{
			// the source media is the second clip: its engine is the caret engine, the rest follow in clip order
			MediaClipCollection clips = new MediaClipCollection { new MediaClip("a.mp4"), new MediaClip("b.mp4"), new MediaClip("c.mp4") };
			host.Project.SourceMediaService.OpenMedia(new SuperMedia("b.mp4", clips[1]));
			// Clearing here drops events from setup, so the single Exchanged counted below comes
			// from assigning the clips.
			host.Events.Clear();
			host.Project.EditingClips = clips;
			Gear.EngineCollection engines = host.Gear.EditingEngines;
			Assert.Equal(new[] { "b.mp4", "a.mp4", "c.mp4" }, engines.Select(e => e.Clip.FileName));
			Assert.Equal(1, host.Count("Exchanged"));
			// Lookups go by clip GID, or by file name without regard to case; an unknown name
			// yields null.
			Assert.Same(engines[1], engines.FindByClipGID(clips[0].GID));
			Assert.Same(engines[0], engines.FindByFileName("B.MP4"));
			Assert.Null(engines.FindByFileName("d.mp4"));

			// The target media wraps a RetimedMedia whose Source is the very media object open in
			// the source service.
			ISuperMedia target = host.Gear.TargetMediaService.Media;
			Assert.Equal("b.mp4", target.Path);
			Assert.Same(host.Project.SourceMediaService.Media, ((RetimedMedia)target.Media).Source);

			IFastForwardEngine* engine = null;
			// A zero result hands back a pointer to the first engine's wrapper; the test releases
			// the reference it was given.
			Assert.Equal(0, host.Gear.ObtainSafeCaretEngine(&engine));
			Assert.Same(engines[0].EngineObject.GetWrapperObject(), Marshal.GetObjectForIUnknown((IntPtr)engine));
			Marshal.Release((IntPtr)engine);
			// After a tick the caret speed of 4 maps source time 400 to target time 400 / 4 = 100.
			host.Source.MediaTime = Host.Time(400);
			host.Caret.Speed = 4;
			Host.Tick();
			Assert.Equal(100, host.Target.MediaTime.Value);

			// new target properties reopen the target media, and reach the export bin
			host.Gear.ExportBinService = new MediaExportBinServiceComponent();
			// Setting properties for the source clip replaces the target media with a RetimedMedia
			// carrying that same object; the export bin keeps one identity per editing clip, three
			// here.
			TargetClipProperties props = new TargetClipProperties();
			host.Project.SetTargetClipProperties(clips[1].GID, props);
			Assert.NotSame(target, host.Gear.TargetMediaService.Media);
			Assert.Same(props, ((RetimedMedia)host.Gear.TargetMediaService.Media.Media).Properties);
			Assert.Same(props, host.Gear.ExportBinService.ClipIdentities[clips[1].GID]);
			Assert.Equal(3, host.Gear.ExportBinService.ClipIdentities.Count);

			// Engines are captured first because assigning an empty clip collection releases each
			// one, empties the collection and leaves no target media.
			Gear.EngineItem[] old = engines.ToArray();
			host.Project.EditingClips = new MediaClipCollection();
			Assert.All(old, e => Assert.Null(e.EngineObject));
			Assert.Empty(host.Gear.EditingEngines);
			Assert.Null(host.Gear.TargetMediaService.Media);
		}
	}

	[Fact]
	public void EngineCollectionRemovalReleasesAndLaterGidWins()
	{
		using (Host host = new Host("a.mp4", "b.mp4", "b.mp4"))
		{
			// a new source that two clips hold moves the later clip's engine first, and the move releases no engine
			host.Project.SourceMediaService.OpenMedia(new SuperMedia("b.mp4", host.Clips[1]));
			host.Project.SetTargetClipProperties(host.Clips[1].GID, new TargetClipProperties());
			Gear.EngineCollection engines = host.Gear.EditingEngines;
			// All three clips keep a live engine after the move, and the target media follows the
			// new source.
			Assert.Equal(3, engines.Count);
			Assert.All(engines, e => Assert.NotNull(e.EngineObject));
			Assert.Equal("b.mp4", host.Gear.TargetMediaService.Media.Path);

			Gear.EngineItem first = engines[0];
			// An item added for a GID already present is the one FindByClipGID returns afterwards;
			// removing an item sets its EngineObject to null.
			Gear.EngineItem same = new Gear.EngineItem(host.Clips[0], null);
			engines.Add(same);
			Assert.Same(same, engines.FindByClipGID(host.Clips[0].GID));
			engines.Remove(first);
			Assert.Null(first.EngineObject);
		}
	}

	[Fact]
	public void TargetMediaUsesTheMercalliUnit()
	{
		using (Host host = new Host())
		{
			host.Clips.Add(new MediaClip("a.mp4"));
			host.Project.SourceMediaService.OpenMedia(new SuperMedia("a.mp4", host.Clips[0]));
			host.Gear.MercalliProjectService = new melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliProjectServiceComponent();
			object unit = new object();
			// The unit is registered under the clip's GID before the clips are assigned, and the
			// target media built from that assignment carries it as its MercalliUnit.
			host.Gear.MercalliProjectService.RegisterUnit(host.Clips[0].GID, unit);
			host.Project.EditingClips = new MediaClipCollection { host.Clips[0] };
			Assert.Same(unit, ((RetimedMedia)host.Gear.TargetMediaService.Media.Media).MercalliUnit);
		}
	}

	[Fact]
	public void SourceAndTargetTimeKeptInStep()
	{
		using (Host host = new Host("a.mp4"))
		{
			// With speed 2, source times halve for the target and target times double for the
			// source: 300 becomes 150, 100 becomes 50, a range end of 600 becomes 300, target 40
			// becomes source 80, and a target end of 200 becomes 400.
			host.Source.MediaTime = Host.Time(300);
			host.Caret.Speed = 2;
			// The tick lets the gear pick up the new caret speed; the later updates in this test
			// need no tick.
			Host.Tick();
			Assert.Equal(150, host.Target.MediaTime.Value);
			host.Source.MediaTime = Host.Time(100);
			Assert.Equal(50, host.Target.MediaTime.Value);
			host.Source.MediaRange = new TimeCodeRange(Host.Time(0), Host.Time(600));
			Assert.Equal(300, host.Target.MediaRange.End.Value);
			host.Target.MediaTime = Host.Time(40);
			Assert.Equal(80, host.Source.MediaTime.Value);
			host.Target.MediaRange = new TimeCodeRange(Host.Time(10), Host.Time(200));
			Assert.Equal(400, host.Source.MediaRange.End.Value);

			// With syncing off, a source change no longer moves the target, which stays at 40.
			host.Gear.AutoSyncSourceAndTargetMediaProperties = false;
			host.Source.MediaTime = Host.Time(500);
			Assert.Equal(40, host.Target.MediaTime.Value);
		}
	}

	[Fact]
	public void CaretEngineChangesArePickedUpOnTheNextTick()
	{
		// Clearing all seven stored defaults first means the settings read below come only from
		// what this test writes.
		FastForwardClipUnitServiceComponentClr.ResetUnitDefaults(true, true, true, true, true, true, true);
		using (Host host = new Host("a.mp4"))
		{
			// The first tick settles the initial state; a second tick with nothing changed must
			// raise no events.
			Host.Tick();
			host.Events.Clear();
			Host.Tick();
			Assert.Empty(host.Events);

			host.Caret.Speed = 1.5;
			// The setting text is a profile GUID and a flag; the tick raises exactly one Modified
			// and one Quality event, and reads back profile B with optical flow disabled.
			host.Caret.SetSetting("PreviewOpticalFlowSettings", FastForwardParam.QualityProfile_B + ",True");
			Host.Tick();
			Assert.Equal(1, host.Count("Modified"));
			Assert.Equal(1, host.Count("Quality"));
			Assert.Equal(FastForwardParam.QualityProfile_B, host.Gear.PreviewCaretQualitySettings.OpticalFlowProfile);
			Assert.Equal(TripleBoolean.True, host.Gear.PreviewCaretQualitySettings.DisableOpticalFlow);

			host.Events.Clear();
			// Values written to the ff-defaults key under the user application data key are read
			// on the next tick and raise Quality, then Watermark.
			using (RegistryKey defaults = Application.UserAppDataRegistry.CreateSubKey("ff-defaults"))
			{
				defaults.SetValue("ExportRenderSettings", FastForwardParam.QualityProfile_C + ",False");
				defaults.SetValue("WatermarkSettings", "True,False");
			}
			Host.Tick();
			Assert.Equal(new[] { "Quality", "Watermark" }, host.Events);
			// A field left out of the text stays NotSet: the render value fills only the profile
			// and the GPU flag, and the two watermark flags leave OnlyDifferSpeed unset.
			Assert.Equal(FastForwardParam.QualityProfile_C, host.Gear.ExportQualitySettings.RenderProfile);
			Assert.Equal(TripleBoolean.False, host.Gear.ExportQualitySettings.DisableGPU);
			Assert.Equal(TripleBoolean.NotSet, host.Gear.ExportQualitySettings.DisableOpticalFlow);
			Assert.Equal(TripleBoolean.True, host.Gear.Watermark.ShowAppLogo);
			Assert.Equal(TripleBoolean.False, host.Gear.Watermark.ShowSpeed);
			Assert.Equal(TripleBoolean.NotSet, host.Gear.Watermark.OnlyDifferSpeed);

			host.Events.Clear();
			// The third and seventh flags delete the export render and watermark values, so the
			// next tick reports both as changed and their fields fall back to Guid.Empty and
			// NotSet.
			FastForwardClipUnitServiceComponentClr.ResetUnitDefaults(false, false, true, false, false, false, true);
			Host.Tick();
			Assert.Equal(new[] { "Quality", "Watermark" }, host.Events);
			Assert.Equal(Guid.Empty, host.Gear.ExportQualitySettings.RenderProfile);
			Assert.Equal(TripleBoolean.NotSet, host.Gear.Watermark.ShowAppLogo);
		}
	}

	[Fact]
	public unsafe void CaretEngineHandedToTheHost()
	{
		using (Host host = new Host("a.mp4", "b.mp4"))
		{
			IFastForwardEngine* engine = null;
			Assert.Equal(0, host.Gear.ObtainSafeCaretEngine(&engine));
			// The handed engine is the same object the host treats as its caret engine.
			Assert.Same(host.Caret, Marshal.GetObjectForIUnknown((IntPtr)engine));
			Marshal.Release((IntPtr)engine);

			host.Project.SourceMediaService.Close();
			// With the source media closed, or with no editing clips, no caret engine is handed
			// out and the call returns the same nonzero failure code.
			Assert.Equal(unchecked((int)0x80004005), host.Gear.ObtainSafeCaretEngine(&engine));
			host.Project.EditingClips = new MediaClipCollection();
			Assert.Equal(unchecked((int)0x80004005), host.Gear.ObtainSafeCaretEngine(&engine));
		}
	}

	[Fact]
	public void GpuIsProbedOnce()
	{
		// The second read returns true even after the probe reports false, so the value is kept
		// from an earlier probe and not read again.
		GpuFeatureProbe.GpuAvailable = true;
		Assert.True(Gear.GPUAvalable);
		GpuFeatureProbe.GpuAvailable = false;
		Assert.True(Gear.GPUAvalable);
	}

	[Fact]
	public void SetupPropertiesRaiseOnlyWhileInitialized()
	{
		using (Host host = new Host())
		{
			int changed = 0;
			// Setting Percent raises no change here, while switching to FPS raises one.
			host.Gear.PreferredSpeedSystemChanged += (s, e) => changed++;
			host.Gear.PreferredSpeedSystem = Gear.SpeedSystemType.Percent;
			Assert.Equal(0, changed);
			host.Gear.PreferredSpeedSystem = Gear.SpeedSystemType.FPS;
			Assert.Equal(1, changed);

			host.Events.Clear();
			// Between BeginInit and EndInit, property changes raise nothing and clip changes build
			// no engines and raise no caret events; the value set during init is still there after
			// EndInit.
			host.Gear.BeginInit();
			host.Gear.PreferredSpeedSystem = Gear.SpeedSystemType.Percent;
			host.Project.EditingClips = new MediaClipCollection { new MediaClip("a.mp4") };
			Assert.Equal(1, changed);
			Assert.Empty(host.Gear.EditingEngines);
			Assert.Empty(host.Events);
			host.Gear.EndInit();
			Assert.Equal(Gear.SpeedSystemType.Percent, host.Gear.PreferredSpeedSystem);
		}
	}

	[Fact]
	public void ProjectGearExchangeUnhooksTheOldGear()
	{
		using (Host host = new Host("a.mp4"))
		{
			int changed = 0;
			// Swapping ProjectGear raises one ProjectGearChanged. Afterwards, clip changes on the
			// old project add no Exchanged event and changes on the new one add one; the first
			// Exchanged comes from construction.
			host.Gear.ProjectGearChanged += (s, e) => changed++;
			MediaProjectGearComponent other = new MediaProjectGearComponent();
			host.Gear.ProjectGear = other;
			Assert.Equal(1, changed);
			host.Project.EditingClips = new MediaClipCollection { new MediaClip("x.mp4"), new MediaClip("y.mp4") };
			Assert.Equal(1, host.Count("Exchanged"));
			other.EditingClips = new MediaClipCollection { new MediaClip("z.mp4") };
			Assert.Equal(2, host.Count("Exchanged"));
		}
	}

	[Fact]
	public void DisposeUnlinksAndReleasesEngines()
	{
		// Disposing releases each engine and clears every link; the Exchanged count stays at the
		// one from construction, so the project no longer reaches the gear.
		Host host = new Host("a.mp4");
		Gear.EngineItem item = host.Gear.EditingEngines[0];
		host.Dispose();
		Assert.Null(item.EngineObject);
		Assert.Null(host.Gear.ProjectGear);
		Assert.Null(host.Gear.EditingEngines);
		Assert.Null(host.Gear.TargetMediaService);
		Assert.Null(host.Gear.SourceMediaProperty);
		Assert.Null(host.Gear.TargetMediaProperty);
		host.Project.EditingClips = new MediaClipCollection();
		Assert.Equal(1, host.Count("Exchanged"));
	}
}
