/*
 * Turns a node pin into a wrapped pin view model, skipping colour, geometry and unknown pin types.
 * NodeFactory builds the inner editor from the connected node, and PinFactory chooses the wrapper
 * from that editor's pin type.
 */
using ManagedOctane;

namespace OctaneUI
{
	internal static class PinFactory
	{
		internal static bool IsValid(ApiNode node, uint index, ApiNodePinInfo info)
		{
			// IsValid repeats Create's pin-type filter, then hands the connected-node check to
			// NodeFactory.
			switch (node.PinTypeIx(index))
			{
				case NodePinType.PT_COLOR:
				case NodePinType.PT_GEOMETRY:
				case NodePinType.PT_UNKNOWN:
					return false;
				default:
					break;
			}

			var pinNode = node.InputNodeIx(index);
			return NodeFactory.IsValid(node, index, info, pinNode);
		}

		internal static PinViewModel Create(ApiNode node, uint index, ApiNodePinInfo info)
		{
			switch (node.PinTypeIx(index))
			{
				case NodePinType.PT_COLOR:
				case NodePinType.PT_GEOMETRY:
				case NodePinType.PT_UNKNOWN:
					return null;
				default:
					break;
			}

			var pinNode = node.InputNodeIx(index);
			var pinViewModel = NodeFactory.Create(node, index, info, pinNode);
			if (pinViewModel == null)
				return null;

			// Bool, enum, int and XYZ pins get the fixed wrapper; every other pin type gets the
			// selectable one.
			switch (pinViewModel.PinType)
			{
				case NodePinType.PT_BOOL:
				case NodePinType.PT_ENUM:
				case NodePinType.PT_INT:
				case NodePinType.PT_XYZ:
					return new FixedPinViewModel(node, index, info, pinNode, pinViewModel);
				default:
					return new SelectablePinViewModel(node, index, info, pinNode, pinViewModel);
			}
		}
	}
}
