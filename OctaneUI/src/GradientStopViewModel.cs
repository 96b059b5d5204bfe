/*
 * Keeps one WPF gradient stop in sync with Octane pins by listening to their change notifications
 * and rereading the node values. A stop either has a fixed offset and a colour pin, or an offset
 * pin whose colour pin is supplied afterwards through ColorPin. Until then its colour is the
 * GradientStop default.
 */
using ManagedOctane;
using System.ComponentModel;
using System.Windows.Media;

namespace OctaneUI
{
	internal class GradientStopViewModel
	{
		private PinViewModel _colorPin;
		private FloatNodeViewModel _offsetPin;
		private float _offset;
		private GradientStop _stop;

		/// <summary>
		/// Fixed-offset stop. Colour comes from the pin's float3 value, and the pin is watched from
		/// the start.
		/// </summary>
		public GradientStopViewModel(PinViewModel colorPin, float offset)
		{
			_colorPin = colorPin;
			_colorPin.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_colorPin_PropertyChanged);
			_offset = offset;
			_stop = new GradientStop()
			{
				Color = OctaneColor.ToColor(_colorPin.PinNode.GetFloat3(AttributeId.A_VALUE)),
				Offset = _offset
			};
		}

		/// <summary>
		/// Offset-driven stop. It watches the first element of the float pin's values and rereads
		/// the offset whenever that changes.
		/// </summary>
		public GradientStopViewModel(PinViewModel offsetPin)
		{
			_offsetPin = offsetPin as FloatNodeViewModel;
			_offsetPin.Values[0].PropertyChanged += new PropertyChangedEventHandler(_offsetPin_PropertyChanged);
			_stop = new GradientStop()
			{
				Offset = _offsetPin.PinNode.GetFloat(AttributeId.A_VALUE)
			};
		}

		public GradientStop Stop
		{
			get { return _stop; }
		}

		public PinViewModel ColorPin
		{
			get { return _colorPin; }
			// Assigning subscribes to the new pin and copies its colour into the stop at once.
			set
			{
				_colorPin = value;
				_colorPin.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_colorPin_PropertyChanged);
				_stop.Color = OctaneColor.ToColor(_colorPin.PinNode.GetFloat3(AttributeId.A_VALUE));
			}
		}

		private void _colorPin_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			_stop.Color = OctaneColor.ToColor(_colorPin.PinNode.GetFloat3(AttributeId.A_VALUE));
		}

		private void _offsetPin_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_stop.Offset = _offsetPin.PinNode.GetFloat(AttributeId.A_VALUE);
		}
	}
}
