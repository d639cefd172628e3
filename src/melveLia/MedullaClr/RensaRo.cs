/*
 * Static helpers that link native COM pointers to managed code: they turn a native GUID pointer
 * into a Guid, release runtime-callable wrappers and dispose ComObject wrappers, and they hold
 * process-wide flags for verbose tracing and an unlimited switch. ActivateVerbose and
 * ActivateDebug pass a level to native code and then set the static verbose flag. SetVerboseClr
 * changes only the managed flag, and VerboseWriteLine checks that flag before writing to Trace.
 * The std struct passes a pair of pointers to a native helper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    internal struct NativeCopyHelper
    {
        [SpecialName]
        public unsafe static void Assign(NativeCopyHelper* e, NativeCopyHelper* s)
        {
            Module1.oz(e, s);
        }
    }
}

namespace melveLia.MedullaClr
{
    public class Medulla
    {
        /// <summary>
        /// Shared by every caller in the process. ActivateVerbose, ActivateDebug and SetVerboseClr
        /// write it, and Verbose reads it.
        /// </summary>
        private static bool gbVerboseMode;
        private static bool gbUnlimited;

        /// <summary>
        /// Only static members are used, and the private constructor prevents anyone from making an
        /// instance.
        /// </summary>
        private Medulla()
        {
        }

        /// <summary>
        /// A zero pointer gives Guid.Empty instead of being dereferenced. Any other address is
        /// handed to Module1.ToGuid for conversion.
        /// </summary>
        public unsafe static Guid GuidFrom(IntPtr guidPtr)
        {
            void* pointer = guidPtr.ToPointer();
            Guid guid;
            if (pointer == null)
            {
                guid = System.Guid.Empty;
            }
            else
            {
                guid = Module1.ToGuid((_GUID*)pointer);
            }
            return guid;
        }

        /// <summary>
        /// Lowers the wrapper's count by one and then clears the caller's variable, so calling it
        /// again with the same variable does nothing. ReleaseComObject throws if the object is not
        /// a COM wrapper.
        /// </summary>
        public static void ReleaseObject(ref object obj)
        {
            if (obj != null)
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
        }

        /// <summary>
        /// ActivateVerbose and ActivateDebug each set the managed flag after a native call, and
        /// they differ only in the level passed, 84 or 85.
        /// </summary>
        public static void ActivateVerbose()
        {
            Module1.SetNativeVerboseMode(84u);
            gbVerboseMode = true;
        }

        public static void ActivateDebug()
        {
            Module1.SetNativeVerboseMode(85u);
            gbVerboseMode = true;
        }

        public static bool Verbose
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return gbVerboseMode;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ActivateVerbose();
            }
        }

        /// <summary>
        /// Does not touch the native verbose setting, so it can turn VerboseWriteLine off without
        /// calling native code.
        /// </summary>
        public static void SetVerboseClr([MarshalAs(UnmanagedType.U1)] bool value)
        {
            gbVerboseMode = value;
        }

        /// <summary>
        /// Disposes the object; null is ignored.
        /// </summary>
        public static void DisposeObject(ComObject obj)
        {
            if (obj != null)
            {
                obj.Dispose();
            }
        }

        /// <summary>
        /// Writes the line to the trace listeners while verbose mode is on.
        /// </summary>
        public static void VerboseWriteLine(string text)
        {
            if (Verbose)
            {
                System.Diagnostics.Trace.WriteLine(text);
            }
        }

        /// <summary>
        /// A plain process-wide flag with no native side effect.
        /// </summary>
        public static bool Unlimited
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return gbUnlimited;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                gbUnlimited = value;
            }
        }
    }
}
