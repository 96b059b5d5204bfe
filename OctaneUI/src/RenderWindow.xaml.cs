using System;
using System.Windows;

namespace OctaneUI
{
	public partial class RenderWindow : Window
	{
		public RenderWindow()
		{
			InitializeComponent();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			OctaneUIManager.Activated();
		}
	}
}
