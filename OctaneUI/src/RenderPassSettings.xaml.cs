using System.Windows;

namespace OctaneUI
{
	public partial class RenderPassSettings : Window
	{
		public RenderPassSettings()
		{
			InitializeComponent();
		}

		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
