using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	using MediaClr;
	using MediaClr.Service;
	using Medulla;
	using Medulla.Media;

	public partial class FastForwardMediaClipTranscoder : MediaClipTranscoder
	{
		private FastForwardUnitClr Unit;
		private MediaTranscodeProfile Profile;
		private bool Tryout;
		private bool ShowLogo;
		/// <summary>
		/// Native transcoder pointer. It is set to null in the constructor and passed to
		/// unsafeDisposeProcess on every dispose path.
		/// </summary>
		private unsafe IMediaStreamTranscoder* mTranscoderProcess;
		private System.Drawing.Image WatermarkImage;
		private System.Drawing.Image LogoImage;
		private TargetClipProperties TargetClipProps;
		private Object MercalliUnit;
		private Dictionary<Guid, Object> ExtraObjects;
	}
}
