/*
 * Wraps raw COM interface pointers for managed callers and manages the lifetime of the native
 * master bootstrap. ComObject adds its own reference when it is built and gives it back once
 * through Dispose, after which GetWrapperObject throws. MedullaCLSID fills static class
 * identifiers when the type is first used, and MasterBootstrap uses one of them to create its
 * native instance. If the working directory differs from the assembly's folder, MasterBootstrap
 * makes that folder the only native scan folder, and its Cleanup releases its pointers once,
 * guarded by a flag.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

namespace melveLia.MedullaClr
{
    public partial class ComObject : IDisposable
    {
        /// <summary>
        /// Set to null once it is released; ReleaseUnknown and GetWrapperObject test for that.
        /// </summary>
        unsafe private IUnknown* Object;

        /// <summary>
        /// Holds the interface pointer and takes a reference on it.
        /// </summary>
        public unsafe ComObject(IntPtr unknown)
        {
            // Keeps the pointer and adds a reference, so this wrapper owns one count apart from
            // the caller's.
            Object = (IUnknown*)unknown.ToPointer();
            Marshal.AddRef(unknown);
        }

        /// <summary>
        /// Asks the object for the interface iid and writes the answer into the slot that ppv
        /// points at; returns the HRESULT.
        /// </summary>
        public unsafe int QueryInterface(Guid iid, ref IntPtr ppv)
        {
            IntPtr result;
            // Marshal.QueryInterface returns the HRESULT instead of throwing, and on success the
            // result holds a reference that the receiver must release. ppv is used as the address
            // of an IntPtr slot, so it must point at writable memory.
            int hr = Marshal.QueryInterface(new IntPtr((void*)Object), ref iid, out result);
            *(IntPtr*)ppv.ToPointer() = result;
            return hr;
        }

        /// <summary>
        /// Releases the held reference once and clears the pointer.
        /// </summary>
        private unsafe void ReleaseUnknown()
        {
            // The null test makes repeated calls harmless, so Dispose can run more than once.
            if (Object != null)
            {
                Marshal.Release(new IntPtr((void*)Object));
                Object = null;
            }
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnknown();
        }

        public unsafe object GetWrapperObject()
        {
            if (Object == null)
            {
                throw new NullReferenceException("Object");
            }
            // The runtime-callable wrapper holds its own reference, separate from the one this
            // class releases.
            return Marshal.GetObjectForIUnknown(new IntPtr((void*)Object));
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseUnknown, so the pointer is released whether disposal is
            // explicit or comes from finalization.
            if (disposing)
            {
                ReleaseUnknown();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the release so the runtime does not finalize an object that is already
            // cleaned up.
            System.GC.SuppressFinalize(this);
        }
    }

    public class MedullaCLSID
    {
        private MedullaCLSID()
        {
        }

        // Public Fields
        public static Guid GlobalCriticalSection;
        public static Guid GlobalSingleton;
        public static Guid NodeList;
        public static Guid UnsafeNodeList;
        public static Guid LockableNodeList;
        public static Guid Value;
        public static Guid ReadOnlyValue;
        public static Guid GlobalObjectFactory;
        public static Guid UnsafeDictionaryGUID;
        public static Guid DictionaryGUID;
        public static Guid LockableDictionaryGUID;
        public static Guid ValueSet;
        public static Guid UnsafeValueSet;
        public static Guid LockableValueSet;
        public static Guid DirectoryService;
        public static Guid ClassRegisterService;
        public static Guid MemoryAllocator;
        public static Guid ClsidRegistry;
        public static Guid MasterBootstrap;

        // Constructors
        static MedullaCLSID()
        {
            // Assigned once, before any field is first read. The fields are not read-only, so a
            // later write changes them for every user in the process.
            GlobalCriticalSection = new Guid(683606085, 27795, 16598, 0xaf, 0x9e, 0xf3, 0x18, 0xb6, 0xde, 0x27, 0xa4);
            GlobalSingleton = new Guid(2953412523, 0x7b89, 0x4496, 0xb5, 9, 40, 0x1f, 0xbc, 0x40, 0x2b, 0x56);
            NodeList = new Guid(3400954026, 62983, 20443, 0x9a, 0x90, 0x80, 0xad, 0x49, 0x65, 0xa7, 0x32);
            UnsafeNodeList = new Guid(755035735, -17360, 17578, 0xb8, 0x3d, 1, 0xa7, 0x25, 0x54, 0x75, 160);
            LockableNodeList = new Guid(2616656073, 5771, 18781, 0xa4, 0x22, 0x53, 0x13, 0x44, 190, 0x1c, 70);
            Value = new Guid(3950270069, 1309, 18531, 0xbb, 0xab, 160, 0xec, 0x18, 0x7c, 0xf4, 0x25);
            ReadOnlyValue = new Guid(2382264673, 61626, 19082, 0x92, 2, 160, 0xaf, 0x7b, 0x9b, 0x0a, 0x57);
            GlobalObjectFactory = new Guid(3116876763, 20099, 19546, 0xbb, 0x81, 0xc7, 0x18, 0x84, 220, 0x79, 0x3d);
            UnsafeDictionaryGUID = new Guid(1262887169, 14395, 18485, 0xbb, 140, 0x7d, 0xde, 0xf8, 0xc9, 0x18, 0x5f);
            DictionaryGUID = new Guid(3498805019, 34478, 17929, 0x92, 0xee, 0xef, 0xc9, 11, 0xc1, 0xfc, 160);
            LockableDictionaryGUID = new Guid(4069896762, 60366, 20114, 0x9e, 0xc0, 180, 0x4c, 70, 0xc3, 0x73, 0xf7);
            ValueSet = new Guid(3008367852, 59307, 17468, 0xa3, 190, 0x18, 0x56, 0x4a, 0xdf, 0x92, 0x21);
            UnsafeValueSet = new Guid(3502032965, 0x12, 17038, 0xbd, 0x6d, 0xe0, 11, 0xd1, 0x4a, 0x95, 180);
            LockableValueSet = new Guid(2867403378, 13816, 18065, 0x95, 0x66, 11, 0xd4, 0xe4, 0xe7, 0xb0, 0xbd);
            DirectoryService = new Guid(2104459441, -24478, 20107, 150, 210, 0x3e, 0xf5, 0x74, 0xca, 0xd1, 160);
            ClassRegisterService = new Guid(2095637209, -28116, 16649, 0xb9, 50, 0x94, 0xe2, 0x55, 0xd7, 0x1a, 0x93);
            MemoryAllocator = new Guid(606402636, 8965, 16973, 0x9b, 21, 0xba, 0xc7, 0x74, 13, 0x86, 0xb6);
            ClsidRegistry = new Guid(4256995629, 11166, 19717, 130, 1, 0xa6, 0x7d, 0x16, 0x21, 0x8a, 0x3f);
            MasterBootstrap = new Guid(4010052972, 17405, 17090, 0x90, 0xc4, 0x5f, 0xc2, 130, 0xbd, 0x8b, 0x77);
        }
    }

    public partial class MasterBootstrap : IDisposable
    {
        // Private Fields
        unsafe private melveLia.Medulla.IMasterBootstrap* mMasterBootstrap;
        /// <summary>
        /// If set, it is released in Cleanup together with the bootstrap.
        /// </summary>
        unsafe private IUnknown* mAppObject;
        private bool mStarted;
        /// <summary>
        /// Set at the start of Cleanup so later calls return without releasing again.
        /// </summary>
        private bool mCleanuped;

        /// <summary>
        /// Creates the native master bootstrap and makes the application folder its scan folder.
        /// </summary>
        public unsafe MasterBootstrap()
        {
            // The IntPtr from CreateInstance is cast to the native interface and treated as owned;
            // Cleanup releases it. The folder step runs right after, so the scan path is set
            // before any caller uses the instance.
            mMasterBootstrap = (melveLia.Medulla.IMasterBootstrap*)melveLia.Medulla.Native.NativeCore.CreateInstance(MedullaCLSID.MasterBootstrap).ToPointer();
            AutoAddAppDirectory();
        }

        private unsafe melveLia.Medulla.Native.IMasterBootstrapFolders Folders
        {
            // Each read builds a runtime-callable wrapper over the bootstrap pointer and casts it
            // to the folders interface, which queries the native object for that interface.
            get { return (melveLia.Medulla.Native.IMasterBootstrapFolders)Marshal.GetObjectForIUnknown(new IntPtr(mMasterBootstrap)); }
        }

        private void ClearFolders()
        {
            Folders.ClearFolders();
        }

        private void AddFolder(String folder)
        {
            Folders.AddFolder(folder);
        }

        /// <summary>
        /// Releases the native bootstrap and the application object, once.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (!mCleanuped)
            {
                // The flag is set before anything is released, so the body runs only once even if
                // both disposal paths reach it.
                mCleanuped = true;
                if (mAppObject != null)
                {
                    Marshal.Release(new IntPtr(mAppObject));
                    mAppObject = null;
                }
                if (mMasterBootstrap != null)
                {
                    Marshal.Release(new IntPtr(mMasterBootstrap));
                    mMasterBootstrap = null;
                }
            }
        }

        // Private Methods
        private void DisposeManaged()
        {
            Cleanup();
        }

        /// <summary>
        /// Example: if the assembly is in C:\App and the current directory is C:\Data, a trace line
        /// is written, the folder list is cleared and C:\App is added. When the two paths are
        /// equal, the existing native list is kept.
        /// </summary>
        private void AutoAddAppDirectory()
        {
            String execPath;
            String curDirectory;
            System.Reflection.Assembly execAssembly = null;

            execPath = null;
            curDirectory = null;
            execAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            execPath = Path.GetDirectoryName(execAssembly.Location);
            curDirectory = Environment.CurrentDirectory;
            // An ordinal string comparison, so C:\App and c:\app count as different and still
            // reset the folders.
            if (curDirectory != execPath)
            {
                Medulla.VerboseWriteLine("ExecPath (" + execPath +
                        ") != CurPath (" + curDirectory +
                        "): set scan path");

                // Clearing first makes the assembly folder the only entry instead of one more in
                // the list.
                ClearFolders();
                AddFolder(execPath);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in Cleanup, whose flag keeps the release to a single time.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                Cleanup();
            }
        }


        // Public Methods
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Cleanup stops a second, finalizer-driven Dispose
            // call.
            System.GC.SuppressFinalize(this);
        }
    }
}
