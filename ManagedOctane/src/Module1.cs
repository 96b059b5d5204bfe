/*
 * Keeps one shared lock object alive by reference count and sets up two exit lists, one for the
 * module and one for the application domain. Each list is a 256-byte unmanaged block: its start is
 * stored in encoded form, and its end pointer starts equal to the start. AllocGlobalLock creates
 * the lock on first use, and DeallocGlobalLock clears it once the count drops back to zero.
 * Monitor-based entry and exit always go through that same object. Method tokens are resolved to
 * callable function pointers through this module's handle.
 */
using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace ManagedOctane;

internal static class ModuleStartup
{
    /// <summary>
    /// ThisModule has no members; it only supplies a type whose Module identifies this module in
    /// GetThisModuleHandle.
    /// </summary>
    internal class ThisModule
    {
    }
}

internal partial class Module1
{
    /// <summary>
    /// Begin and end start as the same encoded pointer, so a list with begin equal to end holds no
    /// entries.
    /// </summary>
    internal static unsafe delegate*<void>* __onexitbegin_m;

    internal static unsafe delegate*<void>* __onexitend_m;

    internal static ulong __exit_list_size_m;

    private static object _lock;

    internal static object GetLock()
    {
        return _lock;
    }

    internal static void SetLock(object value)
    {
        _lock = value;
    }

    internal static void ClearLock()
    {
        _lock = null;
    }

    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    internal static unsafe delegate*<void>* __onexitend_app_domain;

    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Raised by each AllocGlobalLock and lowered by each DeallocGlobalLock; reset to 0 whenever a
    /// new lock object is created.
    /// </summary>
    internal static int lockRefCount;

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public unsafe static extern void* EncodePointer(void* Ptr);

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        return GetLock() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockRef()
    {
        // Only the first caller creates the lock, and later callers just raise the count; two
        // AddLockRef calls give 2, so the lock survives until two RemoveLockRef calls.
        if (!IsLockInitialized())
        {
            SetLock(new object());
            lockRefCount = 0;
        }
        lockRefCount++;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void RemoveLockRef()
    {
        lockRefCount--;
        // Clearing at exactly zero means a later AddLockRef creates a fresh object.
        if (lockRefCount == 0)
        {
            ClearLock();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(GetLock());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLock());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterGlobalLock()
    {
        bool result = false;
        // Returns false without blocking when no lock exists, instead of passing null to
        // Monitor.Enter, which throws.
        if (IsLockInitialized())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitGlobalLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AllocGlobalLock()
    {
        AddLockRef();
        return IsLockInitialized();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DeallocGlobalLock()
    {
        RemoveLockRef();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        int result = 0;
        if (AllocGlobalLock())
        {
            // With 8-byte function pointers, 256 bytes hold 32 entries, the capacity stored below.
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            // EncodePointer stores the start in encoded form, so it must be decoded before being
            // dereferenced.
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32uL;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        if (AllocGlobalLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ModuleStartup.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The pointer's value is read as a metadata token, truncated to int and resolved within
        // this module.
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
