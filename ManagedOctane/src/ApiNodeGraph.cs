using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Octane;
using OctaneAssets;

namespace ManagedOctane
{
    /// <summary>
    /// Graph-like container for nodes and other items such as passes, cameras etc.
    /// </summary>
    public class ApiNodeGraph : ApiItem
    {
        public delegate void DBViewCallback(object userData, [MarshalAs(UnmanagedType.I1)] bool isClosing);
        
        /// <summary>
        /// Creates new node graph of given type. The graph will be owned by the specified owner graph.
        /// </summary>
        /// <param name="type">Type of the node graph.</param>
        /// <param name="ownerGraph">Owner of the new graph.</param>
        /// <returns>The new node graph.</returns>
        public static unsafe ApiNodeGraph Create(NodeGraphType type, ApiNodeGraph ownerGraph)
        {
            return new ApiNodeGraph(NativeOctaneInterface.apiNodeGraphCreate((Octane.NodeGraphType)type, ownerGraph.GraphPointer));
        }
        
        /// <summary>
        /// Returns type information of the node graph.
        /// </summary>
        /// <returns>Node graph info object.</returns>
        public unsafe ApiNodeGraphInfo Info()
        {
            return new ApiNodeGraphInfo(NativeOctaneInterface.apiNodeGraphInfo(GraphPointer));
        }
        
        /// <summary>
        /// Returns node graph's type.
        /// </summary>
        public unsafe NodeGraphType Type()
        {
            return (NodeGraphType)NativeOctaneInterface.apiNodeGraphType(GraphPointer);
        }
        
        /// <summary>
        /// Find nodes of given type.
        /// FindNodes(NodeType type) is the same as FindNodes(NodeType type, false)
        /// </summary>
        /// <param name="type">Node type to search</param>
        /// <returns>List of found nodes.</returns>
        public ApiNode[] FindNodes(NodeType type)
        {
            return FindNodes(type, false);
        }
        
        /// <summary>
        /// Find nodes of given type.
        /// </summary>
        /// <param name="type">Node type to search</param>
        /// <param name="recurse">Specifies whether to search the graphs inside this graph too.</param>
        /// <returns>List of found nodes.</returns>
        public unsafe ApiNode[] FindNodes(NodeType type, [MarshalAs(UnmanagedType.I1)] bool recurse)
        {
            UInt32 count;
            Octane.ApiNode** nodes = NativeOctaneInterface.apiNodeGraphFindNodes(GraphPointer, (Octane.NodeType)type, recurse, &count);
            var result = new ApiNode[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new ApiNode(nodes[i]);
            }
            return result;
        }
        
        /// <summary>
        /// Find the first node of the given type. Return null, if there isn't any.
        /// </summary>
        /// <param name="type">Node type</param>
        /// <returns>Found node.</returns>
        public unsafe ApiNode FindFirstNode(NodeType type)
        {
            Octane.ApiNode* nodePointer = NativeOctaneInterface.apiNodeGraphFindFirstNode(GraphPointer, (Octane.NodeType)type);
            return nodePointer == null ? null : new ApiNode(nodePointer);
        }
        
        /// <summary>
        /// Find first child node of type ApiNodePinInfo.PinType.OutType with the specified pinType in the graph.
        /// Returns null if the node was not found.
        /// </summary>
        public unsafe ApiNode FindFirstOutputNode(NodePinType pinType)
        {
            Octane.ApiNode* nodePointer = NativeOctaneInterface.apiNodeGraphFindFirstOutputNode(GraphPointer, (Octane.NodePinType)pinType);
            return nodePointer == null ? null : new ApiNode(nodePointer);
        }
        
        /// <summary>
        /// Search for items with the given name. Returns a list of the found items.
        /// </summary>
        /// <param name="name">Name to search</param>
        /// <returns>List of found items.</returns>
        public ApiItem[] FindItemsByName(string name)
        {
            return FindItemsByName(name, false);
        }
       
        /// <summary>
        /// Search for items with the given name. Returns a list of the found items.
        /// </summary>
        /// <param name="name">Name to search</param>
        /// <param name="recurse">Specifies whether to search the graphs inside this graph too.</param>
        /// <returns>List of found items.</returns>
        public unsafe ApiItem[] FindItemsByName(string name, [MarshalAs(UnmanagedType.I1)] bool recurse)
        {
            UInt32 count;
            Octane.ApiItem** items;
            fixed (byte* text = ApiItem.ToUtf8(name))
            {
                items = NativeOctaneInterface.apiNodeGraphFindItemsByName(GraphPointer, (sbyte*)text, recurse, &count);
            }
            var result = new ApiItem[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = ApiItem.Create(items[i]);
            }
            return result;
        }
       
