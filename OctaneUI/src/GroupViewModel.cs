/*
 * Holds the inputs that share one group name under that name. The group collection fills it, and
 * Update is forwarded to each input in turn.
 */
using ManagedOctane;
using System.Collections.ObjectModel;

namespace OctaneUI
{
	internal class GroupViewModel : BaseViewModel
	{
		private string _name;
		private ObservableCollection<PinViewModel> _pins = new ObservableCollection<PinViewModel>();

		public GroupViewModel(string name)
		{
			_name = name;
		}

		public override string Name
		{
			get { return _name; }
		}

		public ObservableCollection<PinViewModel> Pins
		{
			get { return _pins; }
		}

		internal override void Update()
		{
			foreach(var pin in Pins)
			{
				pin.Update();
			}
		}
	}
}
