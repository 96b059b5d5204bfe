/*
 * Exposes static entry points that take primitive values and raw C string pointers, convert them
 * to managed values and forward them to OctaneUIManager. Initialize must run first: it hooks
 * assembly resolution to the folder holding the executing assembly and sets the flag that many of
 * the forwarding methods check. Before that, those methods do nothing or return fixed defaults.
 * Several calls catch exceptions and show them in a message box so they do not propagate to the
 * caller.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using OctaneUI;

internal class Bootstrap
{
    private static bool _initialized = false;
    private static string _assemblyPath;

    public unsafe static void* _masterShader = null;

    /// <summary>
    /// Resolves a failed assembly load by comparing the requested simple name with the references
    /// of the executing assembly. For example, a request for "OctaneUI, Version=…" gives
    /// "OctaneUI", which loads _assemblyPath\OctaneUI.dll. Names not in that reference list return
    /// null, so the load still fails.
    /// </summary>
    public static System.Reflection.Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
    {
        AssemblyName[] refs = System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies();
        string resolved = String.Empty;
        for (int i = 0; i < refs.Length; ++i)
        {
            // The simple name is the text before the first comma of the full name.
            var shortName = refs[i].FullName.Substring(0, refs[i].FullName.IndexOf(","));
            var shortArg = args.Name.Split(',')[0];
            if (shortName == shortArg)
            {
                resolved = _assemblyPath + "\\" + shortArg + ".dll";
                break;
            }
        }

        if (string.IsNullOrEmpty(resolved))
            return null;

        return System.Reflection.Assembly.LoadFrom(resolved);
    }

    public static bool Initialized
    {
        get
        {
            return _initialized;
        }
    }

    public static void Initialize()
    {
        if (!_initialized)
        {
            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
                _assemblyPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // The flag is set only when both steps above succeed, so a failed Initialize can
                // be tried again on a later call.
                _initialized = true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
    }

    public static void OpenRenderWindow()
    {
        try
        {
            OctaneUIManager.OpenRenderWindow();
        }
        catch (Exception ex)
        {
            var thread = System.Threading.Thread.CurrentThread;
            // Thread name, apartment state and background flag go into the message because window
            // creation depends on the calling thread.
            System.Windows.MessageBox.Show(String.Format("Error occured opening Octane Render Window: threadName='{0}', appartmentState='{1}', isBackground='{2}', {3}", thread.Name, thread.GetApartmentState(), thread.IsBackground, ex.Message));
        }
    }

    public static void OpenSettings()
    {
        try
        {
            OctaneUIManager.OpenRenderSettings();
        }
        catch (Exception ex)
        {
            System.Windows.MessageBox.Show(ex.ToString());
        }
    }

    public static void CloseWindows()
    {
        try
        {
            OctaneUIManager.CloseWindows();
        }
        catch (Exception ex)
        {
            System.Windows.MessageBox.Show(ex.ToString());
        }
    }

    public static void SetTime(int tick, int totalTicks, int ticksPerFrame)
    {
        if (_initialized)
        {
            try
            {
                OctaneUIManager.SetTime(tick, totalTicks, ticksPerFrame);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
    }

    public static void SetAutoFocus(bool enabled)
    {
        if (_initialized)
        {
            try
            {
                OctaneUIManager.SetAutoFocus(enabled);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
    }

    public static void UpdateCameraList()
    {
        if (_initialized)
            OctaneUIManager.UpdateCameraList();
    }

    /// <summary>
    /// Each sbyte* is read as a zero-terminated byte string. fileType is cast to SaveFileType
    /// without a range check.
    /// </summary>
    public unsafe static void LoadAnimationSettings(uint fileType, sbyte* filePrefix, sbyte* imageDirectory, bool cameraMotionBlur, bool objectMotionBlur)
    {
        if (_initialized)
            OctaneUIManager.LoadAnimationSettings((SaveFileType)fileType, new string(filePrefix), new string(imageDirectory), cameraMotionBlur, objectMotionBlur);
    }

    /// <summary>
    /// Both strings are copied from their pointers before forwarding, so the callee never holds the
    /// caller's buffers.
    /// </summary>
    public unsafe static void LoadTaskSettings(uint taskId, bool enabled, sbyte* executable, sbyte* arguments, uint count)
    {
        if (_initialized)
            OctaneUIManager.LoadTaskSettings(taskId, enabled, new string(executable), new string(arguments), count);
    }
    public static bool HighResTrees()
    {
        if (_initialized)
            return OctaneUIManager.HighResTrees;
        return true;
    }
    /// <summary>
    /// The defaults used before Initialize grow tenfold per size: 0.04, 0.4, 4.0 and 40.0.
    /// </summary>
    public static float ThinHair()
    {
        if (_initialized)
            return OctaneUIManager.ThinHair;
        return 0.04f;
    }

    public static float MediumHair()
    {
        if (_initialized)
            return OctaneUIManager.MediumHair;
        return 0.4f;
    }

    public static float LargeHair()
    {
        if (_initialized)
            return OctaneUIManager.LargeHair;
        return 4.0f;
    }

    public static float VeryLargeHair()
    {
        if (_initialized)
            return OctaneUIManager.VeryLargeHair;
        return 40.0f;
    }
    public static void ChangesPending(bool isSetTime)
    {
        if (_initialized)
            OctaneUIManager.ChangesPending(isSetTime);
    }
    /// <summary>
    /// Inversion flips every bit, so 200 becomes 55. A brightness below 1 then scales the value and
    /// truncates the fraction, so 55 at 0.5 becomes 27. A brightness of 1 or more leaves the value
    /// unchanged.
    /// </summary>
    public static byte Process(byte value, bool invert, float brightness)
    {
        if (invert)
            value = (byte)~value;

        if (brightness < 1.0f)
            value = (byte)((uint)((double)value * brightness) & 255u);

        return value;
    }
    public unsafe static void DelayEditMasterShader(void* masterShader, bool useNodeEditor)
    {
        OctaneUIManager.DelayEditMasterShader(new IntPtr(masterShader), useNodeEditor);
    }

    public static uint OctanePluginVersion()
    {
        return (uint)OctaneUIManager.OctanePluginVersion();
    }
    public static void RenderPassesChanged()
    {
        OctaneUIManager.RenderPassesChanged();
    }

    /// <summary>
    /// The returned ANSI copy is allocated with CoTaskMem, so the caller owns it and must free it
    /// with CoTaskMemFree. A null result from the dialog comes back as a null pointer.
    /// </summary>
    public unsafe static sbyte* SelectFiles(sbyte* dialogTitle, sbyte* extensionFilter)
    {
        var raw = FileUtilities.SelectFiles(new string(dialogTitle), new string(extensionFilter));
        IntPtr mem;
        if (raw == null)
        {
            mem = IntPtr.Zero;
        }
        else
        {
            mem = Marshal.StringToCoTaskMemAnsi(raw);
        }
        return (sbyte*)mem.ToPointer();
    }
}
