/*
 * Plain data holders for the render-pass export dialog: two display records, each pairing a label
 * with an image save type or an EXR compression type, and a settings record that
 * RenderPassExportViewModel copies its bindable values into and back out of.
 */
using System;
using System.Collections.Generic;
using ManagedOctane;

namespace OctaneUI
{
	internal class ImageTypeInfo
	{
		public string Name { get; internal set; }
		public ImageSaveType ImageType { get; internal set; }
		public string Suffix { get; internal set; }

		/// <summary>
		/// Returning the label means any control that shows the object as text displays Name rather
		/// than the type name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}

	internal class CompressionTypeInfo
	{
		public string Name { get; internal set; }
		public ExrCompressionType CompressionType { get; internal set; }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// Constructor defaults apply until the view model saves settings; an empty RenderPasses list
	/// leaves each pass's existing Export flag untouched when the settings are applied.
	/// </summary>
	internal class RenderPassSettingsInfo
	{
		internal RenderPassSettingsInfo()
		{
			SmallFloats = false;
			ExportAll = false;
			ImageType = ImageSaveType.PNG8;
			CompressionType = ExrCompressionType.Zip;
			FileTemplate = "pass_%l.%e";
			RenderPasses = new List<string>();
			Tonemap = false;
		}

		public Boolean SmallFloats { get; set; }
		public Boolean ExportAll { get; set; }
		public ImageSaveType ImageType { get; set; }
		public ExrCompressionType CompressionType { get; set; }
		public string FileTemplate { get; set; }
		public ICollection<string> RenderPasses { get; set; }
		public Boolean Tonemap { get; set; }
	}
}
