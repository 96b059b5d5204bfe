/*
 * Wraps the view model of the node connected to an input and flattens it into the Nodes list the
 * view shows. Replacing the wrapped view model rebuilds that list and announces the change. Update
 * forwards to every listed item.
 */
using ManagedOctane;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace OctaneUI
{
	internal class NodePinViewModel : PinViewModel
	{
		private IEnumerable<BaseViewModel> _nodes;
		private PinViewModel _nodeViewModel;

		public NodePinViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode, PinViewModel nodeViewModel)
			: base(node, index, info, pinNode)
		{
			NodeViewModel = nodeViewModel;
		}

		internal PinViewModel NodeViewModel
		{
			get { return _nodeViewModel; }
			set 
			{
				_nodeViewModel = value;
				LoadNodes();
			}
		}

		public IEnumerable<BaseViewModel> Nodes
		{
			get { return _nodes; }
		}

		internal override void Update()
		{
			base.Update();

			foreach (var node in _nodes)
			{
				node.Update();
			}
		}

		private void LoadNodes()
		{
			// A pin collection contributes its pins and a group collection its groups. Anything
			// else becomes a one-item list holding the wrapped view model itself.
			var pc = NodeViewModel as PinCollectionViewModel;
			if (pc != null)
			{
				_nodes = pc.Pins;
			}
			else
			{
				var gc = NodeViewModel as GroupCollectionViewModel;
				if (gc != null)
				{
					_nodes = gc.Groups;
				}
				else
				{
					_nodes = new ObservableCollection<PinViewModel>() {NodeViewModel};
				}
			}

			RaisePropertyChanged("Nodes");
		}
	}
}
