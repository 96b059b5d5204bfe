using System;
using System.Runtime.InteropServices;

using Octane;

namespace ManagedOctane
{
    /// <summary>
    /// Starts and stops the render engine for a plug-in. Starting activates the plug-in licence
    /// first, and the engine is started only when the activation succeeds.
    /// </summary>
    public static class ApiMode
    {
        /// <summary>
        /// Whether the engine has been started and not exited since.
        /// </summary>
        public static bool IsStarted
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return NativeOctaneInterface.apiModeIsStarted(); }
        }

        /// <summary>
        /// Activates the licence of the plug-in and starts the engine.
        /// </summary>
        /// <param name="pluginId">Identifier of the plug-in whose licence is activated.</param>
        /// <param name="headless">Specifies whether the engine runs without its own windows.</param>
        /// <param name="error">Why the engine did not start, or an empty string.</param>
        /// <returns>True, if the engine is started.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static unsafe bool Start(string pluginId, [MarshalAs(UnmanagedType.I1)] bool headless, out string error)
        {
            ActivationResult result;
            fixed (byte* id = ApiItem.ToUtf8(pluginId))
            {
                result = (ActivationResult)NativeOctaneInterface.apiModeActivate((sbyte*)id);
            }
            if (result != ActivationResult.Okay)
            {
                error = "The licence of the plug-in could not be activated: " + result;
                return false;
            }
            NativeOctaneInterface.apiModeStart(headless);
            error = String.Empty;
            return IsStarted;
        }

        /// <summary>
        /// Stops rendering and exits the engine.
        /// </summary>
        /// <param name="error">Why the engine could not exit, or an empty string.</param>
        /// <returns>True, if the engine is no longer started.</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool Exit(out string error)
        {
            NativeOctaneInterface.apiModeExit();
            error = IsStarted ? "The engine is still running." : String.Empty;
            return !IsStarted;
        }
    }

    /// <summary>
    /// Writes messages to the engine's log.
    /// </summary>
    public static class ApiLogManager
    {
        public static unsafe void Log(string text)
        {
            fixed (byte* t = ApiItem.ToUtf8(text))
            {
                NativeOctaneInterface.apiLogManagerLog((sbyte*)t);
            }
        }
    }
}
