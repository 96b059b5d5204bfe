using System.Windows;

namespace OctaneUI
{
	public partial class RenderWindow : Window
	{
		public RenderWindow()
		{
			InitializeComponent();
		}
	}
}
