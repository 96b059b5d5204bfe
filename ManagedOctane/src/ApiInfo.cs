using System;
using System.Runtime.InteropServices;

using Octane;
using OctaneAssets;

namespace ManagedOctane
{
    /// <summary>
    /// Provides information about the Octane interface, which isn't specific to a certain node or node graph, and also
    /// enumerator name conversion services.
    /// </summary>
    public class ApiInfo
    {
        /// <summary>
        /// Octane's version number.
        /// </summary>
        public static Version OctaneVersion
        {
            get 
            { 
                return new Version(
                        (int)(NativeOctaneInterface.apiInfoOctaneVersion() / 1000000)%100, 
                        (int)(NativeOctaneInterface.apiInfoOctaneVersion() / 10000)%100, 
                        (int)(NativeOctaneInterface.apiInfoOctaneVersion() / 100)%100, 
                        (int)(NativeOctaneInterface.apiInfoOctaneVersion() % 100)); 
            }
        }
        
        /// <summary>
        /// Octane's name.
        /// </summary>
        public static unsafe string OctaneName
        {
            get { return Utils.toString(NativeOctaneInterface.apiInfoOctaneName()); }
        }
        
        /// <summary>
        /// Specifies whether this is the demo version or not.
        /// </summary>
        public static bool IsDemoVersion
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return NativeOctaneInterface.apiInfoIsDemoVersion(); }
        }
        
        /// <summary>
        /// Specifies whether this is the subscription version or not.
        /// </summary>
        public static bool IsSubscriptionVersion
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return NativeOctaneInterface.apiInfoIsSubscriptionVersion(); }
        }
        
        /// <summary>
        /// Index of the subscription tier.
        /// </summary>
        public static int TierIdx
        {
            get { return NativeOctaneInterface.apiInfoTierIdx(); }
        }
        
        /// <summary>
        /// An OS version details string
        /// </summary>
        public static unsafe string OSVersionInfo
        {
            get { return Utils.toString(NativeOctaneInterface.apiInfoOSVersionInfo()); }
        }
        
        /// <summary>
        /// Returns type information for the given node type.
        /// </summary>
        /// <param name="type">Node type.</param>
        /// <returns>Type information.</returns>
        public static unsafe ApiNodeInfo NodeInfo(NodeType type)
        {
            return new ApiNodeInfo(NativeOctaneInterface.apiInfoNodeInfo((Octane.NodeType)type));
        }
        
        
        /// <summary>
        /// Returns type information for the given node graph type.
        /// </summary>
        /// <param name="type">Octane.NodeGraphType.</param>
        /// <returns>Node graph type information.</returns>
        public static unsafe ApiNodeGraphInfo GraphInfo(NodeGraphType type)
        {
            return new ApiNodeGraphInfo(NativeOctaneInterface.apiInfoGraphInfo((Octane.NodeGraphType)type));
        }
        
        /// <summary>
        /// Returns type information for the given item and attribute index.
        /// </summary>
        /// <param name="type">Type of the item to query attribute for.</param>
        /// <param name="attrIx">Item's attribute index.</param>
        /// <returns>Attribute name, type and other information.</returns>
        public static unsafe ApiAttributeInfo AttributeInfo(NodeGraphType type, UInt32 attrIx)
        {
            return new ApiAttributeInfo(NativeOctaneInterface.apiInfoAttributeInfo((Octane.NodeGraphType)type, attrIx));        
        }
        
        /// <summary>
        /// Returns attribute information for the given node type and attribute index.
        /// </summary>
        /// <param name="type">Octane.NodeType.</param>
        /// <param name="attrIx">Node's attribute index.</param>
        /// <returns>Attribute name, type and other information.</returns>
        public static unsafe ApiAttributeInfo AttributeInfo(NodeType type, UInt32 attrIx)
        {
            return new ApiAttributeInfo(NativeOctaneInterface.apiInfoAttributeInfo((Octane.NodeType)type, attrIx));
        }
        
        /// <summary>
        /// Returns type information for the given item's pin.
        /// </summary>
        public static unsafe ApiNodePinInfo NodePinInfo(NodeType nodeType, UInt32 pinIx) 
        {
            return new ApiNodePinInfo(NativeOctaneInterface.apiInfoNodePinInfo((Octane.NodeType)nodeType, pinIx));
        }
        
        
        /// <summary>
        /// Returns a human readable name of the attribute type.
        /// </summary>
        /// <param name="type">Attribute type.</param>
        /// <returns>The name.</returns>
        public static unsafe string GetAttributeTypeName(AttributeType type)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoAttributeTypeName((Octane.AttributeType)type));
        }

        /// <summary>
        /// Returns a human readable name of the pin type.
        /// </summary>
        /// <param name="type">Pin type.</param>
        /// <returns>The name.</returns>
        public static unsafe string GetPinTypeName(NodePinType type)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoNodePinTypeName((Octane.NodePinType)type));
        }
        
        /// <summary>
        /// Returns a human readable name of the graph type.
        /// </summary>
        /// <param name="type">Graph type.</param>
        /// <returns>The name.</returns>
        public static unsafe string GetGraphTypeName(NodeGraphType type)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoNodeGraphTypeName((Octane.NodeGraphType)type));
        }
        
         /// <summary>
        /// Returns a human readable name of the node type.
        /// </summary>
        /// <param name="type">Node type.</param>
        /// <returns>The name.</returns>
        public static unsafe string GetNodeTypeName(NodeType type)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoNodeTypeName((Octane.NodeType)type));
        }
        
        /// <summary>
        /// Returns a human readable name of the item type.
        /// </summary>
        /// <param name="item">Item type.</param>
        /// <returns>The name.</returns>
        public static unsafe string GetItemTypeName(ApiItem item)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoItemTypeName(item.ItemPointer));
        }
        
         /// <summary>
        /// Returns a human readable name of the attribute.
        /// </summary>
        /// <param name="id">Attribute id.</param>
        /// <returns>The readable name.</returns>
        public static unsafe string GetAttributeName(AttributeId id)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoAttributeName((Octane.AttributeId)id));
        }
        
         /// <summary>
        /// Returns a human readable name of the attribute ID.
        /// </summary>
        /// <param name="id">Attribute ID.</param>
        /// <returns>The ID name.</returns>
        public static unsafe string GetAttributeIdName(AttributeId id)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoAttributeIdName((Octane.AttributeId)id));
        }
        
         /// <summary>
        /// Returns a human readable name of a pin.
        /// </summary>
        /// <param name="id">Pin id.</param>
        /// <returns>The name.</returns>
        public static unsafe string GetPinName(PinId id)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoPinName((Octane.PinId)id));
        }
        
         /// <summary>
        /// Returns a human readable name of a pin ID.
        /// </summary>
        /// <param name="id">Pin ID.</param>
        /// <returns>The ID name.</returns>
        public static unsafe string GetPinIdName(PinId id)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoPinIdName((Octane.PinId)id));
        }
        
         /// <summary>
        /// Returns information about the given render pass type.
        /// </summary>
        /// <param name="id">Render pass ID.</param>
        /// <returns>Render pass information object.</returns>
        public static unsafe ApiRenderPassInfo RenderPassInfo(RenderPassId id)
        {
            return new ApiRenderPassInfo(NativeOctaneInterface.apiInfoRenderPassInfo((Octane.RenderPassId)id));
        }
        
        
         /// <summary>
        /// Returns the name of a render pass group.
        /// </summary>
        /// <param name="id">Render pass group ID.</param>
        /// <returns>Render pass group name.</returns>
        public static unsafe string RenderPassGroupName(RenderPassGroupId id)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoRenderPassGroupName((Octane.RenderPassGroupId)id));
        }
        
         /// <summary>
        /// Returns the name of a render pass blending mode.
        /// </summary>
        /// <param name="id">render pass blending mode ID.</param>
        /// <returns>render pass blending mode name.</returns>
        public static unsafe string RenderPassBlendingModeName(BlendingModeId id)
        {
            return Utils.toString(NativeOctaneInterface.apiInfoRenderPassBlendingModeName((Octane.BlendingModeId)id));
        }
        
         /// <summary>
        /// Converts a value of pin ID enumerator into a render pass ID.
        /// </summary>
        /// <param name="pinId">Pin ID.</param>
        /// <returns>Render pass ID.</returns>
        public static RenderPassId PinIdToRenderPassId(PinId pinId)
        {
            return (RenderPassId)NativeOctaneInterface.apiInfoPinIdToRenderPassId((Octane.PinId)pinId);
        }
        
        /// <summary>
        /// Returns the IDs of all render passes.
        /// </summary>
        public static unsafe RenderPassId[] GetAllRenderPassIds()
        {
            UInt32 count;
            Octane.RenderPassId* ids = NativeOctaneInterface.apiInfoRenderPassIds(&count);
            var result = new RenderPassId[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (RenderPassId)ids[i];
            }
            return result;
        }

        /// <summary>
        /// Returns the node graph types and node types whose output can connect to a pin of the given type.
        /// </summary>
        public static unsafe void GetCompatibleTypes(NodePinType pinType, out NodeGraphType[] graphTypes, out NodeType[] nodeTypes)
        {
            UInt32 graphCount, nodeCount;
            Octane.NodeGraphType* graphs;
            Octane.NodeType* nodes;
            NativeOctaneInterface.apiInfoGetCompatibleTypes((Octane.NodePinType)pinType, &graphs, &graphCount, &nodes, &nodeCount);
            graphTypes = new NodeGraphType[graphCount];
            for (int i = 0; i < graphTypes.Length; i++)
            {
                graphTypes[i] = (NodeGraphType)graphs[i];
            }
            nodeTypes = new NodeType[nodeCount];
            for (int i = 0; i < nodeTypes.Length; i++)
            {
                nodeTypes[i] = (NodeType)nodes[i];
            }
        }

        private ApiInfo() { }
    }
}
