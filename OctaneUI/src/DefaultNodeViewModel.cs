/*
 * Shows a connected node as a nested node view with its pin and attribute counts. Both counts read
 * as zero when nothing is connected.
 */
using ManagedOctane;
using System;

namespace OctaneUI
{
	internal class DefaultNodeViewModel : PinViewModel
	{
		internal DefaultNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
		}

		public uint PinCount
		{
			get
			{
				if (PinNode != null)
				{
					return PinNode.PinCount;
				}
				return 0;
			}
		}

		public uint AttrCount
		{
			get
			{
				if (PinNode != null)
				{
					return PinNode.AttrCount;
				}
				return 0;
			}
		}

		public OctaneNodeViewModel NodeViewModel
		{
			get
			{
				if (PinNode != null)
				{
					// A new wrapper is built on every read.
					return new OctaneNodeViewModel(PinNode);
				}
				return null;
			}
			set
			{
				// Connects the given view's node at this input and asks for a redraw.
				Node.ConnectToIx(Index, value.Node);

				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}
	}
}