        /// <summary>
        /// Removes all items from the graph.
        /// </summary>
        public unsafe void Clear()
        {
            NativeOctaneInterface.apiNodeGraphClear(GraphPointer);
        }

        /// <summary>
        /// Copies items from the source item tree to the graph.
        /// </summary>
        /// <param name="sourceItem">Root item of the source item tree. It must reside in another graph.</param>
        /// <returns>The root item of the copied item tree (A clone of <paramref name="sourceItem"/>).</returns>
        public unsafe ApiItem CopyFrom(ApiItem sourceItem)
        {
            return ApiItem.Create(NativeOctaneInterface.apiNodeGraphCopyFrom(GraphPointer, sourceItem.ItemPointer));
        }
        
        /// <summary>
        /// Copies items from the source graph to this graph.
        /// </summary>
        /// <param name="source">Graph to copy from.</param>
        public unsafe void CopyFrom(ApiNodeGraph source)
        {
            Octane.ApiNodeGraph* sourcePointer = source.GraphPointer;
            NativeOctaneInterface.apiNodeGraphCopyFrom(GraphPointer, sourcePointer, null, 0, null);
        }
        
        /// <summary>
        /// Returns a copy of the item. Any connections of items in rootItem's subtree that go outside
        /// of the subtree, will be re-created in the copy's tree. rootItem itself should be owned by another graph or null.
        /// All other items of the copy's tree will be owned by this graph. 
        /// </summary>
        /// <param name="rootItem">Item whose subtree to copy.</param>
        /// <returns>The root item of the new tree.</returns>
        public unsafe ApiItem CopyItemTree(ApiItem rootItem)
        {
            return ApiItem.Create(NativeOctaneInterface.apiNodeGraphCopyItemTree(GraphPointer, rootItem.ItemPointer));
        }
        
        /// <summary>
        /// Ungroups a node representing a kernel group: kernels and materials inside the group 
        /// will be moved to the parent graph, and will also be re-connected to the rest of the
        /// parent graph as before.
        /// </summary>
        /// <param name="sendUpdateEnded">Specify 'false' with a specifying of a callback getter or when another graph will be ungrouped soon (and the update-ended event sent on its completion). Otherwise, specify 'true'.</param>
        public unsafe void Ungroup([MarshalAs(UnmanagedType.I1)] bool sendUpdateEnded)
        {
            NativeOctaneInterface.apiNodeGraphUngroup(GraphPointer, sendUpdateEnded, null);
        }
        
        /// <summary>
        /// Unfolds the content of this graph.
        /// </summary>
        /// <param name="recursive">
        /// Specifies whether to unfold descendant graph's content too.</param>
        public unsafe void Unfold([MarshalAs(UnmanagedType.I1)] bool recursive)
        {
            NativeOctaneInterface.apiNodeGraphUnfold(GraphPointer, recursive);
        }
        
        /// <summary>
        /// Sets the folded states of this graph's content to unfolded.
        /// </summary>
        public unsafe void Unfold()
        {
            NativeOctaneInterface.apiNodeGraphUnfold(GraphPointer, false);
        }
        
        /// <summary>
        /// Makes the graph visible in the node graph editor, if there is exactly one of those. Otherwise use database window.
        /// </summary>
        public unsafe void ShowWindow([MarshalAs(UnmanagedType.I1)] bool unfold)
        {
            NativeOctaneInterface.apiNodeGraphShowWindow(GraphPointer, unfold, null);
        }
        
        /// <summary>
        /// Makes the graph visible in the node graph editor, if there is exactly one of those. Otherwise use database window.
        /// Unfolds the graph in the database window, if the database window is used.
        /// ShowWindow() is the same as ShowWindow(true)
        /// </summary>
        public unsafe void ShowWindow()
        {
            NativeOctaneInterface.apiNodeGraphShowWindow(GraphPointer, true, null);
        }
        
        /// <summary>
        /// Closes the node graph window, if open.
        /// </summary>
        public static void CloseWindow()
        {
            Octane.NativeOctaneInterface.apiNodeGraphCloseWindow();
        }
        
