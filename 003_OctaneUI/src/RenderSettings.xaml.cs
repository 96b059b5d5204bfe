using System.Windows;

namespace OctaneUI
{
	public partial class RenderSettings : Window
	{
		public RenderSettings()
		{
			InitializeComponent();
		}
	}
}
