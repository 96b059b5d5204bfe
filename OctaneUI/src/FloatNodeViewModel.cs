/*
 * Presents a decimal input of up to three components as editors created on first request. Each
 * editor pulls the whole three-part value from the connected node before returning its own part.
 * Editing a part overwrites it in the cached value and pushes all three parts back, followed by a
 * redraw request. FloatValueViewModel exposes one part's bounds, slider range, label and default,
 * taken from the input's per-dimension info.
 */
using ManagedOctane;
using OctaneUIVM;
using System;
using System.Collections.ObjectModel;

namespace OctaneUI
{
	internal class FloatNodeViewModel : PinViewModel
	{
		private ObservableCollection<FloatValueViewModel> _values;
		private Float_3 _value;

		internal FloatNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
		}

		public ObservableCollection<FloatValueViewModel> Values
		{
			get
			{
				if (_values == null)
				{
					_values = new ObservableCollection<FloatValueViewModel>();

					FloatValueViewModel value;

					// The first part is unconditional. DimCount 3 adds the second and third parts,
					// while DimCount 1 leaves a single editor for X.
					value = new FloatValueViewModel(PinInfo.FloatInfo, 0, PinInfo.FloatInfo.DefaultValue.X, () => { GetValue(); return _value.X; }, v => { _value.X = v; SetValue(); });
					_values.Add(value);

					if (PinInfo.FloatInfo.DimCount > 1)
					{
						value = new FloatValueViewModel(PinInfo.FloatInfo, 1, PinInfo.FloatInfo.DefaultValue.Y, () => { GetValue(); return _value.Y; }, v => { _value.Y = v; SetValue(); });
						_values.Add(value);
					}

					if (PinInfo.FloatInfo.DimCount > 2)
					{
						value = new FloatValueViewModel(PinInfo.FloatInfo, 2, PinInfo.FloatInfo.DefaultValue.Z, () => { GetValue(); return _value.Z; }, v => { _value.Z = v; SetValue(); });
						_values.Add(value);
					}
				}

				return _values;
			}
		}

		private void GetValue()
		{
			_value = PinNode.GetFloat3(AttributeId.A_VALUE);
		}

		private void SetValue()
		{
			// All three parts are stored even when the input uses fewer, taking the unedited ones
			// from the cache.
			PinNode.Set(AttributeId.A_VALUE, _value);
			OctanePlugin.Plugin_RenderTargetChanged();
		}

		internal override void Update()
		{
			base.Update();

			// If the editors were never built, no bindings exist to notify.
			if (_values != null)
			{
				foreach (var value in _values)
				{
					value.Update();
				}
			}
		}
	}

	internal class FloatValueViewModel : NotificationObject
	{
		private ApiFloatPinInfo _info;
		private int _dim;
		private float _defaultValue;
		private Func<float> _getter;
		private Action<float> _setter;

		public FloatValueViewModel(ApiFloatPinInfo info, int dim, float defaultValue, Func<float> getter, Action<float> setter)
		{
			_info = info;
			_dim = dim;
			_defaultValue = defaultValue;
			_getter = getter;
			_setter = setter;
		}

		public float Value
		{
			get { return _getter(); }
			set
			{
				// The change notice follows the write, and the getter then reloads from the node.
				_setter(value);
				RaisePropertyChanged("Value");
			}
		}

		public float MinValue
		{
			// Limits are looked up per part through _dim on every read rather than copied at
			// construction.
			get { return _info.DimInfos[_dim].MinValue; }
		}

		public float MaxValue
		{
			get { return _info.DimInfos[_dim].MaxValue; }
		}

		public string Name
		{
			get { return _info.DimInfos[_dim].Name; }
		}

		public float SliderMinValue
		{
			get { return _info.DimInfos[_dim].SliderMinValue; }
		}

		public float SliderMaxValue
		{
			get { return _info.DimInfos[_dim].SliderMaxValue; }
		}

		public bool UseSliders
		{
			get { return _info.UseSliders; }
		}

		public bool AllowLog
		{
			get { return _info.AllowLog; }
		}

		public bool DefaultIsLog
		{
			get { return _info.DefaultIsLog; }
		}

		public float DefaultValue
		{
			get { return _defaultValue; }
		}

		internal void Update()
		{
			RaisePropertyChanged("Value");
		}
	}
}
