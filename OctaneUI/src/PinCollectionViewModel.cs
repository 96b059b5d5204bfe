/*
 * Builds a flat list of view models for the valid inputs of the connected node, optionally with
 * itself first, and forwards Update to each other one.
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

			for (uint i = 0; i < NodeInfo.PinInfoCount; ++i)
			{
				var pin = ApiInfo.NodePinInfo(pinNode.Type, i);
				if (pin.IsValidFor())
				{
					var vm = PinFactory.Create(pinNode, i, pin);
					if (vm != null)
						_pins.Add(vm);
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
				if (pin != this)
					pin.Update();
			}
		}
	}
}
