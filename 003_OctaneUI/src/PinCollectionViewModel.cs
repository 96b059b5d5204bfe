/*
 * Builds a flat list of view models for the valid inputs of the connected node, optionally with
 * itself first, and forwards Update to each.
 */
using ManagedOctane;
using System;
using System.Collections.ObjectModel;

namespace OctaneUI
{
	internal class PinCollectionViewModel : PinViewModel
	{
		private ObservableCollection<PinViewModel> _pins = new ObservableCollection<PinViewModel>();

		public PinCollectionViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode, bool addSelf)
			: base(node, index, info, pinNode)
		{
			if (addSelf)
			{
				_pins.Add(this);
			}

			// Indexes skip invalid inputs, so the third valid input gets index 2 whatever its
			// position in the info list.
			uint pinIx = 0;
			for (uint i = 0; i < NodeInfo.PinInfoCount; ++i)
			{
				var pin = ApiInfo.NodePinInfo(pinNode.Type, i);
				if (pin.IsValidFor())
				{
					_pins.Add(PinFactory.Create(pinNode, pinIx++, pin));
				}
			}
		}

		public ObservableCollection<PinViewModel> Pins
		{
			get { return _pins; }
		}

		internal override void Update()
		{
			base.Update();

			foreach (var pin in _pins)
			{
				pin.Update();
			}
		}
	}
}
