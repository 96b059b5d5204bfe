using System;
using System.Windows;
using System.Windows.Controls;
using ManagedOctane;

namespace OctaneUI
{
	public partial class RenderSettings : Window
	{
		public RenderSettings()
		{
			InitializeComponent();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			OctaneUIManager.Activated();
		}

		/// <summary>
		/// Connects a node of the chosen type. The items are new ApiNodeInfo objects, so the combo
		/// box shows the connected type by SelectedValue (the node type) and writes the choice here;
		/// choosing the type already connected changes nothing.
		/// </summary>
		private void NodeType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var comboBox = (ComboBox)sender;
			var pin = comboBox.DataContext as SelectablePinViewModel;
			var nodeInfo = comboBox.SelectedItem as ApiNodeInfo;
			if (pin != null && nodeInfo != null)
			{
				pin.NodeInfo = nodeInfo;
			}
		}
	}
}
