/*
 * The one data context of the render window, the render settings and the render-pass dialog. It
 * creates the view models of their parts, shows the newest image of the selected render pass over
 * the backdrop, and hands new images and statistics on to the animation, the render passes, the
 * memory statistics and the render monitor that runs the tasks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ManagedOctane;
using OctaneUIVM;

namespace OctaneUI
{
	internal class OctaneWindowViewModel : NotificationObject
	{
		private readonly RenderMonitor _renderMonitor = new RenderMonitor();
		private BitmapSource _image;
		private Brush _backdrop;
		private string _statistics = String.Empty;
		private string _updateText = String.Empty;
		private bool _autoFocus;
		private bool _renderLocked;
		private bool _isUpdating;

		public OctaneWindowViewModel()
		{
			AnimationModel = new AnimationModel(this);
			Animation = new AnimationViewModel(AnimationModel);
			CameraManager = new CameraManager();
			RenderPassManager = new RenderPassManager();
			Tasks = new TaskViewModel(_renderMonitor);
			Preferences = new PreferencesViewModel();
			DeviceSettings = new DeviceSettingsViewModel();
			MemoryUsage = new MemoryUsageViewModel();
			OctaneLive = new OctaneLiveViewModel();
			RenderTarget = new RenderTargetViewModel();
		}

		public AnimationModel AnimationModel { get; private set; }
		public AnimationViewModel Animation { get; private set; }
		public CameraManager CameraManager { get; private set; }
		public RenderPassManager RenderPassManager { get; private set; }
		public TaskViewModel Tasks { get; private set; }
		public PreferencesViewModel Preferences { get; private set; }
		public DeviceSettingsViewModel DeviceSettings { get; private set; }
		public MemoryUsageViewModel MemoryUsage { get; private set; }
		public OctaneLiveViewModel OctaneLive { get; private set; }

		/// <summary>
		/// The editor of the render target's settings.
		/// </summary>
		public OctaneNodeViewModel RenderTarget { get; private set; }

		public ImageSource Image
		{
			get { return _image; }
		}

		public Brush Backdrop
		{
			get { return _backdrop; }
		}

		public string Statistics
		{
			get { return _statistics; }
			private set { SetProperty(ref _statistics, value); }
		}

		public bool AutoFocus
		{
			get { return _autoFocus; }
			set { SetProperty(ref _autoFocus, value); }
		}

		/// <summary>
		/// While locked, changes of the scene are not sent to the engine; unlocking sends them.
		/// </summary>
		public bool RenderLocked
		{
			get { return _renderLocked; }
			set
			{
				SetProperty(ref _renderLocked, value);
				if (!value)
				{
					OctaneUIManager.ChangesPending(false);
				}
			}
		}

		public bool IsUpdating
		{
			get { return _isUpdating; }
			set { SetProperty(ref _isUpdating, value); }
		}

		public string UpdateText
		{
			get { return _updateText; }
			set { SetProperty(ref _updateText, value); }
		}

		internal void NewImageAvailable(ApiRenderImage[] renderImages)
		{
			var pass = RenderPassManager.RenderPass;
			var image = renderImages.FirstOrDefault(i => pass != null && i.RenderPassId == pass.RenderPassId) ?? renderImages.FirstOrDefault();
			var bitmap = image == null || image.IsEmpty ? null : ToBitmap(image);
			if (bitmap != null)
			{
				_image = bitmap;
				RaisePropertyChanged("Image");
			}
			AnimationModel.NewImage();
		}

		/// <summary>
		/// The engine's RGBA image as a bitmap; 8-bit colour images become BGRA, as WPF draws them.
		/// </summary>
		private static BitmapSource ToBitmap(ApiRenderImage image)
		{
			var pixels = image.Buffer;
			PixelFormat format;
			switch (image.Type)
			{
				case ImageType.LdrRgba:
					pixels = (byte[])pixels.Clone();
					for (int i = 0; i + 3 < pixels.Length; i += 4)
					{
						var red = pixels[i];
						pixels[i] = pixels[i + 2];
						pixels[i + 2] = red;
					}
					format = PixelFormats.Bgra32;
					break;
				case ImageType.HdrRgba:
					format = PixelFormats.Rgba128Float;
					break;
				case ImageType.LdrMono:
					format = PixelFormats.Gray8;
					break;
				case ImageType.HdrMono:
					format = PixelFormats.Gray32Float;
					break;
				default:
					return null;
			}
			var bitmap = BitmapSource.Create((int)image.Size.X, (int)image.Size.Y, 96, 96, format, null, pixels, (int)image.Stride);
			bitmap.Freeze();
			return bitmap;
		}

		internal void NewStatsAvailable(RenderResultStatistics stats)
		{
			using (stats)
			{
				RenderPassManager.UpdateStats(stats);
				AnimationModel.ImageProgress(stats);
				_renderMonitor.Update(stats);
				var pass = RenderPassManager.RenderPass;
				if (pass != null)
				{
					Statistics = String.Format("{0}: {1}/{2} samples/px, {3:0.00} Ms/sec", pass.Name, stats.SamplesPerPixel(pass.RenderPassId),
					                           stats.MaxSamplesPerPixel(pass.RenderPassId), stats.SamplesPerSecond(pass.RenderPassId) / 1e6);
				}
			}
			MemoryUsage.Update();
		}

		internal void RenderFailure()
		{
			Statistics = "Rendering failed.";
			AnimationModel.Cancel();
			MemoryUsage.Reset();
		}

		internal void Activate()
		{
			DeviceSettings.Activate();
			MemoryUsage.Activate();
			CameraManager.UpdateCameraList();
		}

		internal void Deactivate()
		{
			ApiRenderEngine.StopRendering();
			MemoryUsage.Reset();
		}

		/// <summary>
		/// Keeps the render target's settings in the project file, when the project has one.
		/// </summary>
		internal void SaveDefaultRenderTarget()
		{
			if (!String.IsNullOrEmpty(ApiProjectManager.GetCurrentProject))
			{
				ApiProjectManager.SaveProject();
			}
		}

		private void SetBackdrop(Brush backdrop)
		{
			_backdrop = backdrop;
			RaisePropertyChanged("Backdrop");
		}

		internal void UpdateMapBackdrop(BitmapSource bitmap, bool tiled, bool seamless, int tileX, int tileY, bool flipX, bool flipY, short rotate90)
		{
			var brush = new ImageBrush(bitmap) { Stretch = Stretch.Fill };
			if (tiled)
			{
				brush.TileMode = seamless ? TileMode.FlipXY : TileMode.Tile;
				brush.Viewport = new Rect(0, 0, 1.0 / Math.Max(tileX, 1), 1.0 / Math.Max(tileY, 1));
			}
			var transform = new TransformGroup();
			transform.Children.Add(new ScaleTransform(flipX ? -1 : 1, flipY ? -1 : 1, 0.5, 0.5));
			transform.Children.Add(new RotateTransform(90 * rotate90, 0.5, 0.5));
			brush.RelativeTransform = transform;
			SetBackdrop(brush);
		}

		internal void UpdateColorBackdrop(Color color)
		{
			SetBackdrop(new SolidColorBrush(color));
		}

		/// <summary>
		/// Sky above the horizon and ground below it; horizon is the height of the horizon from
		/// the top, from 0 to 1.
		/// </summary>
		internal void UpdateGradientBackdrop(Color skyStart, Color skyEnd, Color groundStart, Color groundEnd, float horizon)
		{
			var brush = new LinearGradientBrush { StartPoint = new Point(0.5, 0), EndPoint = new Point(0.5, 1) };
			brush.GradientStops.Add(new GradientStop(skyStart, 0));
			brush.GradientStops.Add(new GradientStop(skyEnd, horizon));
			brush.GradientStops.Add(new GradientStop(groundStart, horizon));
			brush.GradientStops.Add(new GradientStop(groundEnd, 1));
			SetBackdrop(brush);
		}

		internal void ClearBackdrop()
		{
			SetBackdrop(null);
		}

		/// <summary>
		/// Writes the current image over the backdrop to a file in the given format.
		/// </summary>
		internal void SaveImageFile(string filePath, SaveFileType fileType)
		{
			if (_image == null)
			{
				return;
			}

			BitmapEncoder encoder;
			switch (fileType)
			{
				case SaveFileType.PNG:
					encoder = new PngBitmapEncoder();
					break;
				case SaveFileType.JPEG:
					encoder = new JpegBitmapEncoder();
					break;
				case SaveFileType.BMP:
					encoder = new BmpBitmapEncoder();
					break;
				case SaveFileType.GIF:
					encoder = new GifBitmapEncoder();
					break;
				case SaveFileType.TIFF:
					encoder = new TiffBitmapEncoder();
					break;
				default:
					return;
			}

			var visual = new DrawingVisual();
			var area = new Rect(0, 0, _image.PixelWidth, _image.PixelHeight);
			using (var context = visual.RenderOpen())
			{
				if (_backdrop != null)
				{
					context.DrawRectangle(_backdrop, null, area);
				}
				context.DrawImage(_image, area);
			}
			var result = new RenderTargetBitmap(_image.PixelWidth, _image.PixelHeight, 96, 96, PixelFormats.Pbgra32);
			result.Render(visual);
			encoder.Frames.Add(BitmapFrame.Create(result));
			using (var file = File.Create(filePath))
			{
				encoder.Save(file);
			}
		}
	}
}
