/*
 * Edits an RGB colour pin as three floats from 0 to 1 and as a WPF brush, and can pick a colour
 * through the Windows Forms colour dialog. The float3 in _value is the cached source of truth.
 * Each setter writes the whole triple to the node and then rebuilds the brush.
 */
using ManagedOctane;
using OctaneUIVM;
using System.Windows.Input;
using System.Windows.Media;
using Forms = System.Windows.Forms;
using Drawing = System.Drawing;

namespace OctaneUI
{
	internal class RgbSpectrumNodeViewModel : PinViewModel
	{
		private Float_3 _value;
		private SolidColorBrush _brush;

		internal RgbSpectrumNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
			_value = pinNode.GetFloat3(AttributeId.A_VALUE);
			_brush = new SolidColorBrush(OctaneColor.ToColor(_value));
			// The dialog starts from the brush's current byte colour. Any result other than Cancel
			// is taken as a choice.
			_pickCommand = new SimpleCommand(o =>
			{
				Forms.ColorDialog colorDialog = new Forms.ColorDialog();
				colorDialog.Color = Drawing.Color.FromArgb(_brush.Color.R, _brush.Color.G, _brush.Color.B);
				Forms.DialogResult result = colorDialog.ShowDialog();
				if (result != Forms.DialogResult.Cancel)
				{
					_brush.Color = new System.Windows.Media.Color()
					{
						A = 255,
						R = colorDialog.Color.R,
						G = colorDialog.Color.G,
						B = colorDialog.Color.B
					};
					// The stored floats are the scRGB components WPF derives from the chosen byte
					// channels, not simply the bytes divided by 255.
					_value.X = _brush.Color.ScR;
					_value.Y = _brush.Color.ScG;
					_value.Z = _brush.Color.ScB;
					PinNode.Set(AttributeId.A_VALUE, _value);
					OctanePlugin.Plugin_RenderTargetChanged();
					RaisePropertyChanged("R");
					RaisePropertyChanged("G");
					RaisePropertyChanged("B");
					RaisePropertyChanged("Color");
				}
			});
		}

		private SimpleCommand _pickCommand;
		public ICommand PickCommand
		{
			get { return _pickCommand; }
		}

		public float R
		{
			get { return _value.X; }
			// Only one channel changes, but the full triple is written so the other two stay as
			// cached.
			set
			{
				_value.X = value;
				PinNode.Set(AttributeId.A_VALUE, _value);
				RaisePropertyChanged("R");
				SetColor();
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float G
		{
			get { return _value.Y; }
			set
			{
				_value.Y = value;
				PinNode.Set(AttributeId.A_VALUE, _value);
				RaisePropertyChanged("G");
				SetColor();
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public float B
		{
			get { return _value.Z; }
			set
			{
				_value.Z = value;
				PinNode.Set(AttributeId.A_VALUE, _value);
				RaisePropertyChanged("B");
				SetColor();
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

		public Brush Color
		{
			get { return _brush; }
		}

		/// <summary>
		/// Replaces the brush object rather than recolouring it, so bindings pick up the new brush
		/// through the Color notification.
		/// </summary>
		private void SetColor()
		{
			_brush = new SolidColorBrush(OctaneColor.ToColor(_value));
			RaisePropertyChanged("Color");
		}

		internal override void Update()
		{
			base.Update();
			// Reloads the cache from the node before notifying, because R, G and B return cached
			// values.
			_value = PinNode.GetFloat3(AttributeId.A_VALUE);
			RaisePropertyChanged("R");
			RaisePropertyChanged("G");
			RaisePropertyChanged("B");
			SetColor();
		}
	}
}
