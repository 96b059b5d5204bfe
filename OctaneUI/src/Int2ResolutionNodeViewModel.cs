/*
 * Edits a two-integer resolution that can keep a fixed aspect ratio. The lock attribute is used
 * two ways: zero means unlocked, and any other value is the X-to-Y ratio the lock holds. X and Y
 * are cached in _value and written back as a pair.
 */
using ManagedOctane;

namespace OctaneUI
{
	internal class Int2ResolutionNodeViewModel : PinViewModel
	{
		private Int32_2 _value;

		internal Int2ResolutionNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
			_value = pinNode.GetInt2(AttributeId.A_VALUE);
		}

		public bool LockAspectRatio
		{
			// Locked whenever the stored ratio is nonzero.
			get { return PinNode.GetFloat(AttributeId.LOCK_RESOLUTION_ASPECT_RATIO) != 0.0f; }
			set
			{
				if (value)
					PinNode.Set(AttributeId.LOCK_RESOLUTION_ASPECT_RATIO, CalculateAspectRatio());
				else
					PinNode.Set(AttributeId.LOCK_RESOLUTION_ASPECT_RATIO, 0.0f);
				RaisePropertyChanged("LockAspectRatio");
			}
		}

		public float AspectRatio
		{
			get { return PinNode.GetFloat(AttributeId.LOCK_RESOLUTION_ASPECT_RATIO); }
		}

		public int X
		{
			get { return _value.X; }
			set
			{
				// The other axis follows the ratio, truncated. With ratio 2, setting X to 300
				// makes Y = 150.
				if (LockAspectRatio)
					_value.Y = (int)(value / AspectRatio);

				_value.X = value;
				PinNode.Set(AttributeId.A_VALUE, _value);
				RaisePropertyChanged("X");
				if (LockAspectRatio)
					RaisePropertyChanged("Y");

				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public int Y
		{
			get { return _value.Y; }
			set
			{
				// Setting Y scales X: with ratio 2, Y = 150 gives X = 300.
				if (LockAspectRatio)
					_value.X = (int)(value * AspectRatio);
				_value.Y = value;
				PinNode.Set(AttributeId.A_VALUE, _value);
				RaisePropertyChanged("Y");
				if (LockAspectRatio)
					RaisePropertyChanged("X");

				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		private float CalculateAspectRatio()
		{
			return (float)X / (float)Y;
		}

		internal override void Update()
		{
			base.Update();
			// Refreshes the cache, since the X and Y getters do not read the node.
			_value = PinNode.GetInt2(AttributeId.A_VALUE);
			RaisePropertyChanged("X");
			RaisePropertyChanged("Y");
		}
	}
}
