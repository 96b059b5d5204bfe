/*
 * Runs user-configured external programs at four render milestones: end of render, sample count
 * reached, end of animation and frame count reached. The configuration lives in static fields, so
 * all instances share it; LoadSettings fills it without notifications, and UpdateSettings raises
 * them afterwards. Each property setter, on a real change, sends that task's full settings to the
 * plugin under task id 0 to 3. Triggers come from RenderMonitor events and from the
 * AnimationStarted, SetFrameCount and SetEndOfAnimation calls, while per-instance flags stop a
 * task repeating within one image or animation.
 */
using System;
using System.Diagnostics;
using ManagedOctane;
using OctaneUIVM;

namespace OctaneUI
{
	internal class TaskViewModel : OctaneUIVM.NotificationObject
	{
		/// <summary>
		/// Task ids used throughout: 0 end of render, 1 sample count, 2 end of animation, 3 frame
		/// count.
		/// </summary>
		static private Boolean _endOfRenderEnabled = false;
		static private string _endOfRenderExecutable;
		static private string _endOfRenderArguments;

		static private Boolean _sampleCountEnabled = false;
		static private uint _sampleCount = 0;
		static private string _sampleCountExecutable;
		static private string _sampleCountArguments;

		static private Boolean _endOfAnimationEnabled = false;
		static private string _endOfAnimationExecutable;
		static private string _endOfAnimationArguments;

		static private bool _frameCountEnabled = false;
		static private uint _frameCount = 0;
		static private string _frameCountExecutable;
		static private string _frameCountArguments;

		/// <summary>
		/// Per-instance trigger state, unlike the static configuration above.
		/// </summary>
		private Boolean _sampleCountReached = false;
		private Boolean _inAnimation = false;
		private Boolean _frameCountReached = false;

		RenderMonitor _renderMonitor;


		public TaskViewModel(RenderMonitor renderMonitor)
		{
			_renderMonitor = renderMonitor;
			_renderMonitor.NewImage += _renderMonitor_NewImage;
			_renderMonitor.SampleCount += _renderMonitor_SampleCount;
			_renderMonitor.ImageCompleted += _renderMonitor_ImageCompleted;
		}

		#region properties
		public Boolean EndOfRenderEnabled
		{
			get
			{
				return _endOfRenderEnabled;
			}

			set
			{
				// Each setter compares first, so assigning an unchanged value makes no plugin
				// call; none of the setters raises PropertyChanged.
				if (value != _endOfRenderEnabled)
				{
					_endOfRenderEnabled = value;
					EndOfRenderChanged();
				}
			}
		}

		public string EndOfRenderExecutable
		{
			get
			{
				return _endOfRenderExecutable;
			}

			set
			{
				if (value != _endOfRenderExecutable)
				{
					_endOfRenderExecutable = value;
					EndOfRenderChanged();
				}
			}
		}

		public string EndOfRenderArguments
		{
			get
			{
				return _endOfRenderArguments;
			}

			set
			{
				if (value != _endOfRenderArguments)
				{
					_endOfRenderArguments = value;
					EndOfRenderChanged();
				}
			}
		}

		public Boolean SampleCountEnabled
		{
			get
			{
				return _sampleCountEnabled;
			}

			set
			{
				if (value != _sampleCountEnabled)
				{
					_sampleCountEnabled = value;
					SampleCountChanged();
				}
			}
		}

		public uint SampleCount
		{
			get
			{
				return _sampleCount;
			}

			set
			{
				if (value != _sampleCount)
				{
					_sampleCount = value;
					SampleCountChanged();
				}
			}
		}

		public string SampleCountExecutable
		{
			get
			{
				return _sampleCountExecutable;
			}

			set
			{
				if (value != _sampleCountExecutable)
				{
					_sampleCountExecutable = value;
					SampleCountChanged();
				}
			}
		}

