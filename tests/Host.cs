using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using melveLia.Medulla.Native;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.SDKClr.FastForwardClr;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host program: a project gear holding the clips, the first open as source media, and a
/// FastForward project gear component linked to it.
/// </summary>
sealed class Host : IDisposable
{
	public readonly MediaProjectGearComponent Project = new MediaProjectGearComponent { SourceMediaService = new MediaServiceComponent() };
	public readonly MediaPropertyComponent Source = new MediaPropertyComponent { FrameRate = new Rational(30, 1) };
	public readonly MediaPropertyComponent Target = new MediaPropertyComponent { FrameRate = new Rational(30, 1) };
	public readonly FastForwardProjectGearComponentClr Gear = new FastForwardProjectGearComponentClr();
	public readonly MediaClipCollection Clips = new MediaClipCollection();
	public readonly List<string> Events = new List<string>();

	public Host(params string[] files)
	{
		foreach (string file in files)
		{
			Clips.Add(new MediaClip(file));
		}
		if (files.Length > 0)
		{
			Project.SourceMediaService.OpenMedia(new SuperMedia(files[0], Clips[0]));
		}
		Gear.ProjectGear = Project;
		Gear.TargetMediaService = new MediaServiceComponent();
		Gear.SourceMediaProperty = Source;
		Gear.TargetMediaProperty = Target;
		Gear.CaretEngineExchanged += (s, e) => Events.Add("Exchanged");
		Gear.CaretEngineModified += (s, e) => Events.Add("Modified");
		Gear.QualityProfilesModified += (s, e) => Events.Add("Quality");
		Gear.WatermarkModified += (s, e) => Events.Add("Watermark");
		Project.EditingClips = Clips;
	}

	public IFastForwardEngineObject Caret
	{
		get { return (IFastForwardEngineObject)Gear.EditingEngines[0].EngineObject.GetWrapperObject(); }
	}

	public int Count(string name)
	{
		return Events.Count(e => e == name);
	}

	/// <summary>
	/// Runs the message loop long enough for the gear's update timer to tick.
	/// </summary>
	public static void Tick()
	{
		DateTime until = DateTime.Now.AddMilliseconds(400);
		while (DateTime.Now < until)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	public static TimeCode Time(long value)
	{
		return new TimeCode(value, 1, 30);
	}

	public void Dispose()
	{
		Gear.Dispose();
	}
}

/// <summary>
/// Collects what is written to the trace listeners while it is alive.
/// </summary>
sealed class TraceCapture : TraceListener
{
	public readonly StringBuilder Text = new StringBuilder();

	public TraceCapture()
	{
		Trace.Listeners.Add(this);
	}

	public override void Write(string message)
	{
		Text.Append(message);
	}

	public override void WriteLine(string message)
	{
		Text.AppendLine(message);
	}

	protected override void Dispose(bool disposing)
	{
		Trace.Listeners.Remove(this);
		base.Dispose(disposing);
	}
}
