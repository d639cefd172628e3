/*
 * Declares entry points into native and system libraries, plus the managed helpers built on them:
 * GUID comparison, time code conversion, pointer offsets for activation objects, and module
 * start-up and shutdown. Initialize raises the shared counter moduleCount and keeps a failure
 * message in a GCHandle held in the LanguageSupport block. If a later step throws, it reports that
 * message. DomainUnload and Cleanup lower moduleCount and call aan only when it reaches zero.
 * Fixed-address statics record which start-up stages ran. The Reset methods and NativeExitCallback return them to rest,
 * so NeedsInitialization can report true again.
 */
using melveLia.Medulla;
using melveLia.Medulla.Building;
using melveLia.Medulla.Media;
using melveLia.Medulla.Media.OGL;
using melveLia.Medulla.pInternet;
using melveLia.Medulla.pProductActivation;
using melveLia.Medulla.SDK.FastForward;
using melveLia.Medulla.SDK.Mercalli;
using melveLia.MedullaClr.MediaClr;
using melveLia.pSystem;
using melveLia.pSystem.pCryptography;
using std;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// DomainUnload sets this to 1 with Interlocked.Exchange, so only the first unload after
	/// start-up runs the exit path. ResetUninitialized clears it so that path can run again.
	/// FixedAddressValueType keeps each of these statics at an address that does not move.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializedFlag;

	/// <summary>
	/// Stage marker of type c.Progress.State. The only value assigned to it here is Idle, through
	/// ResetVtables.
	/// </summary>
	[FixedAddressValueType]
	internal static global::c.Progress.State initializedVtables;

	/// <summary>
	/// Only ResetDefaultDomain writes this field here, and it sets it to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool defaultDomainFlag;

	/// <summary>
	/// ResetNative returns this to Idle.
	/// </summary>
	[FixedAddressValueType]
	internal static global::c.Progress.State initializedNative;

	/// <summary>
	/// DomainUnload does nothing while this is 0. ResetInitialized puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int initializedFlag;

	/// <summary>
	/// ResetPerProcess returns this to Idle.
	/// </summary>
	[FixedAddressValueType]
	internal static global::c.Progress.State initializedPerProcess;

	/// <summary>
	/// ResetPerAppDomain returns this to Idle.
	/// </summary>
	[FixedAddressValueType]
	internal static global::c.Progress.State initializedPerAppDomain;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. _initatexit_app_domain sets it to 32 when
	/// it allocates a 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Encoded pointer to the start of the app-domain exit list, produced by _encode_pointer. It
	/// has to go back through _decode_pointer before it can be used as an address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Set equal to the begin pointer when the list is created, so a fresh list holds no entries
	/// between the two.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value. GetLockObject returns null while it is null, and AcquireLock clears it
	/// before handing a new object to aaz.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockObjectHandle;

	/// <summary>
	/// Nesting depth of AcquireLock calls. ReleaseLock calls abb when the depth drops back to
	/// exactly 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// Returns 0 when the first p2 bytes of both blocks match. IsEqualGUID turns that zero into its
	/// 1 result.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memcmp(void* p0, void* p1, uint p2);

	/// <summary>
	/// ThisCall passes p0 as the object pointer of the native member, as with every ThisCall import
	/// here.
	/// </summary>
	[DllImport("apa.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* ace(exception* p0, exception* p1);

	[DllImport("apa.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void acf(exception* p0);

	[DllImport("apa.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint acg(at* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern bm* ach(bm* p0, IUnknown* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aci(bn* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern bn* acj(bn* p0, CCriticalSection* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void acl(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void acm(CSourceLocation* p0, IException* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int acn(sbyte* p0, int p1, sbyte* p2, _GUID* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aco(IValueSet* p0, _GUID* p1, _GUID* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int acp(IValueSet* p0, _GUID* p1, int* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int acq(IValueSet* p0, _GUID* p1, at* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CSourceLocation* acr(CSourceLocation* p0, sbyte* p1, int p2, sbyte* p3);

	[DllImport("melveLiaMedullaClr.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IException* NewException(int p0, CSourceLocation* p1, sbyte* p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* acs(at* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int __CxxQueryExceptionSize();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	[DllImport("apa.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern at* act(at* p0, sbyte* p1);

	/// <summary>
	/// The name is escaped with @ because new is a C# keyword. Blocks it returns pair with the
	/// delete import below.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* @new(uint p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern at* acu(at* p0);

	/// <summary>
	/// acv is the single call behind every AddRef helper below. Each helper casts its interface
	/// pointer to IUnknown without changing the address.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IUnknown* acv(IUnknown* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CMedullaUnknown* acw(CMedullaUnknown* p0, IUnknown* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IUnknown* acx(CMedullaUnknown* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void acy(at* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void acz(CMedullaUnknown* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ce* ada(ce* p0, IUnknown* p1);

	/// <summary>
	/// The registry imports are the ANSI (A) forms, so key and value names are sbyte* byte strings,
	/// not UTF-16. Each returns a Win32 status, where 0 means success.
	/// </summary>
	[DllImport("ADVAPI32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegDeleteValueA(HKEY__* p0, sbyte* p1);

	/// <summary>
	/// p7 receives the opened key and p8 the disposition. A key opened here must end in
	/// RegCloseKey, as CloseRegistryKey does for the key slot it reads.
	/// </summary>
	[DllImport("ADVAPI32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCreateKeyExA(HKEY__* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);

	/// <summary>
	/// p5 is in and out: the buffer size goes in, and the number of bytes written or needed comes
	/// out.
	/// </summary>
	[DllImport("ADVAPI32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	[DllImport("ADVAPI32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegSetValueExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, byte* p4, uint p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool adb(CDisposeImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool adc(CDisposeImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ade(CDisposeImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void adf(CDisposeImpl* p0);

	[DllImport("ADVAPI32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int RegCloseKey(HKEY__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CDisposeImpl* adg(CDisposeImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int adh(CGuidCryptHeader* p0, CGuidCryptHeader* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int adi(CGuidCryptHeader* p0, CGuidCryptHeader* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CreateGuid(_GUID* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int adj(IValueSet* p0, _GUID* p1, _GUID* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int adk(IValueSet* p0, _GUID* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int adl(IValueSet* p0, _GUID* p1, sbyte* p2);

	/// <summary>
	/// acq is overloaded. This form takes a byte string and a length, the earlier one an at*
	/// target, and the argument types at each call pick the native entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int acq(IValueSet* p0, _GUID* p1, sbyte* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void __security_init_cookie();

	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint p0);

	/// <summary>
	/// adm has two overloads. Initialize uses the one taking an Exception, and passes the message
	/// read back from the LanguageSupport handle.
	/// </summary>
	[DllImport("melveLia0ProjectCLR.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void adm(string p0, Exception p1);

	[DllImport("melveLia0ProjectCLR.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void adm(string p0);

	[DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void adn();

	/// <summary>
	/// Receives the exception being handled and the one thrown during Cleanup. The second is null
	/// when the cleanup failure was not an Exception object.
	/// </summary>
	[DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ado(Exception p0, Exception p1);

	/// <summary>
	/// InitializeUninitializer passes an EventHandler that wraps DomainUnload here.
	/// </summary>
	[DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void adp(EventHandler p0);

	/// <summary>
	/// Only NativeExitCallback calls this, and only while rm is set.
	/// </summary>
	[DllImport("mscoree.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _cexit();

	/// <summary>
	/// acu has three overloads: at* alone, at* with another at*, and at* with an sbyte* string. The
	/// argument types pick which one runs.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern at* acu(at* p0, at* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void terminate();

	/// <summary>
	/// Values encoded here can only be turned back into addresses through _decode_pointer.
	/// _encoded_null gives the encoded form of null, so encoded pointers can be compared against
	/// it.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// adr is overloaded three ways: with another au*, with a wide char* string, or with no second
	/// argument.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern au* adr(au* p0, au* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern char* ads(au* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern at* acu(at* p0, sbyte* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* adt(exception* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern au* adr(au* p0, char* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void adu(au* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern au* adr(au* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* adv(length_error* p0, uint p1);

	/// <summary>
	/// adw, agt, aho, ahu, ahv and aiq all build a TimeCode_Type from three longs. The converters
	/// below always pass Value, Step and Scale in that order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TimeCode_Type adw(long p0, long p1, long p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dh* adx(dh* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ady(dm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMedia* adz(dm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMedia** aea(dm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dg* aeb(dg* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aec(dp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IFastForwardEngine** aed(dp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dq* aee(dp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void aef(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aeg(IMediaRenderFrameOperator** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aeh(IMercalliEngine** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaRenderFrameOperator** aei(dk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaRenderFrameOperator* aej(dk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dr* aek(dr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ael(du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMercalliEngine* aem(du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMercalliEngine** aen(du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dv* aeo(du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ds* aep(ds* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aeq(dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMercalliUnit* aer(dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMercalliUnit** aes(dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dx* aet(dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool aeu(dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dt* aev(dt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aew(dy* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMercalliOperating** aex(dy* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dz* aey(dy* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dl* aez(dk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afa(de* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern de* afb(de* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint afc();

	[DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CreateClassObject(_GUID* p0, _GUID* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dc* afd(dc* p0, IMediaStream* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaStream* afe(dc* p0, dc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aff(di* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaStream* afg(di* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaSettings* afh(dj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMedia* afi(dh* p0, dh* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IFastForwardEngine* afj(dp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ec* afk(ec* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afl(ed* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaControlSplitscreen** afm(ed* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ee* afn(ed* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaStream** afo(di* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int afp(IMediaStream** p0, _GUID* p1, IMediaRenderFrameOperator* p2, IMediaFrameFactory* p3, IMediaStream** p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afq(dc* p0);

	/// <summary>
	/// afd also has a two-argument form above that takes an IMediaStream*. This one takes only the
	/// dc* object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dc* afd(dc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int afr(CMediaExportParam* p0, IMediaExportTranscoder** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afs(CMediaExportParam* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aft(CMediaExportParam* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afu(CMediaExportParam* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afw(CMediaExportParam* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afx(CMediaExportParam* p0, _GUID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afy(CMediaExportParam* p0, TimeCode_Type* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void afz(CMediaExportParam* p0, TimeCode_Type* p1);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern au* aga(au* p0, au* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void agb(CMediaExportParam* p0, au* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agc(IValueSet* p0, _GUID* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CMediaSettings* agd(CMediaSettings* p0, IMediaSettings* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaSettings** age(dj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agf(IMediaSettings** p0, IFastForwardEngine* p1, IMediaRenderFrameOperator* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IValueSet* agg(aa* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agh(IMedia** p0, IMedia* p1, IFastForwardEngine* p2, IValueSet* p3, IMediaRenderFrameOperator** p4, int p5, IMediaRenderFrameOperator** p6, int p7, IMediaRenderFrameOperator** p8, int p9, IMediaRenderFrameOperator** p10, int p11);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agi(IMediaRenderFrameOperator** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaRenderFrameOperator* agj(dk* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agk(CMediaSettings* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IFastForwardUnit* agl(dn* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agm(IFastForwardEngine** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IFastForwardUnit** agn(dn* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ago(df* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern df* agp(df* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int agq(IMedia** p0, au* p1, _GUID* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void agr(dd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern dd* ags(dd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TimeCode_Type agt(long p0, long p1, long p2);

	/// <summary>
	/// agd has a second form above that also takes an IMediaSettings*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CMediaSettings* agd(CMediaSettings* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void agu(CMediaExportParam* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CMediaExportParam* agv(CMediaExportParam* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void agw(ab* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ab* agx(ab* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double agy();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool agz(CProductActivation* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aha(_GUID* p0, IProductActivationBag* p1, IProductActivationValidator* p2, ITaskAbortable* p3, IValueSet* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahb(CProductActivation* p0, _GUID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahc(CProductActivation* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahd(CProductActivation* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahe(IValueSet** p0, sbyte* p1, int p2, sbyte* p3, _GUID* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahf(CProductActivation* p0, sbyte* p1, int p2, sbyte* p3, _GUID* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PA_GetCallerID(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahg(CProductActivation* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CProductActivation* ahh(CProductActivation* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PA_SystemQuickTestPackA(uint* p0, uint p1, void* p2, void* p3, uint p4, uint p5, uint p6, uint p7, uint p8, uint p9);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern eo* ahi(dn* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahj(IFastForwardUnit** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahk(CObjectLock* p0, IObjectLock* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahl(CObjectLock* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CObjectLock* ahm(CObjectLock* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahn(IFastForwardUnit** p0, TimeCode_Type* p1, TimeCode_Type* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TimeCode_Type aho(long p0, long p1, long p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ep* ahp(ep* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahq(eq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IEnumeratorGUID* ahr(eq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IEnumeratorGUID** ahs(eq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern er* aht(eq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TimeCode_Type ahu(long p0, long p1, long p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TimeCode_Type ahv(long p0, long p1, long p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMedia* ahw(dm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahx(ev* p0, FrameRate_Type* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahy(ev* p0, IValueSet* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ahz(ev* p0, IValueSet* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ev* aia(ev* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IFastForwardEngine* aib(dp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern es* aic(es* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aid(ew* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaVideoStream* aie(ew* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IMediaVideoStream** aif(ew* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern et* aig(et* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aih(ex* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IModifiedCounter** aii(ex* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ey* aij(ex* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern eu* aik(eu* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ail(ez* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IOglFeatureProvider** aim(ez* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern fa* ain(ez* p0);

	[DllImport("melveLiaMedullaClr.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ISingleton* _GetSingletonObject();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aio(IOglFeatureProvider** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aip(TimeCode_Type* p0, long p1, long p2, TimeCode_Type* p3, TimeCodeRound_Enum p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern TimeCode_Type aiq(long p0, long p1, long p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int air(IFastForwardEngine** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ais(IMediaRenderFrameOperator** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern Rational_Type ait(long p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern FrameRate_Type* aiu(FrameRate_Type* p0, Rational_Type* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aiv(CMediaSettings* p0, IMediaSettings* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aiw(IMedia* p0, IMediaVideoStream** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aix(IMedia* p0, _GUID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aiy(CBSCallbackImpl* p0, _GUID* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint aiz(CBSCallbackImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint aja(CBSCallbackImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajb(CBSCallbackImpl* p0, uint p1, IBinding* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajc(CBSCallbackImpl* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajd(CBSCallbackImpl* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aje(CBSCallbackImpl* p0, uint p1, uint p2, uint p3, char* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajf(CBSCallbackImpl* p0, int p1, char* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajg(CBSCallbackImpl* p0, uint* p1, _tagBINDINFO* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajh(CBSCallbackImpl* p0, uint p1, uint p2, tagFORMATETC* p3, tagSTGMEDIUM* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int aji(CBSCallbackImpl* p0, _GUID* p1, IUnknown* p2);

	/// <summary>
	/// aga is overloaded like adr: the second argument is either an au* or a wide char* string.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern au* aga(au* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ajj(at* p0, au* p1);

	/// <summary>
	/// Returns 0 on failure. SetLastError = true keeps the Win32 error for
	/// Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteFileW(char* p0);

	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle(void* p0);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern at* ajk(at* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Reports the bytes actually read through p3, which can be fewer than p2. A return of 0 means
	/// failure, with the reason in the last Win32 error.
	/// </summary>
	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	/// <summary>
	/// On failure this returns INVALID_HANDLE_VALUE, not null. A handle it opens must be released
	/// with CloseHandle.
	/// </summary>
	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	/// <summary>
	/// URL and target path are wide strings. p4 is an IBindStatusCallback that receives progress,
	/// and the result is an HRESULT. DeleteUrlCacheEntryW below removes a URL's entry from the
	/// WinINet cache.
	/// </summary>
	[DllImport("URLMON.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int URLDownloadToFileW(IUnknown* p0, char* p1, char* p2, uint p3, IBindStatusCallback* p4);

	[DllImport("WININET.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteUrlCacheEntryW(char* p0);

	/// <summary>
	/// GetTempPathW writes a directory of at most p0 characters into p1 and returns its length.
	/// GetTempFileNameW builds a name inside that directory, and with p2 equal to 0 it also creates
	/// the file.
	/// </summary>
	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetTempFileNameW(char* p0, char* p1, uint p2, char* p3);

	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetTempPathW(uint p0, char* p1);

	/// <summary>
	/// Compares every byte of the two GUIDs with memcmp and maps the result to a C-style int: 1
	/// when equal, 0 otherwise. Both pointers must be non-null, and sizeof(_GUID) covers the full
	/// 16 bytes of a standard GUID.
	/// </summary>
	internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		return memcmp(rguid1, rguid2, (uint)sizeof(_GUID)) == 0 ? 1 : 0;
	}

	/// <summary>
	/// Gives the same 1 or 0 result as IsEqualGUID, which it calls directly.
	/// </summary>
	internal static unsafe int GuidEquals(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther);
	}

	internal static void EmptyFunction()
	{
	}

	/// <summary>
	/// Inverts GuidEquals: returns 1 when any byte differs and 0 when the GUIDs match.
	/// </summary>
	internal static unsafe int GuidNotEquals(_GUID* guidOne, _GUID* guidOther)
	{
		return GuidEquals(guidOne, guidOther) == 0 ? 1 : 0;
	}

	/// <summary>
	/// Always returns 0, whatever b is, including null.
	/// </summary>
	internal static unsafe int GetValidatorOffset(melveLia.Medulla.pProductActivation.d.T_OnlinePAValidatorV1* b)
	{
		return 0;
	}

	/// <summary>
	/// Returns the address 12 bytes past b, or null when b is null. A null validator therefore
	/// never turns into the small non-null address 12. Example: b at 2000 gives 2012.
	/// </summary>
	internal static unsafe IUnknown* GetValidatorUnknown(melveLia.Medulla.pProductActivation.d.T_OnlinePAValidatorV1* b)
	{
		return (IUnknown*)(b != null ? ((nint)b + (nint)12) : 0);
	}

	/// <summary>
	/// Sends b to acv as an IUnknown and hands the same pointer back, so the call can sit inside an
	/// expression. The cast does not change the address.
	/// </summary>
	internal static unsafe IProductActivationValidator* AddRefValidator(IProductActivationValidator* b)
	{
		acv((IUnknown*)b);
		return b;
	}

	/// <summary>
	/// Same pattern as AddRefValidator, for an IObjectName pointer.
	/// </summary>
	internal static unsafe IObjectName* AddRefObjectName(IObjectName* b)
	{
		acv((IUnknown*)b);
		return b;
	}

	/// <summary>
	/// Same pattern as AddRefValidator, for an IObjectIdentity pointer.
	/// </summary>
	internal static unsafe IObjectIdentity* AddRefObjectIdentity(IObjectIdentity* b)
	{
		acv((IUnknown*)b);
		return b;
	}

	/// <summary>
	/// Reinterprets b as the validator type with no offset adjustment before passing it to xt. b
	/// must already point at the start of that object.
	/// </summary>
	internal static unsafe void DestroyValidator(bm* b)
	{
		xt((melveLia.Medulla.pProductActivation.d.T_OnlinePAValidatorV1*)b);
	}

	/// <summary>
	/// Always 0, like GetValidatorOffset.
	/// </summary>
	internal static unsafe int GetRegistryBagOffset(melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag* b)
	{
		return 0;
	}

	/// <summary>
	/// Same null-preserving adjustment as GetValidatorUnknown, but 16 bytes instead of 12. A bag at
	/// 2000 gives 2016, and a null bag gives null.
	/// </summary>
	internal static unsafe IUnknown* GetRegistryBagUnknown(melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag* b)
	{
		return (IUnknown*)(b != null ? ((nint)b + (nint)16) : 0);
	}

	/// <summary>
	/// Reads the key handle stored 40 bytes into the bag. When it is non-null, the method closes
	/// the key and zeroes the slot, so a second call finds 0 and closes nothing.
	/// </summary>
	internal static unsafe void CloseRegistryKey(melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag* b)
	{
		if (*(HKEY__**)((nint)b + (nint)40) != null)
		{
			RegCloseKey(*(HKEY__**)((nint)b + (nint)40));
			*(int*)((nint)b + (nint)40) = 0;
		}
	}

	/// <summary>
	/// b is expected 12 bytes into the bag, so b - 12 is the bag's start and the CDisposeImpl sits
	/// at start + 36. With the bag at 2000, b is 2012, the CDisposeImpl is at 2036, and the key
	/// slot read by CloseRegistryKey is at 2040. The key is closed between adf and ade, and the
	/// result is always 0. This 12 differs from the 16 added by GetRegistryBagUnknown, so that
	/// function's result cannot be passed here.
	/// </summary>
	internal static unsafe int DisposeRegistryBag(melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag* b)
	{
		adf((CDisposeImpl*)((nint)b - 12 + (nint)36));
		// Passes the bag's start rather than b, because CloseRegistryKey reads its slot relative
		// to the start.
		CloseRegistryKey((melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag*)((nint)b - 12));
		ade((CDisposeImpl*)((nint)b - 12 + (nint)36));
		int result = 0;
		return result;
	}

	/// <summary>
	/// Uses the same b - 12 + 36 adjustment as DisposeRegistryBag. Both S_OK and S_FALSE count as
	/// success under an HRESULT success test, so callers must compare against S_OK to learn the
	/// answer.
	/// </summary>
	internal static unsafe int IsRegistryBagDisposed(melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag* b)
	{
		return adc((CDisposeImpl*)((nint)b - 12 + (nint)36)) ? (int)HRESULT_Enum.S_OK : (int)HRESULT_Enum.S_FALSE;
	}

	/// <summary>
	/// Routes through AddRefProductActivationBag, which ends in acv. The cast keeps the address
	/// unchanged.
	/// </summary>
	internal static unsafe IProductActivationWindowsRegistryBag* AddRefRegistryBag(IProductActivationWindowsRegistryBag* b)
	{
		AddRefProductActivationBag((IProductActivationBag*)b);
		return b;
	}

	/// <summary>
	/// Same acv pattern as the other AddRef helpers, for the Medulla IDisposable pointer.
	/// </summary>
	internal static unsafe melveLia.Medulla.IDisposable* AddRefDisposable(melveLia.Medulla.IDisposable* b)
	{
		acv((IUnknown*)b);
		return b;
	}

	internal static unsafe IProductActivationBag* AddRefProductActivationBag(IProductActivationBag* b)
	{
		acv((IUnknown*)b);
		return b;
	}

	/// <summary>
	/// Like DestroyValidator: b is reinterpreted as the bag type without adjustment and handed to
	/// yr.
	/// </summary>
	internal static unsafe void DestroyRegistryBag(ce* b)
	{
		yr((melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag*)b);
	}

	/// <summary>
	/// Returns true in any of three cases, checked in order: __native_dllmain_reason is -1
	/// (uint.MaxValue), __native_vcclrit_reason is not -1, or __native_dllmain_reason is neither 0
	/// nor 1. Example: a dllmain reason of 1 with a vcclrit reason of -1 gives false, while a
	/// dllmain reason of 3 with the same vcclrit reason gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		int num;
		if (__native_dllmain_reason == unchecked((uint)(-1)))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		if ((byte)num == 0)
		{
			return true;
		}
		int num2;
		if (__native_vcclrit_reason == unchecked((uint)(-1)))
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		if ((byte)num2 != 0)
		{
			return true;
		}
		int num3;
		if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
		{
			num3 = 1;
		}
		else
		{
			num3 = 0;
		}
		return (byte)num3 != 0;
	}

	/// <summary>
	/// Ignores cookie, passes a boxed constant to GC.KeepAlive and always returns 0. It has the
	/// same void*-to-int shape as NativeExitCallback.
	/// </summary>
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(2147483647);
		return 0;
	}

	/// <summary>
	/// The || short-circuits, so zu(), ri and the startup state are only read when the first clause
	/// is false. The second clause needs __native_startup_state to be __uninitialized, which
	/// NativeExitCallback restores when rm was set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (zt() && !rg) || (zu() && !ri && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// With initializedFlag at 0, DomainUnload skips its whole body until something sets the flag
	/// again.
	/// </summary>
	internal static void ResetInitialized()
	{
		initializedFlag = 0;
	}

	/// <summary>
	/// Clearing this lets the next DomainUnload win the Interlocked.Exchange and run the exit path
	/// again.
	/// </summary>
	internal static void ResetUninitialized()
	{
		uninitializedFlag = 0;
	}

	internal static void ResetDefaultDomain()
	{
		defaultDomainFlag = false;
	}

	/// <summary>
	/// Idle is the resting stage value. ResetNative, ResetPerAppDomain and ResetVtables do the same
	/// for their own fields.
	/// </summary>
	internal static void ResetPerProcess()
	{
		initializedPerProcess = global::c.Progress.State.Idle;
	}

	internal static void ResetNative()
	{
		initializedNative = global::c.Progress.State.Idle;
	}

	internal static void ResetPerAppDomain()
	{
		initializedPerAppDomain = global::c.Progress.State.Idle;
	}

	internal static void ResetVtables()
	{
		initializedVtables = global::c.Progress.State.Idle;
	}

	/// <summary>
	/// Stores this stage's failure text in b's handle before calling zw. If Initialize's handler
	/// catches a failure from this stage, that text is what adm reports. The cast to cm* treats the
	/// first four bytes of b as the handle slot.
	/// </summary>
	internal unsafe static void InitializeDefaultDomain(global::c.LanguageSupport* b)
	{
		SetHandleTarget((cm*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		zw();
	}

	/// <summary>
	/// Sets its own failure text first, then registers the static DomainUnload method as the
	/// handler passed to adp.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(global::c.LanguageSupport* b)
	{
		SetHandleTarget((cm*)b, "The C++ module failed to load during registration for the unload events.\n");
		adp(new EventHandler(DomainUnload));
	}

	/// <summary>
	/// Cleanup uses this wrapper. DomainUnload calls _app_exit_callback directly instead, with the
	/// same effect.
	/// </summary>
	internal static void CallAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// _exit_callback runs first, then rg is cleared. Only when rm is set does the method call
	/// _cexit, put the startup state back to __uninitialized and clear rm, so _cexit runs at most
	/// once each time rm is set. Clearing ri at the end, together with the restored state, lets the
	/// second clause of NeedsInitialization hold again. The method always returns 0.
	/// </summary>
	internal unsafe static int NativeExitCallback(void* cookie)
	{
		_exit_callback();
		rg = false;
		if (rm)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			rm = false;
		}
		ri = false;
		return 0;
	}

	/// <summary>
	/// The body runs at most once each time the flags allow it. initializedFlag must be nonzero,
	/// and the Exchange must find uninitializedFlag at 0 while setting it to 1, so a repeated or
	/// concurrent unload finds 1 and returns. The decrement result is taken before
	/// _app_exit_callback runs. Example: moduleCount at 2 drops to 1 and aan is skipped, while
	/// moduleCount at 1 drops to 0 and aan runs after the callback.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (initializedFlag != 0 && Interlocked.Exchange(ref uninitializedFlag, 1) == 0)
		{
			bool last = Interlocked.Decrement(ref moduleCount) == 0;
			_app_exit_callback();
			if (last)
			{
				aan();
			}
		}
	}

	/// <summary>
	/// Takes back the moduleCount increment made by Initialize, runs the app exit callback, and calls
	/// aan if the count reached zero. Anything thrown along the way is not rethrown; it goes to ado
	/// together with innerException, the error that led to cleanup.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(global::c.LanguageSupport* b, Exception innerException)
	{
		try
		{
			bool last = Interlocked.Decrement(ref moduleCount) == 0;
			CallAppExitCallback();
			if (last)
			{
				aan();
			}
		}
		catch (Exception arg)
		{
			ado(innerException, arg);
		}
		catch
		{
			// Catches thrown objects that are not Exception instances, so ado then gets null as
			// its second argument.
			ado(innerException, null);
		}
	}

	/// <summary>
	/// Sets the generic failure text, counts this module in moduleCount, then calls aak(b). If
	/// anything throws, Cleanup runs only when the count was actually taken, so moduleCount is never
	/// lowered for an increment that did not happen. adm then reports the text currently held in b's handle,
	/// together with the exception or null.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Initialize(global::c.LanguageSupport* b)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((cm*)b, "The C++ module failed to load.\n");
			// The empty try with the work in finally is the constrained-region pattern. A thread
			// abort cannot interrupt a finally block, so the increment and flag = true happen
			// together or not at all.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref moduleCount);
				flag = true;
			}
			aak(b);
		}
		catch (Exception e)
		{
			if (flag)
			{
				Cleanup(b, e);
			}
			// The text read back is whatever the last SetHandleTarget left, so a failure inside a
			// later stage reports that stage's message, not this method's.
			adm(GetHandleTarget((cm*)b), e);
		}
		catch
		{
			if (flag)
			{
				Cleanup(b, null);
			}
			adm(GetHandleTarget((cm*)b), null);
		}
	}

	/// <summary>
	/// Gives b its GCHandle slot before any SetHandleTarget call. DestructLanguageSupport frees it.
	/// Returns b so construction can be chained.
	/// </summary>
	internal unsafe static global::c.LanguageSupport* ConstructLanguageSupport(global::c.LanguageSupport* b)
	{
		AllocateHandle((cm*)b);
		return b;
	}

	/// <summary>
	/// Frees the handle made by ConstructLanguageSupport. After this, GetHandleTarget and
	/// SetHandleTarget must not be used on b until it is constructed again.
	/// </summary>
	internal unsafe static void DestructLanguageSupport(global::c.LanguageSupport* b)
	{
		FreeHandle((cm*)b);
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its value as an int in the first four
	/// bytes of b. That handle keeps any string set later alive until FreeHandle runs.
	/// IntPtr.ToInt32 throws OverflowException if the handle value does not fit in 32 bits.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static cm* AllocateHandle(cm* b)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)b = intPtr.ToInt32();
		return b;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored int, frees it and zeroes the slot. A second call on
	/// the same b would rebuild a handle from 0, and GCHandle.Free on an unallocated handle throws
	/// InvalidOperationException.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(cm* b)
	{
		GCHandle value = (GCHandle)new IntPtr(*(int*)b);
		value.Free();
		*(int*)b = 0;
	}

	/// <summary>
	/// Replaces the handle's target with t, leaving the previous string free to be collected.
	/// Returns b so calls can be chained.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static cm* SetHandleTarget(cm* b, string t)
	{
		GCHandle value = (GCHandle)new IntPtr(*(int*)b);
		value.Target = t;
		return b;
	}

	/// <summary>
	/// The target is cast to string. It is null if no target has been set since AllocateHandle.
	/// </summary>
	internal unsafe static string GetHandleTarget(cm* b)
	{
		GCHandle value = (GCHandle)new IntPtr(*(int*)b);
		return (string)value.Target;
	}

	/// <summary>
	/// Returns the GCHandle struct boxed as a ValueType, or null when no handle value is stored.
	/// The box is a copy, so nothing done through it changes lockObjectHandle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockObject()
	{
		if (lockObjectHandle != null)
		{
			return (ValueType)GCHandle.FromIntPtr(new IntPtr(lockObjectHandle));
		}
		return null;
	}

	/// <summary>
	/// Tests the result of aba() against null, not lockObjectHandle directly.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return aba() != null;
	}

	/// <summary>
	/// On the first acquire, when HasLockObject is false, it creates a fresh object, clears
	/// lockObjectHandle, passes the object to aaz and resets lockCount to 0. Every call then adds
	/// one to lockCount. Example: three calls leave lockCount at 3, and ReleaseLock must run three
	/// times before abb is called.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void AcquireLock()
	{
		if (!HasLockObject())
		{
			object obj = new object();
			lockObjectHandle = null;
			aaz(obj);
			lockCount = 0;
		}
		lockCount++;
	}

	/// <summary>
	/// Always acquires first, then reports whether a lock object exists afterward. The exit-list
	/// initializers test this result.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryAcquireLock()
	{
		AcquireLock();
		return HasLockObject();
	}

	/// <summary>
	/// abb runs only on the release that brings lockCount to exactly 0. A release without a
	/// matching acquire takes the count to -1, and abb is not called.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		lockCount--;
		if (lockCount == 0)
		{
			abb();
		}
	}

	/// <summary>
	/// Only when TryAcquireLock reports true does it allocate 128 bytes of unmanaged memory, store
	/// the encoded address in both __onexitbegin_m and __onexitend_m, set __exit_list_size to 32 and
	/// return 1. Otherwise it returns 0 and changes nothing. In a 32-bit process, where a function pointer takes four bytes, 32 entries
	/// fill the 128 bytes exactly.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		if (TryAcquireLock())
		{
			// The block's address is encoded before it is stored, so __onexitbegin_m and
			// __onexitend_m never hold a directly usable address.
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(Marshal.AllocHGlobal(128).ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Builds the app-domain exit list the same way as _initatexit_m, but into the fixed-address
	/// fields. Begin and end both get the encoded address of a new 128-byte block, and the capacity
	/// becomes 32. The result is 1 on both paths.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (TryAcquireLock())
		{
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(Marshal.AllocHGlobal(128).ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Finds the module through typeof(c.ThisModule), so the handle belongs to the module that
	/// contains that type.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(global::c.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer's numeric value as a metadata token, resolves it to a method in this
	/// module, and returns the native entry point from GetFunctionPointer. A value that is not a
	/// method token of this module makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		return (delegate*<void*>)methodHandle.GetFunctionPointer().ToPointer();
	}

	/// <summary>
	/// Reads the standard GUID layout in machine byte order: a 32-bit value at offset 0, two 16-bit
	/// values at 4 and 6, and eight single bytes at 8 through 15. This matches the parameter order
	/// of the System.Guid constructor.
	/// </summary>
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	/// <summary>
	/// With a null obj, it returns the fixed code -2147467261 and writes 0 into the first four
	/// bytes at ppv. Otherwise it converts the native GUID with ToGuid, passes obj.QueryInterface
	/// the address ppv wrapped in an IntPtr, and returns that call's result unchanged.
	/// </summary>
	internal unsafe static int QueryComInterface(melveLia.MedullaClr.ComObject obj, _GUID* iid, void** ppv)
	{
		int result;
		if (obj == null)
		{
			result = -2147467261;
			*(int*)ppv = 0;
		}
		else
		{
			IntPtr intPtr = new IntPtr(ppv);
			Guid iid2 = ToGuid(iid);
			result = obj.QueryInterface(iid2, ref intPtr);
		}
		return result;
	}

	/// <summary>
	/// Throws NullReferenceException for a null pointer instead of wrapping it. Otherwise the
	/// ComObject receives the raw address, and no reference count change is made here.
	/// </summary>
	internal unsafe static melveLia.MedullaClr.ComObject WrapComObject(IUnknown* unkObject)
	{
		if (unkObject == null)
		{
			throw new NullReferenceException("unkObject");
		}
		IntPtr position = new IntPtr(unkObject);
		return new melveLia.MedullaClr.ComObject(position);
	}

	/// <summary>
	/// Passes Value, Step and Scale to adw in that order. ToUnitTimeCode, ToActivationTimeCode and
	/// ConvertTimeCode(TimeCode) do the same through aho, ahu and aiq.
	/// </summary>
	internal static TimeCode_Type ToMediaTimeCode(TimeCode tc)
	{
		return adw(tc.Value, tc.Step, tc.Scale);
	}

	/// <summary>
	/// Each Release...Ptr method reinterprets b as the type its extern takes, without moving the
	/// address, and passes it on. b must point at the start of that wrapper.
	/// </summary>
	internal unsafe static void ReleaseEnginePtr(dg* b)
	{
		aec((dp*)b);
	}

	internal unsafe static void ReleaseMediaPtr(dh* b)
	{
		ady((dm*)b);
	}

	internal unsafe static void ReleaseMercalliEnginePtr(dr* b)
	{
		ael((du*)b);
	}

	internal unsafe static void ReleaseMercalliUnitPtr(ds* b)
	{
		aeq((dw*)b);
	}

	internal unsafe static void ReleaseMercalliOperatingPtr(dt* b)
	{
		aew((dy*)b);
	}

	/// <summary>
	/// Same shape as the Release...Ptr methods, for CMediaSettings passed to agw as ab*.
	/// </summary>
	internal unsafe static void DestructMediaSettings(CMediaSettings* b)
	{
		agw((ab*)b);
	}

	internal unsafe static void ReleaseSplitscreenPtr(ec* b)
	{
		afl((ed*)b);
	}

	/// <summary>
	/// Returns a copy of size bytes from _data behind one leading byte. ptr starts one byte before
	/// _data and the loop reads ptr + num for num from 1 to size, so array[i] = _data[i - 1].
	/// Example: size 3 over bytes 7, 8, 9 gives {1, 7, 8, 9}, and size 0 gives {1} without touching
	/// _data. size must be at least 0: -1 creates an empty array, and the final write then throws
	/// IndexOutOfRangeException.
	/// </summary>
	internal unsafe static byte[] ToPrefixedBytes(void* _data, int size)
	{
		byte[] array = new byte[size + 1];
		if (0 < size)
		{
			int num = 1;
			void* ptr = (void*)((nint)_data - 1);
			int num2 = size;
			// num2 counts the bytes still to copy, and the loop ends when the pre-decrement brings
			// it to 0.
			do
			{
				array[num] = *(byte*)((nint)ptr + num);
				num++;
			}
			while ((uint)(--num2) > (uint)(nint)0);
		}
		// The prefix byte is written after the copy and is always 1.
		array[0] = 1;
		return array;
	}

	internal static TimeCode_Type ToUnitTimeCode(TimeCode tc)
	{
		return aho(tc.Value, tc.Step, tc.Scale);
	}

	internal unsafe static void ReleaseEnumeratorPtr(ep* b)
	{
		ahq((eq*)b);
	}

	internal static TimeCode_Type ToActivationTimeCode(TimeCode tc)
	{
		return ahu(tc.Value, tc.Step, tc.Scale);
	}

	internal unsafe static void ReleaseVideoStreamPtr(es* b)
	{
		aid((ew*)b);
	}

	internal unsafe static void ReleaseCounterPtr(et* b)
	{
		aih((ex*)b);
	}

	internal unsafe static void ReleaseFeatureProviderPtr(eu* b)
	{
		ail((ez*)b);
	}

	/// <summary>
	/// Reads three consecutive 64-bit values at offsets 0, 8 and 16 and passes them to the TimeCode
	/// constructor in that order. This is the same order the converters above use when passing
	/// Value, Step and Scale outward.
	/// </summary>
	internal unsafe static TimeCode ConvertTimeCode(TimeCode_Type* tc)
	{
		return new TimeCode(*(long*)tc, ((long*)tc)[1], ((long*)tc)[2]);
	}

	/// <summary>
	/// Overloaded by parameter type: a TimeCode_Type pointer becomes a managed TimeCode, while a
	/// TimeCode value goes out through aiq.
	/// </summary>
	internal static TimeCode_Type ConvertTimeCode(TimeCode tc)
	{
		return aiq(tc.Value, tc.Step, tc.Scale);
	}

	/// <summary>
	/// Compares the two GUIDs as four 32-bit words instead of through memcmp. The inner expression
	/// is 1 as soon as any word differs, and the outer test flips it, so equal GUIDs give 1 and
	/// others give 0, the same values IsEqualGUID returns. Later words are not read once one
	/// differs.
	/// </summary>
	internal unsafe static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		return ((*(int*)rguid1 != *(int*)rguid2 || *(int*)((nint)rguid1 + 4) != *(int*)((nint)rguid2 + 4) || *(int*)((nint)rguid1 + 8) != *(int*)((nint)rguid2 + 8) || *(int*)((nint)rguid1 + 12) != *(int*)((nint)rguid2 + 12)) ? 1 : 0) == 0 ? 1 : 0;
	}

	/// <summary>
	/// The C runtime start-up state of the native half: module counter, stage flags, exit-list
	/// pointers and the reasons DllMain and the CLR start-up were entered with.
	/// </summary>
	[FixedAddressValueType]
	internal static int moduleCount;

	[FixedAddressValueType]
	internal static bool rg;

	[FixedAddressValueType]
	internal static bool ri;

	[FixedAddressValueType]
	internal static bool rm;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_m;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_m;

	[FixedAddressValueType]
	internal static uint __exit_list_size;

	[FixedAddressValueType]
	internal static uint __native_dllmain_reason;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason;

	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// Module handle of the activation support library; FastForwardPA.AddSerial frees it before the
	/// key tool runs, and clears it together with dt.
	/// </summary>
	internal static unsafe HINSTANCE__* gb_melveliaPaSupportLibrary;

	internal static int dt;

	[DllImport("KERNEL32.DLL", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FreeLibrary(HINSTANCE__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _exit_callback();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _app_exit_callback();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aak(global::c.LanguageSupport* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void aan();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void aaz(object p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static object aba();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void abb();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public extern static bool zt();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public extern static bool zu();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void zw();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void xt(melveLia.Medulla.pProductActivation.d.T_OnlinePAValidatorV1* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void yr(melveLia.Medulla.pProductActivation.f.T_ProductActivationWindowsRegistryBag* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void si(NativeTransferHelper* p0, NativeTransferHelper* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void sh(NativeLinkHelper* p0, NativeLinkHelper* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void oz(NativeCopyHelper* p0, NativeCopyHelper* p1);

	/// <summary>
	/// Switches the native core's verbose mode (84 verbose, 85 debug).
	/// </summary>
	internal static void SetNativeVerboseMode(uint mode)
	{
		melveLia.Medulla.Native.NativeCore.VerboseMode = mode;
	}
}
