/*
 * An opaque sixteen-byte native struct whose single long field gives it eight-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ObserverInfo
    {
        private long alignment;
    }
}
