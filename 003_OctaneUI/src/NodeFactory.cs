using ManagedOctane;
using System;

namespace OctaneUI
{
	internal static class NodeFactory
	{
		public static bool IsValid(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
		{
			// Filter some nodes
			if (pinNode != null)
			{
				switch (pinNode.Type)
				{
					case NodeType.NT_OSL_TEXTURE:
						return false;
					default:
						break;
				}
			}

			return true;
		}

		public static PinViewModel Create(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
		{
			if (pinNode != null)
			{
				switch (pinNode.Type)
				{
					case NodeType.NT_BOOL_VALUE:
						return new BooleanNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_ENUM:
						return new EnumNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_FLOAT_VALUE:
						return new FloatNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_OSL_TEXTURE:
						return null;
					case NodeType.NT_INT_VALUE:
						return new IntNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_ALPHA_IMAGE:
						return new AlphaImageNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_FLOAT:
						return new FloatTextureNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_FLOAT_IMAGE:
						return new FloatImageNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_GRADIENT:
						return new GradientNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_IMAGE:
						return new ImageNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TEX_RGB:
						return new RgbSpectrumNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_TRANSFORM_VALUE:
						return new TransformValueNodeViewModel(node, index, info, pinNode);
					case NodeType.NT_RENDER_RESOLUTION:
						return new GroupCollectionViewModel(node, index, info, pinNode, hideEmpty: false);
					default:
						break;
				}
			}

			if (pinNode != null && pinNode.PinCount > 0)
				return new PinCollectionViewModel(node, index, info, pinNode, hideEmpty: false);

			return new DefaultNodeViewModel(node, index, info, pinNode);
		}
	}
}
