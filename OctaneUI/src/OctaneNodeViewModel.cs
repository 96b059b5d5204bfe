/*
 * Wraps an Octane node for binding, listing its valid attributes and pins as child view models.
 * Both lists are built lazily on first access. Update refreshes only the lists built so far, so
 * children never requested are not created. Without a node, Name and TypeName are empty, Type is 0
 * and both lists are empty.
 */
using ManagedOctane;
using OctaneUIVM;
using System;
using System.Collections.ObjectModel;

namespace OctaneUI
{
	internal class OctaneNodeViewModel : NotificationObject
	{
		private ApiNode _node;
		public OctaneNodeViewModel()
		{ }

		internal OctaneNodeViewModel(ApiNode node)
		{
			_node = node;
		}

		internal ApiNode Node { get { return _node; } }

		public string Name
		{
			get { return _node != null ? _node.Name : ""; }
		}

		public NodeType Type
		{
			// Zero stands in for the node type when no node is held.
			get { return _node != null ? _node.Type : 0; }
		}

		public string TypeName
		{
			get { return _node != null ? ApiInfo.NodeInfo(_node.Type).DefaultName : ""; }
		}

		private ObservableCollection<AttributeViewModel> _params;
		public ObservableCollection<AttributeViewModel> Parameters
		{
			get
			{
				// Built once. Attributes added to the node later do not appear in the list.
				if (_params == null)
				{
					_params = new ObservableCollection<AttributeViewModel>();
					if (_node != null)
					{
						for (uint i = 0; i < _node.AttrCount; i++)
						{
							var info = ApiInfo.AttributeInfo(_node.Type, i);
							if (info.ValidFor())
								_params.Add(new AttributeViewModel(_node, info));
						}
					}
				}
				return _params;
			}
		}

		private ObservableCollection<PinViewModel> _pins;
		public ObservableCollection<PinViewModel> Pins
		{
			get
			{
				if (_pins == null)
				{
					_pins = new ObservableCollection<PinViewModel>();
					if (_node != null)
					{
						// Pin info comes from the static type info, not from the node itself.
						for (uint i = 0; i < _node.PinCount; i++)
						{
							var info = ApiInfo.NodePinInfo(_node.Type, i);
							if (info.IsValidFor())
							{
								var vm = PinFactory.Create(_node, i, info);
								// The factory returns null for skipped pin types and filtered node
								// types, so those are left out.
								if (vm != null)
									_pins.Add(vm);
							}
						}
					}
				}
				return _pins;
			}
		}

		public void Update()
		{
			if (_params != null)
				foreach (var item in _params)
				{
					item.Update();
				}
			if (_pins != null)
				foreach (var item in _pins)
				{
					item.Update();
				}
		}
	}
}
