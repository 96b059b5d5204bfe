using System.Runtime.InteropServices;

using Octane;
using OctaneAssets;

namespace ManagedOctane
{
    /// <summary>
    /// Provides functionality for exporting geometry from a network to a .orbx package file one animation frame at a time.
    /// The export is done one frame at a time so that only a very limited amount of data is held in memory. The export is
    /// done by first creating a new ApiGeometryExporter-object. The camera and aspect ratio and geometry items can then be 
    /// set one by one using the interface functions (and the items can be selected from the network manually for example 
    /// using an Octane node-graph editor) after which SetFrameNumber-function is called to write a frame to the export
    /// file. After each frame has been written, items and cameras that are to be present in the next frame must be added.
    /// The export is implemented as multi-threaded so the must wait that the export has proceeded and is able to take the
    /// next set of items in.
    /// </summary>
    public class ApiGeometryExporter
    {
        /// <summary>
        /// Exports are not supported for scatter-project that are for example running on command-line using kernel scatter-plugin DLLs.
        /// </summary>
        public static bool IsSupported
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return NativeOctaneInterface.apiGeometryExporterSupported(); }
        }
        
        /// <summary>
        /// Creates an exporter that writes the geometry to the given file in the given format.
        /// </summary>
        public static unsafe ApiGeometryExporter Create(string fileName, GeometryExportFormat format)
        {
            fixed (byte* name = ApiItem.ToUtf8(fileName))
            {
                return new ApiGeometryExporter(NativeOctaneInterface.apiGeometryExporterCreate((sbyte*)name, (int)format));
            }
        }

        /// <summary>
        /// Set orbx-file aspect-ratio. This must be set for the export to succeed and it should be done before any geometry
        /// items are set using AddItem(...) below.
        /// </summary>
        /// <param name="ratio">Aspect ratio.</param>
        public unsafe void SetAspectRatio(float ratio)
        {
            NativeOctaneInterface.apiGeometryExporterSetAspectRatio(_exporter, ratio);
        }
        
        /// <summary>
        /// Add a geometry item to be exported to the file. This can be either a single node or a node grouping a subtree of
        /// geometry related nodes. Items that are possibly to be added includes mesh nodes, volume nodes and cameras, etc.
        /// Calling this function will mark any surface- or geometry nodes connected to the item to be exported but it won't
        /// set any items to be exported that aren't reacheable from the item passed to the function. Returns true if the item
        /// was hooked up with some other nodes to allow exporting.
        /// </summary>
        /// <param name="item">Item to add.</param>
        public unsafe bool AddItem(ApiItem item)
        {
            return NativeOctaneInterface.apiGeometryExporterAddItem(_exporter, item.ItemPointer);
        }
        
        /// <summary>
        /// Export currently added items and the current transformation values they currently have as a frame in the orbx-file. 
        /// When using nodes with time-based transformation and animations they will be set based on the current playback time
        /// as set when calling this function. The export will be processed by a separate thread making the rest of the geometry
        /// export non-blocking. If the current geometry is still being processed when this function is called the call will 
        /// block until the previous geometry has been processed. For the first call, the node will be empty with a default camera.
        /// </summary>
        public unsafe bool WriteFrame()
        {
            return NativeOctaneInterface.apiGeometryExporterWriteFrame(_exporter);
        }
        
        /// <summary>
        /// Export currently added items and the transformation values as was last advanced to the orbx-file. This call will 
        /// advance items to the next time given even if currently added items don't have the SetFrameNumber(...)-function is
        /// called until the subsequent frame.
        /// </summary>
        public unsafe bool WriteFrame(ApiTimeSpan interval)
        {
            Octane.TimeSpanT s = interval;
            return NativeOctaneInterface.apiGeometryExporterWriteFrame(_exporter, s);
        }

        /// <summary>
        /// Creates a node from the orbx-file. This will block until all processing has finished and the orbx has been completely
        /// written to disk. The network node returned is added to the graph given as parameter which should be a parent of the items
        /// being exported. It sets parent/child relations from the returned node to the nodes required to create the geometry. Only
        /// the connections up to the original geometry is added to the created node network i.e. the surface- or geometry nodes or 
        /// any other nodes will only be added if needed to hold a transformation or a similar setting.
        /// </summary>
        public unsafe ApiNodeGraph CreateGeometryArchive(ApiNodeGraph owner, [MarshalAs(UnmanagedType.I1)] bool createObjectInputs)
        {
            Octane.ApiNodeGraph* ownerPointer = owner.GraphPointer;
            return new ApiNodeGraph(NativeOctaneInterface.apiGeometryExporterCreateGeometryArchive(_exporter, ownerPointer, createObjectInputs));
        }

        /// <summary>
        /// Destroys exporter. This function must be called to release scene-data used by the exporter and it must be done before the 
        /// object destructs.
        /// </summary>
        public unsafe void Destroy()
        {
            NativeOctaneInterface.apiGeometryExporterDestroy(_exporter);
        }

        #region Private API
        
        private unsafe Octane.ApiGeometryExporter* _exporter;
        private unsafe ApiGeometryExporter(Octane.ApiGeometryExporter* exporter)
        {
            _exporter = exporter;
        }
        
        #endregion
    }
}
