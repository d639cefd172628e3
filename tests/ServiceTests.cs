/*
 * Exercises the services around the FastForward gear: the clip unit requirement, deleting stored
 * defaults by flag, keyframe and time map services linking to a gear, the clip transcoder's extra
 * objects and disposal, product activation through an external rk.exe, and the unit wrapper's COM
 * reference. Tests that change the current directory restore it in a finally block, and the
 * registry test clears every default before it returns.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melveLia.Medulla.Native;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.SDKClr.FastForwardClr;
using melveLia.pApplication;
using Microsoft.Win32;
using Xunit;

public class ServiceTests
{
	[Fact]
	public void ClipUnitRequirement()
	{
		FastForwardClipUnitServiceComponentClr service = new FastForwardClipUnitServiceComponentClr();
		// Only a request for FastForwardUnitClr gets a requirement, and it asks for the clip
		// duration; any other type gives null.
		Assert.True(service.ProjectClipUnitObjectRequirement(null, typeof(FastForwardUnitClr)).ClipDurationRequired);
		Assert.Null(service.ProjectClipUnitObjectRequirement(null, typeof(object)));
	}

	[Fact]
	public void ResetUnitDefaultsDeletesTheChosenValues()
	{
		// The names follow the order of the seven ResetUnitDefaults flags: flags one, five and
		// seven delete the playback render, preview optical flow and watermark values, leaving the
		// four checked below.
		string[] names = { "PlaybackRenderSettings", "PreviewRenderSettings", "ExportRenderSettings", "PlaybackOpticalFlowSettings", "PreviewOpticalFlowSettings", "ExportOpticalFlowSettings", "WatermarkSettings" };
		// Passing false makes the delete quietly skip a key that is absent.
		Application.UserAppDataRegistry.DeleteSubKeyTree("ff-defaults", false);
		FastForwardClipUnitServiceComponentClr.ResetUnitDefaults(true, true, true, true, true, true, true);
		using (RegistryKey defaults = Application.UserAppDataRegistry.CreateSubKey("ff-defaults"))
		{
			foreach (string name in names)
			{
				defaults.SetValue(name, "x");
			}
		}
		FastForwardClipUnitServiceComponentClr.ResetUnitDefaults(true, false, false, false, true, false, true);
		using (RegistryKey defaults = Application.UserAppDataRegistry.OpenSubKey("ff-defaults"))
		{
			Assert.Equal(new[] { "PreviewRenderSettings", "ExportRenderSettings", "PlaybackOpticalFlowSettings", "ExportOpticalFlowSettings" }, Array.FindAll(names, n => defaults.GetValue(n) != null));
		}
		// Clearing every value at the end keeps them out of other tests that read the defaults.
		FastForwardClipUnitServiceComponentClr.ResetUnitDefaults(true, true, true, true, true, true, true);
	}

	[Fact]
	public void KeyframeServiceFollowsCaretEngineExchanges()
	{
		using (Host host = new Host())
		using (FastForwardMediaEditConstSpeedKeyframeServiceComponentClr keyframes = new FastForwardMediaEditConstSpeedKeyframeServiceComponentClr())
		{
			int modified = 0;
			// The handler raises an exchange itself, yet each clip assignment still counts one
			// Modified, so the nested exchange does not trigger Modified again.
			keyframes.Modified += (s, e) =>
			{
				modified++;
				host.Gear.OnCaretEngineExchanged(EventArgs.Empty);
			};
			keyframes.ProjectGear = host.Gear;
			host.Project.EditingClips = new MediaClipCollection { new MediaClip("a.mp4") };
			Assert.Equal(1, modified);
			host.Project.EditingClips = new MediaClipCollection();
			Assert.Equal(2, modified);

			// Once unlinked, the service no longer follows the gear's clip changes.
			keyframes.ProjectGear = null;
			host.Project.EditingClips = new MediaClipCollection { new MediaClip("b.mp4") };
			Assert.Equal(2, modified);
		}
	}

	[Fact]
	public void TimeMapServiceHoldsTheLinkUntilDisposed()
	{
		using (Host host = new Host())
		{
			// Dispose drops the link, so ProjectGear reads null afterwards.
			FastForwardMediaTimeMapServiceComponentClr timeMap = new FastForwardMediaTimeMapServiceComponentClr { ProjectGear = host.Gear };
			Assert.Same(host.Gear, timeMap.ProjectGear);
			timeMap.Dispose();
			Assert.Null(timeMap.ProjectGear);
		}
	}

	/// <summary>
	/// Records each Dispose(bool) call, also the one made from a failed constructor.
	/// </summary>
	class RecordingTranscoder : FastForwardMediaClipTranscoder
	{
		/// <summary>
		/// Static, so it counts calls from every instance; the test zeroes it before each check.
		/// </summary>
		public static int Disposals;

		public RecordingTranscoder(FastForwardUnitClr unit, Dictionary<Guid, object> extraObjects)
			: base(new MediaClip("a.mp4"), new MediaClip("b.mp4"), new MediaTranscodeProfile(), false, false, null, null, unit, null, null, extraObjects)
		{
		}

		protected override void Dispose(bool disposing)
		{
			Disposals++;
			base.Dispose(disposing);
		}
	}

	[Fact]
	public void ClipTranscoder()
	{
		Guid key = Guid.NewGuid();
		FastForwardUnitClr unit = new FastForwardUnitClr(null);
		// Extra objects are looked up by GUID; an unknown key or a null dictionary gives null.
		RecordingTranscoder transcoder = new RecordingTranscoder(unit, new Dictionary<Guid, object> { { key, "extra" } });
		Assert.Equal("extra", transcoder.GetExtraObject(key));
		Assert.Null(transcoder.GetExtraObject(Guid.NewGuid()));
		Assert.Null(new RecordingTranscoder(unit, null).GetExtraObject(key));

		int disposed = 0;
		transcoder.Disposed += (s, e) => disposed++;
		RecordingTranscoder.Disposals = 0;
		// One Dispose raises Disposed once and runs Dispose(bool) once.
		transcoder.Dispose();
		Assert.Equal(1, disposed);
		Assert.Equal(1, RecordingTranscoder.Disposals);

		RecordingTranscoder.Disposals = 0;
		// A null unit makes the constructor throw, and by then Dispose(bool) has already run once.
		Assert.Throws<NullReferenceException>(() => new RecordingTranscoder(null, null));
		Assert.Equal(1, RecordingTranscoder.Disposals);
	}

	/// <summary>
	/// Compiles, into dir, an rk.exe that appends its arguments to the returned log file.
	/// </summary>
	static string WriteRecordingKeyTool(string dir)
	{
		string log = Path.Combine(dir, "args.txt");
		CompilerParameters options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(dir, "rk.exe") };
		// The log path is built into a verbatim string, so the tool needs no arguments to find it;
		// each run appends its arguments as one line.
		string source = "class P { static void Main(string[] a) { System.IO.File.AppendAllText(@\"" + log + "\", string.Join(\" \", a) + \"\\n\"); } }";
		CompilerResults result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, source);
		Assert.Empty(result.Errors);
		return log;
	}

	static string NewFolder()
	{
		// A GUID in N format gives each test its own empty folder under the temporary path.
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	[Fact]
	public void ProductActivationRunsTheKeyToolAndIsRefused()
	{
		string before = Environment.CurrentDirectory;
		try
		{
			Environment.CurrentDirectory = NewFolder();
			// The tool is built in the new current directory, where the activation code finds it.
			string log = WriteRecordingKeyTool(Environment.CurrentDirectory);
			using (FastForwardPA pa = new FastForwardPA())
			{
				// The serial reaches the tool upper-cased, with spaces and the quote removed, as
				// ABC1; AddCaller runs it with Check, and both calls still return false.
				Assert.False(pa.AddSerial(" ab c\"1"));
				Assert.False(pa.AddCaller());
				Assert.Equal(new[] { "Product ReSpeedr addkey ABC1", "Check" }, File.ReadAllLines(log));
				Assert.Equal(LicenseKind.lkNone, pa.LicensedAs);
			}
		}
		finally
		{
			Environment.CurrentDirectory = before;
		}
	}

	[Fact]
	public void ProductActivationWithoutTheToolAndBlocked()
	{
		string before = Environment.CurrentDirectory;
		try
		{
			Environment.CurrentDirectory = NewFolder();
			using (TraceCapture trace = new TraceCapture())
			using (FastForwardPA pa = new FastForwardPA())
			{
				Assert.False(pa.AddSerial("abc"));
				Assert.Contains("File not found: rk.exe", trace.Text.ToString());
				// Blocked outlives the instance: a fresh FastForwardPA reads true, so the test
				// sets it back to false before leaving.
				pa.Blocked = true;
				Assert.True(new FastForwardPA().Blocked);
				pa.Blocked = false;
			}
		}
		finally
		{
			Environment.CurrentDirectory = before;
		}
	}

	[Fact]
	public void UnitWrapperReleasesTheUnitObject()
	{
		// GetIUnknownForObject adds a reference the test owns; after the unit is disposed,
		// releasing it returns 0, so the unit no longer holds a reference of its own.
		IntPtr unknown = Marshal.GetIUnknownForObject(new MasterBootstrapObject());
		ComObject unitObject = new ComObject(unknown);
		FastForwardUnitClr unit = new FastForwardUnitClr(unitObject);
		Assert.Same(unitObject, unit.UnitObject);
		unit.Dispose();
		Assert.Equal(0, Marshal.Release(unknown));
	}
}
