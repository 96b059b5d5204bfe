/*
 * Declares static P/Invoke entry points into OctanePlugin.mcx. The UI calls them to drive scene
 * updates, animation, cameras, materials, render tasks and GPU monitoring, and to read mesh and
 * object data. Each call uses the default DllImport calling convention and marshalling unless an
 * attribute says otherwise. The boolean results shown are marshalled as one-byte values, and the
 * entries marked Ansi pass their strings as ANSI text.
 */
namespace OctaneUI
{
    using System;
    using System.Runtime.InteropServices;

    class OctanePlugin
    {
        private const string ExternalApiDll = "OctanePlugin.mcx";
        private const string NvApiDll = "nvapi.dll";

        internal const int RP_ARRAY_LEN = 64;

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_RenderWindowOpened();

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_RenderWindowClosed();

        /// <summary>
        /// I1 matches a one-byte native bool. The default for a bool return is a four-byte Win32
        /// BOOL, which would read the value with the wrong width.
        /// </summary>
        [DllImport(ExternalApiDll)] [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Plugin_HasChanges();

        [DllImport(ExternalApiDll)] [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Plugin_ApplyChanges();

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_UpdateInProgress(bool isInProgress);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_RenderTargetChanged();

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_SetTime(int tick, bool isContinuePlaying);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_SetAnimationMode(AnimationMode mode);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_UnloadScene();

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_RebuildScene();

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_SetDepthOfField(float dof, bool autoFocus);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_FreeCameraMode(bool enabled);

        [DllImport(ExternalApiDll)]
        internal static extern int Plugin_GetCameraNames(IntPtr names, int count);

        /// <summary>
        /// Returns a raw pointer rather than a string, so the marshaller neither converts nor frees
        /// it; the caller must read the native text itself.
        /// </summary>
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr Plugin_GetCurrentCameraName();

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_SetCurrentCamera(string cameraName);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_PickMaterial(IntPtr node, uint pinIx);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_SetMaterial(IntPtr matOutNode, IntPtr node, uint pinIx);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_SafeToPick();

        /// <summary>
        /// The file prefix and directory are converted to the system ANSI code page on the way in.
        /// </summary>
        [DllImport(ExternalApiDll, CharSet = CharSet.Ansi)]
        internal static extern void Plugin_UpdateAnimationSettings(SaveFileType fileType, string filePrefix, string imageDirectory, bool cameraMotionBlur, bool objectMotionBlur);

        [DllImport(ExternalApiDll, CharSet = CharSet.Ansi)] [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Plugin_PrepareAnimation(string alembicFilename);

        [DllImport(ExternalApiDll)]
        internal static extern void Plugin_EditMasterShader(IntPtr masterShader, bool useNodeEditor);

        [DllImport(ExternalApiDll, CharSet = CharSet.Ansi)]
        internal static extern void Plugin_UpdateTaskSettings(uint taskId, bool enabled, string executable, string arguments, uint count);

        [DllImport(ExternalApiDll)] [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Plugin_RegisterGpuMonitor();

        [DllImport(ExternalApiDll)]
        internal static extern uint Plugin_GpuCount();

        /// <summary>
        /// DeviceInfoViewModel.Temperature reads this, passing the engine's device index directly
        /// as the GPU index.
        /// </summary>
        [DllImport(ExternalApiDll)]
        internal static extern int Plugin_GpuTemp(uint index);


        /// <summary>
        /// The FacetMesh functions take an opaque native mesh handle. The array getters return
        /// unmanaged pointers that the marshaller does not copy or free, so reading them needs the
        /// element layout and a count.
        /// </summary>
        [DllImport(ExternalApiDll)]
        internal static extern uint FacetMesh_GetVertexCount(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern uint FacetMesh_GetFacetCount(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern uint FacetMesh_GetPrimitiveIDCount(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr  FacetMesh_GetVertices(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr FacetMesh_GetNormals(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr FacetMesh_GetUvws(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr FacetMesh_GetFacets(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr FacetMesh_GetUVSpaceIDs(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern IntPtr FacetMesh_GetFacetPrimitiveIDs(IntPtr fmesh);
        [DllImport(ExternalApiDll)]
        internal static extern uint I3DShObject_GetUVSpaceCount(IntPtr obj);
        [DllImport(ExternalApiDll)]
        internal static extern uint I3DShObject_GetUVSpace(IntPtr obj, Int32 id, IntPtr info);
        /// <summary>
        /// LPStr makes the marshaller copy a null-terminated ANSI string into a managed string and
        /// then free the native buffer with CoTaskMemFree, so that buffer must be allocated in a
        /// way compatible with that call.
        /// </summary>
        [DllImport(ExternalApiDll, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string I3DShObject_GetName(IntPtr obj);
    }
}