		/// <summary>
        /// Returns the native window handle of node graph window or 0, if not open
		/// </summary>
        public static unsafe IntPtr NativeWindowHandle()
        {
            return new IntPtr(NativeOctaneInterface.apiNodeGraphNativeWindowHandle());
        }
        
        /// <summary>
        /// Closes the database window, if open.
        /// CloseDBWindow() is the same as CloseDBWindow(false)
        /// </summary>
        public static void CloseDBWindow()
        {
            CloseDBWindow(false);
        }
        
        /// <summary>
        /// Closes the database window, if open.
        /// </summary>
        /// <param name="clearData">
        /// Specifies if the database should be cleared: the collection of items (eg. nodes) and the
        /// list of errors.</param>
        public static void CloseDBWindow([MarshalAs(UnmanagedType.I1)] bool clearData)
        {
            NativeOctaneInterface.apiNodeGraphCloseDBWindow(clearData);
        }

        internal unsafe ApiNodeGraph(Octane.ApiNodeGraph* graph) : base((Octane.ApiItem*)graph) { }
        
        internal unsafe Octane.ApiNodeGraph* GraphPointer
        {
            get { return (Octane.ApiNodeGraph*)ItemPointer; }
        }
    }

    public class ApiRootNodeGraph : ApiNodeGraph	
    {
        public delegate byte[] NextChunkCallback(object userData);

        /// <summary>
        /// Initializes the project.
        /// If the project is already initialized, this function erases the old one and er-initializes the project including all render engine settings
        /// but preserves settings of the database view and the node graph window.
        /// </summary>
        /// <param name="version">Specifies which Octane version project nodes should be initialized with. Older
        /// versions create project nodes of the old formats. If version > ApiInfo.OctaneVersion function fails.</param>
        /// <returns>The New Root Graph for the project.</returns>
        public static unsafe ApiRootNodeGraph Create(Version version)
        {
            return new ApiRootNodeGraph(NativeOctaneInterface.apiRootNodeGraphCreate((uint)Math.Max(version.Revision, 0) + (((uint)Math.Max(version.Build, 0) + (((uint)version.Minor + (uint)(version.Major * 100)) * 100)) * 100)));
        }
        
        public static unsafe ApiRootNodeGraph Create()
        {
            return new ApiRootNodeGraph(NativeOctaneInterface.apiRootNodeGraphCreate(4020000));
        }
       
        /// <summary>
        /// Initializes the project.
        /// If the project is already initialized, this function erases the old one and er-initializes the project including all render engine settings
        /// but preserves settings of the database view and the node graph window.
        /// </summary>
        /// <param name="version">Specifies which Octane version project nodes should be initialized with. Older
        /// versions create project nodes of the old formats. If version > ApiInfo.OctaneVersion function fails.</param>
        public unsafe void Init(Version version)
        {
            NativeOctaneInterface.apiRootNodeGraphInit(RootPointer, (uint)Math.Max(version.Revision, 0) + (((uint)Math.Max(version.Build, 0) + (((uint)version.Minor + (uint)(version.Major * 100)) * 100)) * 100));
        }
        
        /// <summary>
        /// Converts the tree to the latest version if necessary.
        /// This function also calls the evaluate() function.
        /// </summary>
        public unsafe void ConvertAndEvaluate()
        {
            NativeOctaneInterface.apiRootNodeGraphConvertAndEvaluate(RootPointer);
        }
        
        /// <summary>
        /// Sets gmActiveUpdateTime of all nodes with a TimeUpdateTable to the given time.
        /// </summary>
        /// <param name="time">The current time, in seconds.</param>
        /// <param name="sendUpdateEnded">Specify 'false' when updating for another time step will happen soon. Otherwise, specify 'true'.</param>
        public unsafe void UpdateTime(float time, [MarshalAs(UnmanagedType.I1)] bool sendUpdateEnded)
        {
            NativeOctaneInterface.apiRootNodeGraphUpdateTime(RootPointer, time, sendUpdateEnded);
        }

        /// <summary>
        /// Exports scene to string
        /// </summary>
        /// <returns>String.</returns>
        public unsafe string ExportToString()
        {
            return Utils.toString(NativeOctaneInterface.apiExportProjectToString(RootPointer, 0, true));
        }
        
        internal unsafe ApiRootNodeGraph(Octane.ApiRootNodeGraph* graph) : base((Octane.ApiNodeGraph*)graph) { }
        
        internal unsafe Octane.ApiRootNodeGraph* RootPointer
        {
            get { return (Octane.ApiRootNodeGraph*)ItemPointer; }
        }
    }
}