		public string SampleCountArguments
		{
			get
			{
				return _sampleCountArguments;
			}

			set
			{
				if (value != _sampleCountArguments)
				{
					_sampleCountArguments = value;
					SampleCountChanged();
				}
			}
		}

		public Boolean EndOfAnimationEnabled
		{
			get
			{
				return _endOfAnimationEnabled;
			}

			set
			{
				if (value != _endOfAnimationEnabled)
				{
					_endOfAnimationEnabled = value;
					EndOfAnimationChanged();
				}
			}
		}

		public string EndOfAnimationExecutable
		{
			get
			{
				return _endOfAnimationExecutable;
			}

			set
			{
				if (value != _endOfAnimationExecutable)
				{
					_endOfAnimationExecutable = value;
					EndOfAnimationChanged();
				}
			}
		}

		public string EndOfAnimationArguments
		{
			get
			{
				return _endOfAnimationArguments;
			}

			set
			{
				if (value != _endOfAnimationArguments)
				{
					_endOfAnimationArguments = value;
					EndOfAnimationChanged();
				}
			}
		}

		public Boolean FrameCountEnabled
		{
			get
			{
				return _frameCountEnabled;
			}

			set
			{
				if (value != _frameCountEnabled)
				{
					_frameCountEnabled = value;
					FrameCountChanged();
				}
			}
		}

		public uint FrameCount
		{
			get
			{
				return _frameCount;
			}

			set
			{
				if (value != _frameCount)
				{
					_frameCount = value;
					FrameCountChanged();
				}
			}
		}

		public string FrameCountExecutable
		{
			get
			{
				return _frameCountExecutable;
			}

			set
			{
				if (value != _frameCountExecutable)
				{
					_frameCountExecutable = value;
					FrameCountChanged();
				}
			}
		}

		public string FrameCountArguments
		{
			get
			{
				return _frameCountArguments;
			}

			set
			{
				if (value != _frameCountArguments)
				{
					_frameCountArguments = value;
					FrameCountChanged();
				}
			}
		}
		#endregion

		/// <summary>
		/// Writes the fields directly, so neither the plugin nor bindings are told; count is used
		/// only by tasks 1 and 3, and an unknown taskId is ignored.
		/// </summary>
		internal static void LoadSettings(uint taskId, Boolean enabled, string executable, string arguments, uint count)
		{
			switch (taskId)
			{
				case 0:
					_endOfRenderEnabled = enabled;
					_endOfRenderExecutable = executable;
					_endOfRenderArguments = arguments;
				break;

				case 1:
					_sampleCountEnabled = enabled;
					_sampleCountExecutable = executable;
					_sampleCountArguments = arguments;
					_sampleCount = count;
				break;

				case 2:
					_endOfAnimationEnabled = enabled;
					_endOfAnimationExecutable = executable;
					_endOfAnimationArguments = arguments;
				break;

				case 3:
					_frameCountEnabled = enabled;
					_frameCountExecutable = executable;
					_frameCountArguments = arguments;
					_frameCount = count;
				break;
			}
		}

		/// <summary>
		/// Refreshes the bindings for every setting, which is needed after LoadSettings because it
		/// bypasses the setters.
		/// </summary>
		internal void UpdateSettings()
		{
			RaisePropertyChanged("EndOfRenderEnabled");
			RaisePropertyChanged("EndOfRenderExecutable");
			RaisePropertyChanged("EndOfRenderArguments");

			RaisePropertyChanged("SampleCountEnabled");
			RaisePropertyChanged("SampleCount");
			RaisePropertyChanged("SampleCountExecutable");
			RaisePropertyChanged("SampleCountArguments");

			RaisePropertyChanged("EndOfAnimationEnabled");
			RaisePropertyChanged("EndOfAnimationExecutable");
			RaisePropertyChanged("EndOfAnimationArguments");

			RaisePropertyChanged("FrameCountEnabled");
			RaisePropertyChanged("FrameCount");
			RaisePropertyChanged("FrameCountExecutable");
			RaisePropertyChanged("FrameCountArguments");
		}

