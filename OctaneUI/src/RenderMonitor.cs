/*
 * Follows the render through its statistics and tells when a new image starts, how many samples
 * per pixel it has reached and when every pass of it is finished.
 */
using System;
using System.Linq;
using ManagedOctane;

namespace OctaneUI
{
	internal class SampleCountEventArgs : EventArgs
	{
		public SampleCountEventArgs(uint count)
		{
			Count = count;
		}

		public uint Count { get; private set; }
	}

	internal class RenderMonitor
	{
		private uint _samples;
		private bool _completed = true;

		public event EventHandler NewImage;
		public event EventHandler<SampleCountEventArgs> SampleCount;
		public event EventHandler ImageCompleted;

		/// <summary>
		/// Takes the statistics of a render. Fewer samples than before, or more samples after a
		/// completed image, mean a new image.
		/// </summary>
		internal void Update(RenderResultStatistics stats)
		{
			var passes = stats.RenderPasses;
			if (passes.Length == 0)
			{
				return;
			}

			uint samples = passes.Min(p => stats.SamplesPerPixel(p));
			if (samples < _samples || (_completed && samples > _samples))
			{
				_completed = false;
				Raise(NewImage, EventArgs.Empty);
			}
			_samples = samples;

			if (!_completed)
			{
				Raise(SampleCount, new SampleCountEventArgs(samples));
				if (passes.All(stats.Finished))
				{
					_completed = true;
					Raise(ImageCompleted, EventArgs.Empty);
				}
			}
		}

		private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
		{
			if (handler != null)
			{
				handler(this, args);
			}
		}

		private void Raise(EventHandler handler, EventArgs args)
		{
			if (handler != null)
			{
				handler(this, args);
			}
		}
	}
}
