/*
 * Backs the render-pass export dialog over the pass collection that RenderPassManager owns. Fixed
 * lists of image formats and EXR compressions are built once, and a RenderPassSettingsInfo keeps
 * chosen values between showings. Show calls ApplySettings to copy the stored values into the
 * bindable properties and into each pass's Export flag; ExportCommand calls SaveSettings to copy
 * them back. Because the RenderPassInfo objects are shared, toggling Export here changes the same
 * objects the manager lists. Visibility is changed only in Single mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using ManagedOctane;
using Microsoft.Win32;
using OctaneUIVM;

namespace OctaneUI
{
	internal class RenderPassExportViewModel : OctaneUIVM.NotificationObject
	{
		/// <summary>
		/// Returns the collection instance handed to the constructor, so changes the manager makes
		/// to it show here without copying.
		/// </summary>
		public IList<RenderPassInfo> RenderPassExports { get { return _renderPasses; } }
		internal RenderPassSettingsInfo Settings { get { return _settings; } }

		private List<ImageTypeInfo> _imageTypes = new List<ImageTypeInfo>();
		private List<CompressionTypeInfo> _compressionTypes = new List<CompressionTypeInfo>();
		/// <summary>
		/// Only SaveSettings writes this, so edits made and then closed without exporting are
		/// replaced by the stored values on the next Show.
		/// </summary>
		private RenderPassSettingsInfo _settings = new RenderPassSettingsInfo();

		private ObservableCollection<RenderPassInfo> _renderPasses;
		private SimpleCommand _selectAllCommand;
		private SimpleCommand _unselectAllCommand;
		private SimpleCommand _closeCommand;
		private SimpleCommand _exportCommand;

		private bool _exportAll;
		private bool _smallFloats;
		private bool _tonemap;
		private ImageTypeInfo _imageType;
		private CompressionTypeInfo _compressionType;
		private string _fileTemplate;
		private Visibility _visibility = Visibility.Collapsed;
		private RenderPassMode _mode;


		internal RenderPassExportViewModel(ObservableCollection<RenderPassInfo> renderPasses)
		{
			_renderPasses = renderPasses;

			// Both PNG entries share the suffix "png" and both EXR entries share "exr"; the save
			// type, not the suffix, tells them apart.
			_imageTypes.Add(new ImageTypeInfo() { Name = "PNG (8-bit, tonemapped)", ImageType = ImageSaveType.PNG8, Suffix = "png" });
			_imageTypes.Add(new ImageTypeInfo() { Name = "PNG (16-bit, tonemapped)", ImageType = ImageSaveType.PNG16, Suffix = "png" });
			_imageTypes.Add(new ImageTypeInfo() { Name = "EXR (untonemapped)", ImageType = ImageSaveType.EXR, Suffix = "exr" });
			_imageTypes.Add(new ImageTypeInfo() { Name = "EXR (tonemapped)", ImageType = ImageSaveType.EXRTONEMAPPED, Suffix = "exr" });

			// ApplySettings matches the stored ExrCompressionType against this list, so a value
			// with no entry here leaves the previous selection in place.
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "Uncompressed", CompressionType = ExrCompressionType.NoCompression });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "RLE (lossless)", CompressionType = ExrCompressionType.Rle });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "ZIPS (lossless)", CompressionType = ExrCompressionType.Zips });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "ZIP (lossless)", CompressionType = ExrCompressionType.Zip });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "PIZ (lossless)", CompressionType = ExrCompressionType.Piz });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "PXR24 (lossy)", CompressionType = ExrCompressionType.Pxr24 });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "B44 (lossy)", CompressionType = ExrCompressionType.B44 });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "B44A (lossy)", CompressionType = ExrCompressionType.B44A });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "DWAA (lossy)", CompressionType = ExrCompressionType.DWAA });
			_compressionTypes.Add(new CompressionTypeInfo() { Name = "DWAB (lossy)", CompressionType = ExrCompressionType.DWAB });
		}

		/// <summary>
		/// Mode is stored first because CloseCommand reads it later; in any mode other than Single,
		/// Visibility is left as it was.
		/// </summary>
		internal void Show(RenderPassMode mode)
		{
			_mode = mode;

			ApplySettings();

			if (_mode == RenderPassMode.Single)
			{
				Visibility = Visibility.Visible;
			}
		}

		private void ApplySettings()
		{
			SmallFloats = _settings.SmallFloats;
			ExportAll = _settings.ExportAll;

			// The first entry with a matching save type is selected; with no match ImageType keeps
			// its prior value, which is null before any match, and SaveSettings reads
			// ImageType.ImageType, so it relies on a match having been made.
			foreach (ImageTypeInfo info in _imageTypes)
			{
				if (info.ImageType == _settings.ImageType)
				{
					ImageType = info;
					break;
				}
			}

			foreach (CompressionTypeInfo info in _compressionTypes)
			{
				if (info.CompressionType == _settings.CompressionType)
				{
					CompressionType = info;
					break;
				}
			}

			FileTemplate = _settings.FileTemplate;

			// Stored names select passes by ShortName: with {"A","B"} saved, passes A and B become
			// Export = true and all others false; an empty list skips this, so the flags keep
			// their current values.
			if (_settings.RenderPasses.Count > 0)
			{
				foreach (RenderPassInfo info in _renderPasses)
				{
					if (_settings.RenderPasses.Contains(info.ShortName))
					{
						info.Export = true;
					}
					else
					{
						info.Export = false;
					}
				}
			}

			Tonemap = _settings.Tonemap;
		}

		/// <summary>
		/// Writes the dialog state back into _settings; the pass list is rebuilt from the Export
		/// flags of the passes currently in the shared collection.
		/// </summary>
		private void SaveSettings()
		{
			_settings.SmallFloats = SmallFloats;
			_settings.ExportAll = ExportAll;
			_settings.ImageType = ImageType.ImageType;
			_settings.CompressionType = CompressionType.CompressionType;
			_settings.FileTemplate = FileTemplate;
			_settings.Tonemap = Tonemap;

			// Clearing first drops names of passes that are no longer flagged; if none is flagged
			// the list stays empty, and the next ApplySettings then leaves every flag unchanged.
			_settings.RenderPasses.Clear();
			foreach (RenderPassInfo info in _renderPasses)
			{
				if (info.Export)
				{
					_settings.RenderPasses.Add(info.ShortName);
				}
			}
		}

		public ICommand SelectAllCommand
		{
			get
			{
				// Created once on first read and cached, so every binding gets the same command
				// instance.
				_selectAllCommand = _selectAllCommand ?? new SimpleCommand((object o) =>
				   {
					   foreach (RenderPassInfo info in _renderPasses)
					   {
						   info.Export = true;
					   }
				   });

				return _selectAllCommand;
			}
		}

		public ICommand UnselectAllCommand
		{
			get
			{
				_unselectAllCommand = _unselectAllCommand ?? new SimpleCommand((object o) =>
				{
					foreach (RenderPassInfo info in _renderPasses)
					{
						info.Export = false;
					}
				});

				return _unselectAllCommand;
			}
		}

		public ICommand CloseCommand
		{
			get
			{
				_closeCommand = _closeCommand ?? new SimpleCommand((object o) =>
				{
					// Close only hides the dialog in Single mode; otherwise it does nothing.
					if (_mode == RenderPassMode.Single)
					{
						Visibility = Visibility.Collapsed;
					}
				});

				return _closeCommand;
			}
		}

		public ICommand ExportCommand
		{
			get
			{
				// The command is created with SetCanExecute(false) and nothing in this class sets
				// it back to true; when it runs, its only action is SaveSettings.
				if (_exportCommand == null)
				{
					_exportCommand = new SimpleCommand((object o) =>
					{
						SaveSettings();
					});

					_exportCommand.SetCanExecute(false);
				}

				return _exportCommand;
			}
		}

		public bool SmallFloats
		{
			get
			{
				return _smallFloats;
			}

			set
			{
				_smallFloats = value;
				RaisePropertyChanged("SmallFloats");
			}
		}

		public bool ExportAll
		{
			get
			{
				return _exportAll;
			}

			set
			{
				_exportAll = value;
				RaisePropertyChanged("ExportAll");
			}
		}

		public bool Tonemap
		{
			get
			{
				return _tonemap;
			}

			set
			{
				_tonemap = value;
				RaisePropertyChanged("Tonemap");
			}
		}

		public IList<ImageTypeInfo> ImageTypes { get { return _imageTypes; } }
		public ImageTypeInfo ImageType
		{
			get
			{
				return _imageType;
			}

			set
			{
				_imageType = value;
				RaisePropertyChanged("ImageType");
			}
		}

		/// <summary>
		/// Reads and writes the application's user settings; the setter saves them to storage
		/// immediately on every assignment.
		/// </summary>
		static private string LastRenderPassDirectory
		{
			get
			{
				return Properties.Settings.Default.LastRenderPassDirectory;
			}
			set
			{
				Properties.Settings.Default.LastRenderPassDirectory = value;
				Properties.Settings.Default.Save();
			}
		}

		public IList<CompressionTypeInfo> CompressionTypes { get { return _compressionTypes; } }
		public CompressionTypeInfo CompressionType
		{
			get
			{
				return _compressionType;
			}

			set
			{
				_compressionType = value;
				RaisePropertyChanged("CompressionType");
			}
		}

		public string FileTemplate
		{
			get
			{
				return _fileTemplate;
			}

			set
			{
				_fileTemplate = value;
				RaisePropertyChanged("FileTemplate");
			}
		}

		/// <summary>
		/// Starts as Collapsed from the field initializer; Show and CloseCommand change it only in
		/// Single mode.
		/// </summary>
		public Visibility Visibility
		{
			get
			{
				return _visibility;
			}

			set
			{
				_visibility = value;
				RaisePropertyChanged("Visibility");
			}
		}
	}
}
