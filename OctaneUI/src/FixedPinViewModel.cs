/*
 * Behaves exactly like NodePinViewModel under its own type, and the selectable input builds on it.
 */
using ManagedOctane;

namespace OctaneUI
{
	internal class FixedPinViewModel : NodePinViewModel
	{
		public FixedPinViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode, PinViewModel nodeViewModel)
			: base(node, index, info, pinNode, nodeViewModel)
		{
		}
	}
}
