/*
 * Exposes an enum pin as a list of value-label choices plus the currently selected integer value,
 * both read from the pin's connected node.
 */
using ManagedOctane;
using System.Collections.Generic;

namespace OctaneUI
{
	internal class EnumNodeViewModel : PinViewModel
	{
		/// <summary>
		/// Keyed by enum value, so choices come out in ascending numeric order. A repeated value in
		/// the enum info makes Add throw.
		/// </summary>
		private SortedDictionary<int, string> _list = new SortedDictionary<int, string>();

		internal EnumNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
			foreach (var item in info.EnumInfo.Values)
			{
				_list.Add(item.Value, item.Label);
			}
		}

		public SortedDictionary<int, string> List { get { return _list; } }

		/// <summary>
		/// The raw enum integer, read live from the node on each get.
		/// </summary>
		public int Value
		{
			get { return PinNode.GetInt(AttributeId.A_VALUE); }
			set
			{
				PinNode.Set(AttributeId.A_VALUE, value);
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		internal override void Update()
		{
			base.Update();
			RaisePropertyChanged("Value");
		}
	}
}
