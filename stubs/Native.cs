/*
 * Stand-in for the maker's native core, master bootstrap, FastForward engine (a renderer) and GPU
 * feature probe (a device), which can't be had. The native objects are small COM-visible managed
 * objects handed over as IUnknown pointers; they hold what they are given and render nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.Medulla.Native
{
	public static class NativeCore
	{
		/// <summary>
		/// The verbose mode last handed to the core (0 until set).
		/// </summary>
		public static uint VerboseMode;

		/// <summary>
		/// Creates the object of the class with that class id; its IUnknown pointer
		/// carries one reference for the caller.
		/// </summary>
		public static IntPtr CreateInstance(Guid clsid)
		{
			foreach (Type type in typeof(NativeCore).Assembly.GetTypes())
			{
				if (type.IsClass && type.GUID == clsid)
				{
					return Marshal.GetIUnknownForObject(Activator.CreateInstance(type));
				}
			}
			throw new COMException("Class not registered", unchecked((int)0x80040154));
		}
	}

	[ComVisible(true)]
	[Guid("5a3c1d70-6b2e-4f1a-9c3d-2e7b8a41c0f1")]
	public interface IMasterBootstrapFolders
	{
		void ClearFolders();
		void AddFolder(string folder);
	}

	/// <summary>
	/// The master bootstrap's list of component scan folders.
	/// </summary>
	[ComVisible(true)]
	[Guid("ef048d6c-43fd-42c2-90c4-5fc282bd8b77")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MasterBootstrapObject : IMasterBootstrapFolders
	{
		public List<string> Folders { get; } = new List<string>();

		public void ClearFolders()
		{
			Folders.Clear();
		}

		public void AddFolder(string folder)
		{
			Folders.Add(folder);
		}
	}

	[ComVisible(true)]
	[Guid("0d6f2b9e-3c41-4b7a-a8e5-91f0c2d4e6b3")]
	public interface IFastForwardEngineObject
	{
		MediaClip Clip { get; }

		/// <summary>
		/// Speed factor: 2 plays twice as fast, so the target is half as long.
		/// </summary>
		double Speed { get; set; }

		/// <summary>
		/// Grows with every change of the engine.
		/// </summary>
		uint ModifiedCounter { get; }

		/// <summary>
		/// A caret quality setting by its stored name (e.g. "ExportRenderSettings"), null when not set.
		/// </summary>
		string GetSetting(string name);
		void SetSetting(string name, string value);

		TimeCode SourceToTarget(TimeCode time);
		TimeCode TargetToSource(TimeCode time);

		ISuperMedia CreateTargetMedia(ISuperMedia source, object mercalliUnit, TargetClipProperties props);
	}

	/// <summary>
	/// One engine for one clip.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class FastForwardEngine : IFastForwardEngineObject
	{
		private readonly Dictionary<string, string> mSettings = new Dictionary<string, string>();
		private double mSpeed = 1.0;

		public FastForwardEngine(MediaClip clip)
		{
			Clip = clip;
		}

		public MediaClip Clip { get; }

		public uint ModifiedCounter { get; private set; }

		public double Speed
		{
			get { return mSpeed; }
			set
			{
				if (value != mSpeed)
				{
					mSpeed = value;
					ModifiedCounter++;
				}
			}
		}

		public string GetSetting(string name)
		{
			string value;
			mSettings.TryGetValue(name, out value);
			return value;
		}

		public void SetSetting(string name, string value)
		{
			mSettings[name] = value;
			ModifiedCounter++;
		}

		public TimeCode SourceToTarget(TimeCode time)
		{
			return new TimeCode((long)Math.Round(time.Value / mSpeed), time.Step, time.Scale);
		}

		public TimeCode TargetToSource(TimeCode time)
		{
			return new TimeCode((long)Math.Round(time.Value * mSpeed), time.Step, time.Scale);
		}

		public ISuperMedia CreateTargetMedia(ISuperMedia source, object mercalliUnit, TargetClipProperties props)
		{
			return new SuperMedia(source.Path, new RetimedMedia(source, mSpeed, props, mercalliUnit));
		}
	}

	/// <summary>
	/// The target media an engine makes: the source played at Speed.
	/// </summary>
	public class RetimedMedia
	{
		public RetimedMedia(ISuperMedia source, double speed, TargetClipProperties props, object mercalliUnit)
		{
			Source = source;
			Speed = speed;
			Properties = props;
			MercalliUnit = mercalliUnit;
		}

		public ISuperMedia Source { get; }
		public double Speed { get; }
		public TargetClipProperties Properties { get; }
		public object MercalliUnit { get; }
	}
}

namespace melveLia.Medulla.SDK.MediaService
{
	/// <summary>
	/// The GPU feature probe: answers what the host set, no GPU by default.
	/// </summary>
	public static class GpuFeatureProbe
	{
		public static bool GpuAvailable;
	}
}
