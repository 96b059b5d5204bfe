/*
 * Edits a gradient texture: it lists the node's pins and builds a horizontal WPF brush whose stops
 * track those pins. Stops come in two kinds. Start and end stops sit at fixed offsets 0 and 1.
 * Each control point between them is a pair of pins, an offset pin followed by a colour pin, and
 * each pair makes one stop. The add and remove commands change the node's offset count and keep
 * Pins, the stop view models and the brush stops in step. Each of those lists grows and shrinks
 * only at its end.
 */
using ManagedOctane;
using OctaneUIVM;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media;

namespace OctaneUI
{
	internal class GradientNodeViewModel : PinCollectionViewModel
	{
		/// <summary>
		/// Runs left to right through the vertical middle, so a stop's offset maps directly to
		/// horizontal position.
		/// </summary>
		private LinearGradientBrush _gradient = new LinearGradientBrush() { StartPoint = new System.Windows.Point(0.0, 0.5), EndPoint = new System.Windows.Point(1.0, 0.5) };
		private Collection<GradientStopViewModel> _viewModels = new Collection<GradientStopViewModel>();

		internal GradientNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode, addSelf: true)
		{
			// Dynamic pins start after the static ones, so this adds the control-point pins that
			// the base class did not add.
			for (uint i = pinNode.StaticPinCount; i < pinNode.PinCount; i++)
			{
				var pinInfo = PinNode.PinInfoIx(i);
				if (pinInfo.IsValidFor())
					Pins.Add(PinFactory.Create(PinNode, i, pinInfo));
			}

			AddControlPoint = new SimpleCommand(o =>
			{
				// Read before raising the count: the new offset pin lands at the old pin count,
				// with its colour pin right after it. With 6 pins, the offset is 6 and the colour
				// is 7.
				uint pinIdx = pinNode.PinCount;
				int offsetNumber = PinNode.GetInt(AttributeId.OFFSET_COUNT);
				PinNode.Set(AttributeId.OFFSET_COUNT, offsetNumber + 1);
				// Creates the two new pins on the node; without it, pin info for the new indices
				// is not there to read.
				PinNode.ConfigureEmptyPins();
				var offsetInfo = PinNode.PinInfoIx(pinIdx);
				var offsetPin = PinFactory.Create(PinNode, pinIdx++, offsetInfo);
				Pins.Add(offsetPin);
				var colorInfo = PinNode.PinInfoIx(pinIdx);
				var colorPin = PinFactory.Create(PinNode, pinIdx, colorInfo);
				Pins.Add(colorPin);
				var stopPin = new GradientStopViewModel((offsetPin as NodePinViewModel).NodeViewModel);
				stopPin.ColorPin = (colorPin as NodePinViewModel).NodeViewModel;
				_viewModels.Add(stopPin);
				_gradient.GradientStops.Add(stopPin.Stop);

				OctanePlugin.Plugin_RenderTargetChanged();
			});
			RemoveControlPoint = new SimpleCommand(o =>
			{
				int offsetNumber = PinNode.GetInt(AttributeId.OFFSET_COUNT);
				// Guarding on a count above zero means only added control points are removed,
				// never the start or end stop.
				if (offsetNumber > 0)
				{
					PinNode.Set(AttributeId.OFFSET_COUNT, offsetNumber - 1);

					// Drops the colour pin and then the offset pin. This relies on the last two
					// Pins being the newest pair.
					Pins.RemoveAt(Pins.Count - 1);
					Pins.RemoveAt(Pins.Count - 1);
					_viewModels.RemoveAt(_viewModels.Count - 1);
					_gradient.GradientStops.RemoveAt(_gradient.GradientStops.Count - 1);
					OctanePlugin.Plugin_RenderTargetChanged();
				}
			});

			LoadStops();
		}

		/// <summary>
		/// Pairs pins into stops in pin order. The vm field holds a half-built stop between an
		/// offset pin and its colour pin.
		/// </summary>
		private void LoadStops()
		{
			GradientStopViewModel vm = null;
			foreach (var item in Pins)
			{
				switch (item.PinInfo.Id)
				{
					case PinId.END_OFFSET:
						// Start and end pins are passed as the stop's colour pin, with a fixed
						// offset of 1 or 0.
						vm = new GradientStopViewModel((item as NodePinViewModel).NodeViewModel, 1.0f);
						_viewModels.Add(vm);
						_gradient.GradientStops.Add(vm.Stop);
						vm = null;
						break;
					case PinId.START_OFFSET:
						vm = new GradientStopViewModel((item as NodePinViewModel).NodeViewModel, 0.0f);
						_viewModels.Add(vm);
						_gradient.GradientStops.Add(vm.Stop);
						vm = null;
						break;
					case PinId.OFFSET_VALUE:
						// The first pin of a pair is the offset. The next pin completes the stop
						// as its colour.
						if (vm == null)
							vm = new GradientStopViewModel((item as NodePinViewModel).NodeViewModel);
						else
						{
							vm.ColorPin = (item as NodePinViewModel).NodeViewModel;
							_viewModels.Add(vm);
							_gradient.GradientStops.Add(vm.Stop);
							vm = null;
						}
						break;
					default:
						break;
				}
			}
		}

		// Node specific commands
		public ICommand AddControlPoint
		{
			get; private set;
		}

		public ICommand RemoveControlPoint
		{
			get; private set;
		}

		public Brush Gradiant
		{
			get { return _gradient; }
		}

		internal override void Update()
		{
			base.Update();
		}
	}
}
