/*
 * Wraps one engine render-pass description for data binding. Identity fields are read straight
 * through from the wrapped ApiRenderPassInfo, while the export choice and per-pass render
 * statistics are mutable and raise change notifications. RenderPassManager creates one per pass id
 * and fills the statistics; the export view model reads and sets Export.
 */
using System;
using ManagedOctane;

namespace OctaneUI
{
	internal class RenderPassInfo : OctaneUIVM.NotificationObject
	{
		private Boolean _export;
		private Boolean _started;
		private Boolean _finished;
		private double _progress;
		private string _samplesPerPixel;

		private ManagedOctane.ApiRenderPassInfo _info;

		public string Name { get{ return _info.Name; } }
		public string ShortName { get { return _info.ShortName; } }
		public string Description { get { return _info.Description; } }
		public ManagedOctane.RenderPassId RenderPassId { get { return _info.RenderPassId; } }
		public ManagedOctane.PinId PinId { get { return _info.PinId; } }
		public ManagedOctane.RenderPassGroupId RenderPassGroupId { get { return _info.RenderPassGroupId; } }
		public ManagedOctane.BlendingModeId BlendingModeId { get { return _info.BlendingModeId; } }
		public Boolean IsInfoPass { get { return _info.IsInfoPass; } }
		public Boolean Export
		{
			get
			{
				return _export;
			}

			set
			{
				_export = value;
				RaisePropertyChanged("Export");
			}
		}

		/// <summary>
		/// Holds text formatted by RenderPassManager.UpdateStats as "samples/max", for example
		/// "128/1024".
		/// </summary>
		public string SamplesPerPixel
		{
			get
			{
				return _samplesPerPixel;
			}

			set
			{
				_samplesPerPixel = value;
				RaisePropertyChanged("SamplesPerPixel");
			}
		}

		public Boolean Started
		{
			get
			{
				return _started;
			}

			set
			{
				// Started and Finished notify only when the value actually changes, whereas
				// Export, SamplesPerPixel and Progress notify on every assignment.
				if (_started != value)
				{
					_started = value;
					RaisePropertyChanged("Started");
				}
			}
		}

		public Boolean Finished
		{
			get
			{
				return _finished;
			}

			set
			{
				if (_finished != value)
				{
					_finished = value;
					RaisePropertyChanged("Finished");
				}
			}
		}

		public double Progress
		{
			get
			{
				return _progress;
			}

			set
			{
				_progress = value;
				RaisePropertyChanged("Progress");
			}
		}

		/// <summary>
		/// A new pass starts selected for export and shows "0/0" until the first statistics update.
		/// </summary>
		internal RenderPassInfo(ManagedOctane.ApiRenderPassInfo info)
		{
			_info = info;
			Export = true;
			SamplesPerPixel = "0/0";
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
