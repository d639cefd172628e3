/*
 * The start: plays the host program's part. Usage: Example.exe clip1.mp4 clip2.mp4 "150 %"
 * It puts the clips into the stand-in project gear, opens the first one as source media, links the
 * project's components to it, sets the speed on the caret engine, lets the update timer tick, moves
 * the source time and prints what came back.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using melveLia.Medulla.Native;
using melveLia.Medulla.SDK.FastForward;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.SDKClr.FastForwardClr;

static class Program
{
	/// <summary>
	/// Every argument but the last is a clip path and the last is the speed text. The method
	/// returns 2 on a usage or speed-parse failure and 0 after a full run.
	/// </summary>
	static unsafe int Main(string[] args)
	{
		// A single argument gives usage, and so does an empty argument list. At least one clip
		// plus the speed text is needed.
		if (args.Length < 2)
		{
			Console.WriteLine("usage: Example.exe clip... speed (e.g. clip1.mp4 clip2.mp4 \"150 %\")");
			return 2;
		}
		MediaClipCollection clips = new MediaClipCollection();
		// The loop stops one short of the end because the last argument is the speed. Example:
		// a.mp4 b.mp4 "150 %" adds clips a and b.
		for (int i = 0; i < args.Length - 1; ++i)
		{
			clips.Add(new MediaClip(args[i]));
		}
		MediaProjectGearComponent project = new MediaProjectGearComponent { SourceMediaService = new MediaServiceComponent() };
		// The first clip becomes the source media. BuildEditingEngines puts the engine of the clip
		// whose file name equals this path first, which makes it the caret engine.
		project.SourceMediaService.OpenMedia(new SuperMedia(clips[0].FileName, clips[0]));
		MediaPropertyComponent source = new MediaPropertyComponent { FrameRate = new Rational(30, 1) };
		MediaPropertyComponent target = new MediaPropertyComponent { FrameRate = new Rational(30, 1) };

		// The gear links the project, a new target service and the two property components. The
		// time map reads from one of these property components and writes into the other.
		FastForwardProjectGearComponentClr gear = new FastForwardProjectGearComponentClr
		{
			ProjectGear = project,
			TargetMediaService = new MediaServiceComponent(),
			SourceMediaProperty = source,
			TargetMediaProperty = target
		};
		FastForwardMediaEditConstSpeedKeyframeServiceComponentClr keyframes = new FastForwardMediaEditConstSpeedKeyframeServiceComponentClr { ProjectGear = gear };
		FastForwardMediaTimeMapServiceComponentClr timeMap = new FastForwardMediaTimeMapServiceComponentClr { ProjectGear = gear };
		// The handlers are attached before EditingClips is assigned, so any of these events raised
		// after that assignment is printed.
		gear.CaretEngineExchanged += (s, e) => Console.WriteLine("event: CaretEngineExchanged");
		gear.CaretEngineModified += (s, e) => Console.WriteLine("event: CaretEngineModified");
		gear.QualityProfilesModified += (s, e) => Console.WriteLine("event: QualityProfilesModified");
		gear.WatermarkModified += (s, e) => Console.WriteLine("event: WatermarkModified");
		keyframes.Modified += (s, e) => Console.WriteLine("event: keyframe service Modified");

		project.EditingClips = clips;
		foreach (FastForwardProjectGearComponentClr.EngineItem item in gear.EditingEngines)
		{
			Console.WriteLine("engine: " + item.Clip.FileName);
		}
		Console.WriteLine("target media: " + gear.TargetMediaService.Media.Path);

		double speed;
		FastForwardProjectGearComponentClr.SpeedSystemType system;
		// A speed text that does not parse ends the run with 2 before any engine is obtained.
		if (!gear.TryParseSpeed(args[args.Length - 1], out speed, out system))
		{
			Console.WriteLine("speed not understood: " + args[args.Length - 1]);
			return 2;
		}
		IFastForwardEngine* engine;
		// The result is printed as eight hex digits, so S_OK shows as 0x00000000.
		int hr = gear.ObtainSafeCaretEngine(&engine);
		Console.WriteLine("ObtainSafeCaretEngine: 0x" + hr.ToString("X8"));
		// GetObjectForIUnknown gives a runtime wrapper that holds its own reference. Releasing the
		// pointer then drops the reference that came back through the out pointer.
		IFastForwardEngineObject caret = (IFastForwardEngineObject)Marshal.GetObjectForIUnknown((IntPtr)engine);
		Marshal.Release((IntPtr)engine);
		caret.Speed = gear.ConvertToSpeedFactor(speed, system);
		Console.WriteLine("speed " + speed + " " + system + ": factor " + caret.Speed);
		// The message loop is pumped so that timer-driven updates run before the time is read
		// back.
		Tick();

		// The value printed next is whatever the target property holds after this write. The gear
		// maps source times into target times through the caret engine's SourceToTarget.
		source.MediaTime = new TimeCode(300, 1, 30);
		Console.WriteLine("source time 300 -> target time " + target.MediaTime.Value);

		using (FastForwardPA pa = new FastForwardPA())
		{
			Console.WriteLine("licence: AddCaller " + pa.AddCaller() + ", licensed as " + pa.LicensedAs);
		}
		// The services that link to the gear are disposed before the gear itself. The time map's
		// Cleanup clears its ProjectGear link.
		timeMap.Dispose();
		keyframes.Dispose();
		gear.Dispose();
		return 0;
	}

	/// <summary>
	/// Runs the message loop long enough for the update timer to tick.
	/// </summary>
	static void Tick()
	{
		// The 600 ms window with 20 ms sleeps gives about 30 passes through the loop.
		DateTime until = DateTime.Now.AddMilliseconds(600);
		while (DateTime.Now < until)
		{
			// Pending window messages, including timer messages for a Windows Forms timer on this
			// thread, are handled here.
			Application.DoEvents();
			Thread.Sleep(20);
		}
	}
}
