using System.Windows;

namespace OctaneUI
{
	public partial class RenderPassSettings : Window
	{
		public RenderPassSettings()
		{
			InitializeComponent();
		}
	}
}
