/*
 * Chooses the view model for a pin from the type of the node connected to it. IsValid and Create
 * agree on the one filtered type: OSL textures are rejected by IsValid and yield null from Create.
 */
using ManagedOctane;
using System;

namespace OctaneUI
{
	internal static class NodeFactory
	{
		/// <summary>
		/// The pin's own node, index and info are not checked; only the connected node's type can
		/// reject a pin. A null connected node passes.
		/// </summary>
		public static bool IsValid(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
		{
			// Filter some nodes
			if (pinNode != null)
			{
				switch (pinNode.Type)
				{
					case NodeType.NT_TEX_OSL:
						return false;
					default:
						break;
				}
			}

			return true;
		}

		/// <summary>
		/// Specific node types get dedicated editors. Film settings are shown as a group that does
		/// not list itself.
		/// </summary>
		public static PinViewModel Create(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
		{
			if (pinNode != null)
			{
				switch (pinNode.Type)
				{
					case NodeType.NT_BOOL:
						return new BooleanNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_ENUM:
						return new EnumNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_FLOAT:
						return new FloatNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_OSL:
						return null;
					case NodeType.NT_INT:
						return new IntNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_ALPHAIMAGE:
						return new AlphaImageNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_FLOAT:
						return new FloatTextureNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_FLOATIMAGE:
						return new FloatImageNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_GRADIENT:
						return new GradientNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_IMAGE:
						return new ImageNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_RGB:
						return new RgbSpectrumNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TRANSFORM_VALUE:
						return new TransformValueNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_FILM_SETTINGS:
						return new GroupCollectionViewModel(node, index, info, pinNode, addSelf: false);
					case NodeType.NT_IMAGE_RESOLUTION:
						return new Int2ResolutionNodeViewModel(node, index, info, pinNode);
					default:
						break;
				}
			}

			// An unknown node type that has pins becomes a collection of its pins.
			if (pinNode != null && pinNode.PinCount > 0)
				return new PinCollectionViewModel(node, index, info, pinNode, addSelf: false);

			// A pin with no connected node, or an unknown node type without pins, gets the default
			// view model.
			return new DefaultNodeViewModel(node, index, info, pinNode);
		}
	}
}
