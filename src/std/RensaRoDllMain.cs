/*
 * Declares two native-interop helper structs in the std namespace. Their static methods pass a
 * pair of pointers unchanged to Module1.si and Module1.sh, and no other managed work is done.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    internal struct NativeTransferHelper
    {
        [SpecialName]
        public unsafe static void Transfer(NativeTransferHelper* e, NativeTransferHelper* s)
        {
            Module1.si(e, s);
        }
    }
}

namespace std
{
    [DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    internal struct NativeLinkHelper
    {
        [SpecialName]
        public unsafe static void Link(NativeLinkHelper* e, NativeLinkHelper* s)
        {
            Module1.sh(e, s);
        }
    }
}
