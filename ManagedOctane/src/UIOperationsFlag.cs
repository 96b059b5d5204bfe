using System;

namespace ManagedOctane
{
    /// <summary>
    /// User-interface operation flags of an item. The values are the engine's own bits, passed
    /// through by number.
    /// </summary>
    [Flags]
    public enum UIOperationsFlag
    {
    }
}
