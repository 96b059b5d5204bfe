/*
 * Edits the value attribute of a connected switch node. Writes go straight to the node and tell
 * the UI manager that the render target changed. Changed and Update make bindings re-read the
 * value.
 */
using ManagedOctane;

namespace OctaneUI
{
	internal class BooleanNodeViewModel : PinViewModel
	{
		internal BooleanNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
		}

		public string ValueName
		{
			get { return PinNode.AttrName(AttributeId.A_VALUE); }
		}

		public bool Value
		{
			get
			{
				return PinNode.GetBool(AttributeId.A_VALUE);
			}
			set
			{
				PinNode.Set(AttributeId.A_VALUE, value);
				OctaneUIManager.RenderTargetChanged();
			}
		}

		protected override void Changed()
		{
			base.Changed();
			RaisePropertyChanged("Value");
		}

		internal override void Update()
		{
			base.Update();
			RaisePropertyChanged("Value");
		}
	}
}
