/*
 * The native C++ types that the managed half of the original mixed assembly names. Their native half
 * is not part of this source, so each stands here as the opaque value type it was: no members, only
 * the enum values that the code uses.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// NativeCppClass marks each value type as a native C++ class, and the code uses such types only as
/// pointer targets, as in (IUnknown*) and (_GUID*). Size = 16 gives _GUID the 16 bytes of a
/// System.Guid, so ObtainEditingMediaEngine can cast &amp;iid to _GUID* and the bytes line up.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _GUID { }
/// <summary>
/// With no members, an IUnknown* is only an address. BuildEditingEngines passes one from
/// Marshal.GetIUnknownForObject to Module1.WrapComObject.
/// </summary>
[NativeCppClass]
public struct IUnknown { }
/// <summary>
/// The single member has the value 0, which is also the enum's default.
/// </summary>
public enum __enative_startup_state { __uninitialized }
[NativeCppClass]
public struct HKEY__ { }
[NativeCppClass]
public struct HINSTANCE__ { }
[NativeCppClass]
public struct _SECURITY_ATTRIBUTES { }
[NativeCppClass]
public struct _OVERLAPPED { }
[NativeCppClass]
public struct _EXCEPTION_POINTERS { }
[NativeCppClass]
public struct _s__ThrowInfo { }
[NativeCppClass]
public struct tagFORMATETC { }
[NativeCppClass]
public struct tagSTGMEDIUM { }
[NativeCppClass]
public struct _tagBINDINFO { }
[NativeCppClass]
public struct aa { }
[NativeCppClass]
public struct ab { }
[NativeCppClass]
public struct at { }
[NativeCppClass]
public struct au { }
[NativeCppClass]
public struct bm { }
[NativeCppClass]
public struct bn { }
[NativeCppClass]
public struct ce { }
[NativeCppClass]
public struct cm { }
[NativeCppClass]
public struct dc { }
[NativeCppClass]
public struct dd { }
[NativeCppClass]
public struct de { }
[NativeCppClass]
public struct df { }
[NativeCppClass]
public struct dg { }
[NativeCppClass]
public struct dh { }
[NativeCppClass]
public struct di { }
[NativeCppClass]
public struct dj { }
[NativeCppClass]
public struct dk { }
[NativeCppClass]
public struct dl { }
[NativeCppClass]
public struct dm { }
[NativeCppClass]
public struct dn { }
[NativeCppClass]
public struct dp { }
[NativeCppClass]
public struct dq { }
[NativeCppClass]
public struct dr { }
[NativeCppClass]
public struct ds { }
[NativeCppClass]
public struct dt { }
[NativeCppClass]
public struct du { }
[NativeCppClass]
public struct dv { }
[NativeCppClass]
public struct dw { }
[NativeCppClass]
public struct dx { }
[NativeCppClass]
public struct dy { }
[NativeCppClass]
public struct dz { }
[NativeCppClass]
public struct ec { }
[NativeCppClass]
public struct ed { }
[NativeCppClass]
public struct ee { }
[NativeCppClass]
public struct eo { }
[NativeCppClass]
public struct ep { }
[NativeCppClass]
public struct eq { }
[NativeCppClass]
public struct er { }
[NativeCppClass]
public struct es { }
[NativeCppClass]
public struct et { }
[NativeCppClass]
public struct eu { }
[NativeCppClass]
public struct ev { }
[NativeCppClass]
public struct ew { }
[NativeCppClass]
public struct ex { }
[NativeCppClass]
public struct ey { }
[NativeCppClass]
public struct ez { }
[NativeCppClass]
public struct fa { }

namespace melveLia.Medulla
{
	[NativeCppClass]
	public struct IMasterBootstrap { }
	/// <summary>
	/// This type shares its name with System.IDisposable, so code that imports both namespaces and
	/// uses the name must qualify it.
	/// </summary>
	[NativeCppClass]
	public struct IDisposable { }
	[NativeCppClass]
	public struct IValueSet { }
	[NativeCppClass]
	public struct ISingleton { }
	[NativeCppClass]
	public struct IEnumeratorGUID { }
	[NativeCppClass]
	public struct IModifiedCounter { }
	[NativeCppClass]
	public struct IObjectLock { }
	[NativeCppClass]
	public struct CObjectLock { }
	[NativeCppClass]
	public struct CDisposeImpl { }
	[NativeCppClass]
	public struct CMedullaUnknown { }
	[NativeCppClass]
	public struct CCriticalSection { }
	[NativeCppClass]
	public struct IObjectName { }
	[NativeCppClass]
	public struct IObjectIdentity { }
	[NativeCppClass]
	public struct ITaskAbortable { }
}

namespace melveLia.Medulla.Building
{
	[NativeCppClass]
	public struct IException { }
	[NativeCppClass]
	public struct CSourceLocation { }
}

namespace melveLia.Medulla.Media
{
	/// <summary>
	/// The enum has no named members, so any value comes only from a cast of an integer, and its
	/// default is 0.
	/// </summary>
	public enum TimeCodeRound_Enum { }
	[NativeCppClass]
	public struct IMedia { }
	[NativeCppClass]
	public struct IMediaStream { }
	[NativeCppClass]
	public struct IMediaSettings { }
	[NativeCppClass]
	public struct IMediaRenderFrameOperator { }
	[NativeCppClass]
	public struct IMediaFrameFactory { }
	[NativeCppClass]
	public struct IMediaExportTranscoder { }
	[NativeCppClass]
	public struct IMediaStreamTranscoder { }
	[NativeCppClass]
	public struct IMediaControlSplitscreen { }
	[NativeCppClass]
	public struct IMediaVideoStream { }
	[NativeCppClass]
	public struct CMediaExportParam { }
	[NativeCppClass]
	public struct CMediaSettings { }
	[NativeCppClass]
	public struct TimeCode_Type { }
	[NativeCppClass]
	public struct FrameRate_Type { }
	[NativeCppClass]
	public struct Rational_Type { }
}

namespace melveLia.Medulla.Media.OGL
{
	[NativeCppClass]
	public struct IOglFeatureProvider { }
}

namespace melveLia.Medulla.pInternet
{
	[NativeCppClass]
	public struct IBinding { }
	[NativeCppClass]
	public struct IBindStatusCallback { }
	[NativeCppClass]
	public struct CBSCallbackImpl { }
}

namespace melveLia.Medulla.pProductActivation
{
	[NativeCppClass]
	public struct CProductActivation { }
	[NativeCppClass]
	public struct IProductActivationBag { }
	[NativeCppClass]
	public struct IProductActivationValidator { }
	[NativeCppClass]
	public struct IProductActivationWindowsRegistryBag { }
}

namespace melveLia.Medulla.pProductActivation.d
{
	[NativeCppClass]
	public struct T_OnlinePAValidatorV1 { }
}

namespace melveLia.Medulla.pProductActivation.f
{
	[NativeCppClass]
	public struct T_ProductActivationWindowsRegistryBag { }
}

namespace melveLia.Medulla.SDK.FastForward
{
	/// <summary>
	/// This is the pointee of the IFastForwardEngine** that ObtainEditingMediaEngine fills through
	/// QueryComInterface. Program turns such a pointer into a managed engine object.
	/// </summary>
	[NativeCppClass]
	public struct IFastForwardEngine { }
	[NativeCppClass]
	public struct IFastForwardUnit { }
}

namespace melveLia.Medulla.SDK.Mercalli
{
	[NativeCppClass]
	public struct IMercalliEngine { }
	[NativeCppClass]
	public struct IMercalliUnit { }
	[NativeCppClass]
	public struct IMercalliOperating { }
}

namespace melveLia.pSystem.pCryptography
{
	[NativeCppClass]
	public struct CGuidCryptHeader { }
}

namespace std
{
	[NativeCppClass]
	public struct exception { }
	[NativeCppClass]
	public struct length_error { }
}

namespace c
{
	/// <summary>
	/// Progress has no fields of its own, and its nested State enum has one member, Idle, equal to
	/// 0.
	/// </summary>
	[NativeCppClass]
	public struct Progress
	{
		public enum State { Idle }
	}
	[NativeCppClass]
	public struct LanguageSupport { }
	[NativeCppClass]
	public struct ThisModule { }
}

namespace melveLia.pSystem
{
	/// <summary>
	/// The values match the COM codes: S_OK, 0, means success, and S_FALSE, 1, means success with a
	/// false result.
	/// </summary>
	public enum HRESULT_Enum { S_OK = 0, S_FALSE = 1 }
}
