/*
 * Stand-in for the host media framework's value types and media objects (the maker's framework is
 * not available). Only the members that the project and its host call.
 */
using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr
{
	/// <summary>
	/// A point in time: Value steps of Step / Scale seconds.
	/// </summary>
	public struct TimeCode
	{
		public TimeCode(long value, long step, long scale)
		{
			Value = value;
			Step = step;
			Scale = scale;
		}

		public long Value { get; }
		public long Step { get; }
		public long Scale { get; }
	}

	public struct TimeCodeRange
	{
		public TimeCodeRange(TimeCode start, TimeCode end)
		{
			Start = start;
			End = end;
		}

		public TimeCode Start { get; }
		public TimeCode End { get; }
	}

	public struct Rational
	{
		public Rational(long numerator, long denominator)
		{
			Numerator = numerator;
			Denominator = denominator;
		}

		public long Numerator { get; }
		public long Denominator { get; }
		public double Rate { get { return (double)Numerator / Denominator; } }
	}

	/// <summary>
	/// The default, NotSet, means the value was not given.
	/// </summary>
	public enum TripleBoolean
	{
		NotSet = 0,
		False,
		True
	}

	public class MediaClip
	{
		public MediaClip(string fileName)
		{
			FileName = fileName;
			GID = Guid.NewGuid();
		}

		public Guid GID { get; }
		public string FileName { get; }
	}

	public interface IMediaClipCollection
	{
		int Count { get; }
		MediaClip this[int index] { get; }
	}

	public class MediaClipCollection : List<MediaClip>, IMediaClipCollection
	{
	}

	public interface ISuperMedia
	{
		object Media { get; }
		string Path { get; }
	}

	public class SuperMedia : ISuperMedia
	{
		public SuperMedia(string path, object media)
		{
			Path = path;
			Media = media;
		}

		public object Media { get; }
		public string Path { get; }
	}

	/// <summary>
	/// The target settings the host keeps for one clip; a change is a new instance.
	/// </summary>
	public class TargetClipProperties
	{
	}

	public interface IMediaTimeMapService
	{
	}

	public interface IMediaEditConstSpeedKeyframeService
	{
	}
}
