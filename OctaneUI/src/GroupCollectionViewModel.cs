/*
 * Builds a view model for every valid input of the connected node and sorts them into named
 * groups. A group is created the first time its name appears. Update refreshes every group.
 */
using ManagedOctane;
using System;
using System.Collections.Generic;

namespace OctaneUI
{
	internal class GroupCollectionViewModel : PinViewModel
	{
		private Dictionary<string, GroupViewModel> _groups = new Dictionary<string, GroupViewModel>();

		public GroupCollectionViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode, bool addSelf)
			: base(node, index, info, pinNode)
		{
			if (addSelf)
			{
				Add(this);
			}

			// NodeInfo needs a non-null pinNode.
			for (uint i = 0; i < NodeInfo.PinInfoCount; ++i)
			{
				var pin = ApiInfo.NodePinInfo(pinNode.Type, i);
				if (pin.IsValidFor())
				{
					var vm = PinFactory.Create(pinNode, i, pin);
					if (vm != null)
						Add(vm);
				}
			}
		}

		private void Add(PinViewModel pin)
		{
			GroupViewModel group;
			if (!_groups.TryGetValue(pin.GroupName, out group))
			{
				group = new GroupViewModel(pin.GroupName);
				_groups.Add(pin.GroupName, group);
			}
			group.Pins.Add(pin);
		}

		public IEnumerable<GroupViewModel> Groups
		{
			get { return _groups.Values; }
		}

		internal override void Update()
		{
			base.Update();

			foreach (var group in _groups.Values)
			{
				group.Update();
			}
		}
	}
}
