/*
 * Adds a single live-read float value, bounded 0 to 1 for the editor, on top of the float node
 * view model.
 */
using ManagedOctane;
using OctaneUIVM;

namespace OctaneUI
{
	internal class FloatTextureNodeViewModel : FloatNodeViewModel
	{
		internal FloatTextureNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{ }

		/// <summary>
		/// Not cached: every get reads the node, so outside changes show up once Update raises the
		/// notification.
		/// </summary>
		public float Value
		{
			get { return PinNode.GetFloat(AttributeId.A_VALUE); }
			set
			{
				PinNode.Set(AttributeId.A_VALUE, value);
				RaisePropertyChanged("Value");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float MinValue
		{
			get { return 0.0f; }
		}

		public float MaxValue
		{
			get { return 1.0f; }
		}

		/// <summary>
		/// Re-reads the value from the node for bindings after an outside change.
		/// </summary>
		internal override void Update()
		{
			base.Update();
			RaisePropertyChanged("Value");
		}
	}
}
