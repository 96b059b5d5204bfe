/*
 * Lets the user choose which node type feeds an input, picking from the types compatible with the
 * input's type. Choosing a type creates or removes the connected node, rebuilds the wrapped view
 * model and requests a redraw.
 */
using ManagedOctane;
using System;

namespace OctaneUI
{
	internal class SelectablePinViewModel : FixedPinViewModel
	{
		private ApiNodeInfo[] _nodeTypes;

		public SelectablePinViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode, PinViewModel nodeViewModel)
			: base(node, index, info, pinNode, nodeViewModel)
		{
			NodeGraphType[] ngt;
			NodeType[] nt;
			// Only the node types are kept, and the graph types are discarded.
			ApiInfo.GetCompatibleTypes(info.Type, out ngt, out nt);
			_nodeTypes = new ApiNodeInfo[nt.Length];
			for (int i = 0; i < nt.Length; ++i)
			{
				_nodeTypes[i] = ApiInfo.NodeInfo(nt[i]);
			}
		}

		public ApiNodeInfo[] NodeTypes
		{
			get { return _nodeTypes; }
		}

		public ApiNodeInfo NodeInfo
		{
			get
			{
				if (PinNode != null)
				{
					return ApiInfo.NodeInfo(PinNode.Type);
				}
				return null;
			}

			set
			{
				// Null or the none type disconnects the input. A different type creates a new
				// internal node at this index, which PinNode then connects.
				if (value == null || value.Type == NodeType.NT_UNKNOWN)
				{
					PinNode = null;
				}
				else if (PinNode == null || PinNode.Type != value.Type)
				{
					PinNode = Node.CreateInternalIx(Index, value.Type);
				}
				else
				{
					// The same type is already connected, so nothing is rebuilt and no redraw
					// happens.
					return;
				}

				NodeViewModel = NodeFactory.Create(Node, Index, PinInfo, PinNode);

				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}
	}
}
