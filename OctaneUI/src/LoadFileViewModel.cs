/*
 * Base for image-like texture pins: it holds the file path in the node's filename attribute and
 * offers commands to choose a file or reload it. A newly built view model with no file set opens
 * the chooser at once.
 */
using ManagedOctane;
using Microsoft.Win32;
using OctaneUIVM;
using System.Text;
using System.Windows.Input;

namespace OctaneUI
{
	internal class LoadFileViewModel : PinCollectionViewModel
	{
		public LoadFileViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode, addSelf: true)
		{
			LoadFile = new SimpleCommand(o =>
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "Image Files|*.jpg;*.bmp;*.ico;*.jpeg;*.jng;*.lbm;*.mng;*.pbm;*.pcd;*.pcx;*.pgm;*.png;*.ppm;*.ras;*.tga;*.targa;*.tif;*.tiff;*.wbmp;*.psd;*.cut;*.xbm;*.xpm;*.dds;*.gif;*.hdr;*.sgi;*.exr;*.j2k;*.jp2;*.pfm;*.pic;*.pict;*.raw;*.ies";
				// A null dialog result counts as cancel, leaving the path unchanged.
				if (dialog.ShowDialog() ?? false)
				{
					// The setter writes the node and notifies the render target. The change
					// notification for bindings is raised here because the setter does not raise
					// it.
					FilePath = dialog.FileName;
					RaisePropertyChanged("FilePath");
				}
			});
			ReloadFile = new SimpleCommand(o =>
			{
				// Sets the reload flag on the node, then asks the render target to refresh.
				PinNode.Set(AttributeId.A_RELOAD, true);
				OctanePlugin.Plugin_RenderTargetChanged();
			});

			// An empty path prompts during construction. If the user cancels, the path stays
			// empty.
			if (string.IsNullOrEmpty(FilePath))
				LoadFile.Execute(null);
		}

		public string FilePath
		{
			get { return PinNode.GetString(AttributeId.A_FILENAME); }
			private set
			{
				PinNode.Set(AttributeId.A_FILENAME, value);
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		public ICommand LoadFile
		{
			get; private set;
		}

		public ICommand ReloadFile
		{
			get; private set;
		}

		internal override void Update()
		{
			base.Update();
			RaisePropertyChanged("FilePath");
		}
	}
}
