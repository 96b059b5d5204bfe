/*
 * Presents a whole-number input of up to three components as a list of per-component editors,
 * built the first time the list is read. An editor reads by fetching the full triple from the
 * connected node and taking its component. It writes by changing that component in the cached
 * triple, storing the whole triple back and requesting a redraw. IntValueViewModel carries one
 * component's limits, slider range, name and default from the input's per-dimension info.
 */
using ManagedOctane;
using OctaneUIVM;
using System;
using System.Collections.ObjectModel;

namespace OctaneUI
{
	internal class IntNodeViewModel : PinViewModel
	{
		private ObservableCollection<IntValueViewModel> _values;
		private Int32_3 _value;

		internal IntNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{
		}

		public ObservableCollection<IntValueViewModel> Values
		{
			get
			{
				if (_values == null)
				{
					_values = new ObservableCollection<IntValueViewModel>();

					IntValueViewModel value;
					
					// Component X is always added, Y only when DimCount exceeds 1 and Z only when
					// it exceeds 2. With DimCount 2 the list holds X and Y, and Z is written back
					// as last read.
					value = new IntValueViewModel(PinInfo.IntInfo, 0, PinInfo.IntInfo.DefaultValue.X, () => { GetValue(); return _value.X; }, v => { _value.X = v; SetValue(); });
					_values.Add(value);

					if (PinInfo.IntInfo.DimCount > 1)
					{
						value = new IntValueViewModel(PinInfo.IntInfo, 1, PinInfo.IntInfo.DefaultValue.Y, () => { GetValue(); return _value.Y; }, v => { _value.Y = v; SetValue(); });
						_values.Add(value);
					}

					if (PinInfo.IntInfo.DimCount > 2)
					{
						value = new IntValueViewModel(PinInfo.IntInfo, 2, PinInfo.IntInfo.DefaultValue.Z, () => { GetValue(); return _value.Z; }, v => { _value.Z = v; SetValue(); });
						_values.Add(value);
					}
				}

				return _values;
			}
		}

		private void GetValue()
		{
			_value = PinNode.GetInt3(AttributeId.A_VALUE);
		}

		private void SetValue()
		{
			// Untouched components come from the last read, so a write stores back what the
			// getters last fetched.
			PinNode.Set(AttributeId.A_VALUE, _value);
			OctanePlugin.Plugin_RenderTargetChanged();
		}

		internal override void Update()
		{
			base.Update();

			// There is nothing to refresh before the list has been requested.
			if (_values != null)
			{
				foreach (var value in _values)
				{
					value.Update();
				}
			}
		}
	}

	internal class IntValueViewModel : NotificationObject
	{
		private ApiIntPinInfo _info;
		private int _dim;
		private int _defaultValue;
		private Func<int> _getter;
		private Action<int> _setter;

		public IntValueViewModel(ApiIntPinInfo info, int dim, int defaultValue, Func<int> getter, Action<int> setter)
		{
			_info = info;
			_dim = dim;
			_defaultValue = defaultValue;
			_getter = getter;
			_setter = setter;
		}

		public int Value
		{
			get { return _getter(); }
			set 
			{ 
				// Notifies after the store, so the binding's re-read fetches the value the node
				// now holds.
				_setter(value);
				RaisePropertyChanged("Value");
			}
		}

		public int MinValue
		{
			// dim selects the DimInfos entry: 0, 1 or 2 for X, Y or Z.
			get { return _info.DimInfos[_dim].MinValue; }
		}

		public int MaxValue
		{
			get { return _info.DimInfos[_dim].MaxValue; }
		}

		public string Name
		{
			get { return _info.DimInfos[_dim].Name; }
		}

		public int SliderMinValue
		{
			get { return _info.DimInfos[_dim].SliderMinValue; }
		}

		public int SliderMaxValue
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

		public int DefaultValue
		{
			get { return _defaultValue; }
		}

		internal void Update()
		{
			RaisePropertyChanged("Value");
		}
	}
}
