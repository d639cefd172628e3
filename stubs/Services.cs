/*
 * Stand-in for the host media framework's components (the maker's framework is not available):
 * the project gear, media service, media properties, playback, export bin, Mercalli project
 * service, clip-unit service, clip transcoder and the container collection. Only the members that
 * the project calls, and the few the host needs to drive them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaProjectGearComponent : Component
	{
		private IMediaClipCollection mEditingClips = new MediaClipCollection();
		private readonly Dictionary<Guid, TargetClipProperties> mTargetClipProperties = new Dictionary<Guid, TargetClipProperties>();

		public event EventHandler EditingClipsChanged;
		public event EventHandler TargetClipPropertyChanged;
		public event EventHandler EditingClipsTouched;

		public MediaServiceComponent SourceMediaService { get; set; }

		public IMediaClipCollection EditingClips
		{
			get { return mEditingClips; }
			set
			{
				if (value != mEditingClips)
				{
					mEditingClips = value;
					EditingClipsChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The clips' target lengths follow their engines: the host recalculates them.
		/// </summary>
		public void TouchEditingClips()
		{
			EditingClipsTouched?.Invoke(this, EventArgs.Empty);
		}

		public TargetClipProperties GetTargetClipProperties(Guid clipGID)
		{
			TargetClipProperties props;
			mTargetClipProperties.TryGetValue(clipGID, out props);
			return props;
		}

		public void SetTargetClipProperties(Guid clipGID, TargetClipProperties props)
		{
			if (GetTargetClipProperties(clipGID) != props)
			{
				mTargetClipProperties[clipGID] = props;
				TargetClipPropertyChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public class MediaServiceComponent : Component
	{
		public ISuperMedia Media { get; private set; }

		public void OpenMedia(ISuperMedia media)
		{
			Media = media;
		}

		public void Close()
		{
			Media = null;
		}
	}

	public class MediaPropertyComponent : Component
	{
		private TimeCode mMediaTime;
		private TimeCodeRange mMediaRange;
		private TimeCodeRange mMarkRange;

		public event EventHandler MediaTimeChanged;
		public event EventHandler MediaRangeChanged;
		public event EventHandler MarkRangeChanged;

		public Rational FrameRate { get; set; }

		public TimeCode MediaTime
		{
			get { return mMediaTime; }
			set { Change(ref mMediaTime, value, MediaTimeChanged); }
		}

		public TimeCodeRange MediaRange
		{
			get { return mMediaRange; }
			set { Change(ref mMediaRange, value, MediaRangeChanged); }
		}

		public TimeCodeRange MarkRange
		{
			get { return mMarkRange; }
			set { Change(ref mMarkRange, value, MarkRangeChanged); }
		}

		private void Change<T>(ref T field, T value, EventHandler changed)
		{
			if (!field.Equals(value))
			{
				field = value;
				changed?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public class MediaPlaybackComponent : Component
	{
		public bool Playing { get; set; }
	}

	public class MediaClipUnitRequirement
	{
		public bool ClipDurationRequired { get; set; }
	}

	public class MediaClipUnitServiceComponent : Component
	{
		public MediaClipUnitServiceComponent(IContainer container)
		{
			container.Add(this);
		}

		public MediaClipUnitServiceComponent()
		{
		}

		/// <summary>
		/// What a clip needs for a unit of the given type; null for none.
		/// </summary>
		public virtual MediaClipUnitRequirement ProjectClipUnitObjectRequirement(melveLia.pProject.IProject project, Type unitObjectType)
		{
			return null;
		}
	}

	public class MediaTranscodeProfile
	{
	}

	public class MediaClipTranscoder : IDisposable
	{
		private bool mDisposed;

		public MediaClipTranscoder(MediaClip sourceClip, MediaClip targetClip)
		{
		}

		/// <summary>
		/// Sent once, when the transcoder is disposed.
		/// </summary>
		public event EventHandler Disposed;

		public virtual void PrvDispose()
		{
		}

		public virtual object GetExtraObject(Guid key)
		{
			return null;
		}

		public virtual void Dispose()
		{
			if (!mDisposed)
			{
				mDisposed = true;
				Disposed?.Invoke(this, EventArgs.Empty);
				PrvDispose();
			}
		}
	}
}

namespace melveLia.pProject
{
	public interface IProject
	{
	}
}

namespace melveLia.MedullaClr.SDKClr.MediaServiceClr
{
	public class MediaExportBinServiceComponent : Component
	{
		/// <summary>
		/// The export identity of each clip: its target properties, by clip GID.
		/// </summary>
		public Dictionary<Guid, TargetClipProperties> ClipIdentities { get; } = new Dictionary<Guid, TargetClipProperties>();

		public void UpdateClipIdentity(Guid clipGID, TargetClipProperties props)
		{
			ClipIdentities[clipGID] = props;
		}
	}
}

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	public class MercalliProjectServiceComponent : Component
	{
		private readonly Dictionary<Guid, object> mUnits = new Dictionary<Guid, object>();

		public void RegisterUnit(Guid clipGID, object unit)
		{
			mUnits[clipGID] = unit;
		}

		public object MercalliUnitFor(Guid clipGID)
		{
			object unit;
			mUnits.TryGetValue(clipGID, out unit);
			return unit;
		}
	}
}

namespace melveLia.pSystemClr.ContainerClr
{
	public class ContainerCollectionItemEventArgs<T> : EventArgs
	{
		public ContainerCollectionItemEventArgs(T item)
		{
			Item = item;
		}

		public T Item { get; }
	}

	/// <summary>
	/// A list that reports every item that Remove or Clear takes out to OnItemRemoved. Setting an item
	/// through the indexer reports nothing.
	/// </summary>
	public class ContainerCollection<T> : Collection<T>
	{
		protected virtual void OnItemRemoved(ContainerCollectionItemEventArgs<T> e)
		{
		}

		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			OnItemRemoved(new ContainerCollectionItemEventArgs<T>(item));
		}

		protected override void ClearItems()
		{
			List<T> items = new List<T>(this);
			base.ClearItems();
			foreach (T item in items)
			{
				OnItemRemoved(new ContainerCollectionItemEventArgs<T>(item));
			}
		}
	}
}
