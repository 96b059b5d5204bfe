using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    // Token: 0x02000176 RID: 374
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ObserverInfo
    {
        private long alignment;
    }
}
