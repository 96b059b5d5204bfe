/*
 * The example host: it plays the part of the 3D host application and its native plug-in half, and
 * no more. It fills the host's scene with cameras, starts the plug-in through Bootstrap and the
 * engine through OctaneUIManager, translates the scene into the engine's root graph, hands over
 * the document's settings, opens the render window and the render settings, passes the time and
 * cameras to them, and runs the WPF dispatcher until they close. Each step is printed; where WPF
 * is missing, as under Mono, the example stops at the first step that needs it and says so.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ManagedOctane;
using OctaneUI;

internal static class ExampleHost
{
    [DllImport("OctanePlugin.mcx")]
    private static extern void Host_AddCamera(string name);

    // The WPF application that runs the dispatcher, kept as an object so that this class loads
    // without WPF.
    private static object _application;

    [STAThread]
    private static int Main()
    {
        try
        {
            Step("Filling the host's scene with its cameras", AddCameras);
            Step("Initializing the plug-in (Bootstrap.Initialize)", Bootstrap.Initialize);
            Step("Starting the render engine (OctaneUIManager.InitializeOctane)", OctaneUIManager.InitializeOctane);
            Step("Translating the scene into the engine's root graph", TranslateScene);
            Step("Handing over the document's animation and task settings", HandOverSettings);
            Step("Opening the render window and the render settings", OpenWindows);
            Step("Passing the time and the camera list", PassTimeAndCameras);
            Step("Running the WPF dispatcher until the windows close", RunDispatcher);
            Step("Shutting the render engine down (OctaneUIManager.ShutdownOctane)", OctaneUIManager.ShutdownOctane);
            return 0;
        }
        catch (Exception e) when (IsWpfMissing(e))
        {
            Console.WriteLine("Stopped: WPF is not available on this machine ({0}).", e.Message);
            Console.WriteLine("The windows of the plug-in need WPF, which .NET Framework 4.8 on Windows has.");
            return 1;
        }
    }

    private static void Step(string description, Action step)
    {
        Console.WriteLine(description + " ...");
        step();
    }

    private static bool IsWpfMissing(Exception e)
    {
        for (; e != null; e = e.InnerException)
        {
            if ((e is TypeLoadException || e is FileNotFoundException) &&
                (e.Message.Contains("PresentationCore") || e.Message.Contains("PresentationFramework") || e.Message.Contains("WindowsBase")))
            {
                return true;
            }
        }
        return false;
    }

    private static void AddCameras()
    {
        Host_AddCamera("Perspective");
        Host_AddCamera("Front");
    }

    /// <summary>
    /// What the native half's scene translation does: a render target with its camera, kernel,
    /// film resolution and render passes, and the document's one triangle as a mesh.
    /// </summary>
    private static void TranslateScene()
    {
        var root = ApiProjectManager.RootNodeGraph;
        var target = ApiNode.Create(NodeType.NT_RENDERTARGET, root);
        target.InputNode(PinId.P_CAMERA).SetPinValue(PinId.P_POSITION, new Float_3(0, 1, 5));
        target.InputNode(PinId.P_KERNEL).SetPinValue(PinId.P_MAX_SAMPLES, 200);
        target.InputNode(PinId.P_FILM_SETTINGS).SetPinValue(PinId.P_RESOLUTION, new Int32_2(640, 360), true);
        target.InputNode(PinId.P_RENDER_PASSES).SetPinValue(PinId.P_RENDER_PASS_DIFFUSE, true);
        var mesh = ApiNode.Create(NodeType.NT_GEO_MESH, root);
        mesh.Set(AttributeId.A_VERTICES, new[] { new Float_3(-1, 0, 0), new Float_3(1, 0, 0), new Float_3(0, 1, 0) });
        mesh.Set(AttributeId.A_POLY_VERTEX_INDICES, new[] { 0, 1, 2 });
        target.ConnectTo(PinId.P_MESH, mesh);
        Console.WriteLine("    {0} with a {1}x{2} film and {3} samples", target.Name,
            target.InputNode(PinId.P_FILM_SETTINGS).GetPinInt2(PinId.P_RESOLUTION).X,
            target.InputNode(PinId.P_FILM_SETTINGS).GetPinInt2(PinId.P_RESOLUTION).Y,
            target.InputNode(PinId.P_KERNEL).GetPinInt(PinId.P_MAX_SAMPLES));
    }

    private static unsafe void HandOverSettings()
    {
        var imageDirectory = Path.Combine(Path.GetTempPath(), "example-host");
        fixed (byte* prefix = Encoding.ASCII.GetBytes("shot\0"))
        fixed (byte* directory = Encoding.ASCII.GetBytes(imageDirectory + "\0"))
        {
            Bootstrap.LoadAnimationSettings((uint)SaveFileType.PNG, (sbyte*)prefix, (sbyte*)directory, false, false);
        }
        fixed (byte* executable = Encoding.ASCII.GetBytes("/bin/true\0"))
        fixed (byte* arguments = Encoding.ASCII.GetBytes("\0"))
        {
            Bootstrap.LoadTaskSettings(0, false, (sbyte*)executable, (sbyte*)arguments, 0);
        }
    }

    private static void PassTimeAndCameras()
    {
        Bootstrap.SetTime(0, 4800, 160);
        Bootstrap.UpdateCameraList();
    }

    private static void OpenWindows()
    {
        _application = new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnLastWindowClose };
        Bootstrap.OpenRenderWindow();
        Bootstrap.OpenSettings();
    }

    private static void RunDispatcher()
    {
        ((System.Windows.Application)_application).Run();
    }
}