		private void EndOfRenderChanged()
		{
			// Tasks without a threshold pass 0 as the count.
			OctanePlugin.Plugin_UpdateTaskSettings(0, _endOfRenderEnabled, _endOfRenderExecutable, _endOfRenderArguments, 0);
		}

		private void SampleCountChanged()
		{
			OctanePlugin.Plugin_UpdateTaskSettings(1, _sampleCountEnabled, _sampleCountExecutable, _sampleCountArguments, _sampleCount);
		}

		private void EndOfAnimationChanged()
		{
			OctanePlugin.Plugin_UpdateTaskSettings(2, _endOfAnimationEnabled, _endOfAnimationExecutable, _endOfAnimationArguments, 0);
		}

		private void FrameCountChanged()
		{
			OctanePlugin.Plugin_UpdateTaskSettings(3, _frameCountEnabled, _frameCountExecutable, _frameCountArguments, _frameCount);
		}

		internal void AnimationStarted()
		{
			// While this is set, the sample-count and end-of-render tasks are suppressed; the
			// frame-count trigger is re-armed for the new animation.
			_inAnimation = true;
			_frameCountReached = false;
		}

		internal void SetFrameCount(uint count)
		{
			// Fires once per animation on the first count at or above the threshold: with
			// FrameCount 10, counts 9, 10, 11 run the program only at 10, and FrameCount 0 fires
			// on the first call.
			if (_frameCountEnabled && !_frameCountReached && (count >= _frameCount))
			{
				_frameCountReached = true;
				Run(_frameCountExecutable, _frameCountArguments);
			}
		}

		internal void SetEndOfAnimation(bool completed)
		{
			// An animation that did not complete still clears the animation flag but runs nothing.
			_inAnimation = false;
			if (completed && _endOfAnimationEnabled)
			{
				Run(_endOfAnimationExecutable, _endOfAnimationArguments);
			}
		}

		private void _renderMonitor_NewImage(object sender, EventArgs e)
		{
			// Re-arms the sample-count trigger for each new image; the task still fires again only
			// if it has been re-enabled.
			_sampleCountReached = false;
		}

		private void _renderMonitor_SampleCount(object sender, SampleCountEventArgs e)
		{
			// With SampleCount 500, reports of 480 then 512 run the program at 512; the reached
			// flag blocks repeats until the next new image.
			if (!_inAnimation && _sampleCountEnabled && !_sampleCountReached && (e.Count >= _sampleCount))
			{
				_sampleCountReached = true;
				Run(_sampleCountExecutable, _sampleCountArguments);

				// Automatically disable the task
				SampleCountEnabled = false;
				// The setter only updates the plugin, so the notification is raised here to make
				// bindings show the task switched off.
				RaisePropertyChanged("SampleCountEnabled");
			}
		}

		private void _renderMonitor_ImageCompleted(object sender, EventArgs e)
		{
			if (!_inAnimation && _endOfRenderEnabled)
			{
				Run(_endOfRenderExecutable, _endOfRenderArguments);

				// Automatically disable the task
				EndOfRenderEnabled = false;
				RaisePropertyChanged("EndOfRenderEnabled");
			}
		}

		private void Run(string executable, string arguments)
		{
			// UseShellExecute lets the shell resolve the file name, and ErrorDialog makes a failed
			// start show an error dialog.
			Process process = new Process
			{
				StartInfo = new ProcessStartInfo
				{
					FileName = executable,
					Arguments = arguments,
					UseShellExecute = true,
					ErrorDialog = true
				}
			};

			// A start failure is logged instead of thrown, so the render event handler that called
			// Run carries on.
			try
			{
				process.Start();
			}
			catch (Exception ex)
			{
				ApiLogManager.Log(string.Format("Failed to start '{0}': {1}", executable, ex.Message));
			}
			// Disposing releases only this Process object; the started program keeps running and
			// is not waited for.
			process.Dispose();
		}
	}
}
