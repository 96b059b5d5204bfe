/*
 * Binds one input of a render node: the owning node, the input's position and static info, and the
 * node currently connected to it. Subclasses read and write values on the connected node, and
 * changing PinNode reconnects the input on the owner.
 */
using ManagedOctane;
using System;

namespace OctaneUI
{
	internal class PinViewModel : BaseViewModel
	{
		private ApiNode _node;
		private uint _index;
		private ApiNode _pinNode;
		private ApiNodePinInfo _pinInfo;

		public PinViewModel()
		{
		}

		internal PinViewModel(ApiNode node, uint index, ApiNodePinInfo pinInfo, ApiNode pinNode)
		{
			_node = node;
			_index = index;
			_pinInfo = pinInfo;
			_pinNode = pinNode;
		}

		protected ApiNode Node
		{
			get { return _node; }
		}

		protected PinId PinId
		{
			get { return _pinInfo.Id; }
		}

		protected uint Index
		{
			get { return _index; }
		}

		public NodePinType PinType
		{
			get { return _pinInfo.Type; }
		}

		public override string Name
		{
			get { return _pinInfo.StaticLabel; }
		}

		public string GroupName
		{
			get { return _pinInfo.GroupName; }
		}

		public ApiNodePinInfo PinInfo
		{
			get { return _pinInfo; }
		}

		internal ApiNode PinNode
		{
			get { return _pinNode; }
			set 
			{
				// Connects and keeps the new node only when the owner accepts it at this index.
				// Assigning the node already held does nothing.
				if (_pinNode != value)
				{
					if (_node.CanConnectToIx(_index, value))
					{
						_node.ConnectToIx(_index, value);
						_pinNode = value;
					}
				}
			}
		}

		public ApiNodeInfo NodeInfo
		{
			get
			{
				// With no connected node there is no type to look up, so null is returned.
				if (_pinNode != null)
				{
					return ApiInfo.NodeInfo(_pinNode.Type);
				}
				return null;
			}
		}
	}
}
