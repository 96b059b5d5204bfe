using ManagedOctane;

namespace OctaneUI
{
	internal class TransformValueNodeViewModel : PinViewModel
	{
		internal TransformValueNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{ }

		public float R_Z
		{
			get { return PinNode.GetFloat3(AttributeId.ROTATION).Z; }
			set
			{
				var newValue = PinNode.GetFloat3(AttributeId.ROTATION);
				newValue.Z = value;
				PinNode.Set(AttributeId.ROTATION, newValue);
				RaisePropertyChanged("R_Z");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float MinRotation
		{
			get { return -360.0f; }
		}

		public float MaxRotation
		{
			get { return 360.0f; }
		}

		public float S_X
		{
			get { return PinNode.GetFloat2(AttributeId.SCALING).X; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.SCALING);
				newValue.X = value;
				PinNode.Set(AttributeId.SCALING, newValue);
				RaisePropertyChanged("S_X");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float S_Y
		{
			get { return PinNode.GetFloat2(AttributeId.SCALING).Y; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.SCALING);
				newValue.Y = value;
				PinNode.Set(AttributeId.SCALING, newValue);
				RaisePropertyChanged("S_Y");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float MinScale
		{
			get { return 0.001f; }
		}

		public float MaxScale
		{
			get { return 1000.0f; }
		}

		public float T_X
		{
			get { return PinNode.GetFloat2(AttributeId.OFFSET).X; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.OFFSET);
				newValue.X = value;
				PinNode.Set(AttributeId.OFFSET, newValue);
				RaisePropertyChanged("T_X");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float T_Y
		{
			get { return PinNode.GetFloat2(AttributeId.OFFSET).Y; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.OFFSET);
				newValue.Y = value;
				PinNode.Set(AttributeId.OFFSET, newValue);
				RaisePropertyChanged("T_Y");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		internal override void Update()
		{
			base.Update();
			RaisePropertyChanged("R_Z");
			RaisePropertyChanged("S_X");
			RaisePropertyChanged("S_Y");
			RaisePropertyChanged("T_X");
			RaisePropertyChanged("T_Y");
		}
	}
}
