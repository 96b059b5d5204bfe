/*
 * Exposes a 2D transform's Z rotation, X and Y scale, and X and Y translation as separate floats,
 * with editor bounds for each. Nothing is cached: each getter reads the node, and each setter
 * reads the whole vector, changes one component and writes it back, so the other components keep
 * their values.
 */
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
			get { return PinNode.GetFloat3(AttributeId.A_ROTATION).Z; }
			set
			{
				// The X and Y rotation components are kept as read; only Z is editable here.
				var newValue = PinNode.GetFloat3(AttributeId.A_ROTATION);
				newValue.Z = value;
				PinNode.Set(AttributeId.A_ROTATION, newValue);
				RaisePropertyChanged("R_Z");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float MinRotation
		{
			// Rotation bounds are −360 to 360, and scale bounds are 0.001 to 1000. These are
			// limits for the editor and are not enforced by the setters.
			get { return -360.0f; }
		}

		public float MaxRotation
		{
			get { return 360.0f; }
		}

		public float S_X
		{
			get { return PinNode.GetFloat2(AttributeId.A_SCALE).X; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.A_SCALE);
				newValue.X = value;
				PinNode.Set(AttributeId.A_SCALE, newValue);
				RaisePropertyChanged("S_X");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float S_Y
		{
			get { return PinNode.GetFloat2(AttributeId.A_SCALE).Y; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.A_SCALE);
				newValue.Y = value;
				PinNode.Set(AttributeId.A_SCALE, newValue);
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
			get { return PinNode.GetFloat2(AttributeId.A_TRANSLATION).X; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.A_TRANSLATION);
				newValue.X = value;
				PinNode.Set(AttributeId.A_TRANSLATION, newValue);
				RaisePropertyChanged("T_X");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float T_Y
		{
			get { return PinNode.GetFloat2(AttributeId.A_TRANSLATION).Y; }
			set
			{
				var newValue = PinNode.GetFloat2(AttributeId.A_TRANSLATION);
				newValue.Y = value;
				PinNode.Set(AttributeId.A_TRANSLATION, newValue);
				RaisePropertyChanged("T_Y");
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		/// <summary>
		/// Every property reads the node, so raising all five notifications is enough to show
		/// outside changes.
		/// </summary>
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
