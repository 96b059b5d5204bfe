/*
 * Keeps the set of render passes offered to the UI and the one being displayed. On construction it
 * creates one RenderPassInfo for each engine pass id, indexed by id, and starts the visible list
 * with only the beauty pass. UpdateRenderPasses rebuilds the visible list from the render target's
 * pass node and restores the selection; setting RenderPass tells the engine which pass to tonemap.
 * UpdateStats pushes per-pass statistics into the shared objects, and the export view model
 * receives the visible collection itself, so it always sees the current list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ManagedOctane;

namespace OctaneUI
{
	internal class RenderPassManager : OctaneUIVM.NotificationObject
	{
		private ObservableCollection<RenderPassInfo> _renderPasses = new ObservableCollection<RenderPassInfo>();
		/// <summary>
		/// Holds every pass the engine reports, visible or not, so UpdateStats can reach any pass
		/// by id.
		/// </summary>
		private Dictionary<RenderPassId, RenderPassInfo> _passById = new Dictionary<RenderPassId, RenderPassInfo>();
		private List<RenderPassInfo> _allPasses = new List<RenderPassInfo>();
		private RenderPassInfo _renderPass;

		private RenderPassInfo _beautyPass;
		private RenderPassInfo _beautyDenoiserPass;

		private RenderPassExportViewModel _export;

		internal RenderPassManager()
		{
			LoadRenderPasses();
		}


		public ObservableCollection<RenderPassInfo> RenderPasses { get { return _renderPasses; } }
		public RenderPassInfo RenderPass
		{
			get
			{
				return _renderPass;
			}

			// A non-null selection is sent to the engine as a one-element array; assigning null
			// only raises the notification.
			set
			{
				_renderPass = value;
				RaisePropertyChanged("RenderPass");

				if (_renderPass != null)
				{
					ManagedOctane.RenderPassId[] passes = new ManagedOctane.RenderPassId[1];
					passes[0] = _renderPass.RenderPassId;
					ApiRenderEngine.SetAsyncTonemapRenderPasses(passes);
				}
			}
		}

		public RenderPassExportViewModel Export { get { return _export; } }


		/// <summary>
		/// _passById.Add throws on an id that is already present, so this can only run once per
		/// instance; the constructor makes that call.
		/// </summary>
		internal void LoadRenderPasses()
		{
			RenderPassId[] allPasses = ManagedOctane.ApiInfo.GetAllRenderPassIds();

			RenderPassInfo passInfo;
			foreach (RenderPassId id in allPasses)
			{
				passInfo = new RenderPassInfo(ManagedOctane.ApiInfo.RenderPassInfo(id));
				_passById.Add(id, passInfo);
				_allPasses.Add(passInfo);

				if (id == RenderPassId.BEAUTY)
				{
					_beautyPass = passInfo;
				}
				else if (id == RenderPassId.BEAUTY_DENOISER_OUTPUT)
				{
					_beautyDenoiserPass = passInfo;
				}
			}

			_renderPasses.Add(_beautyPass);
			// Assigned to the field, not the property, so the engine is not told to switch passes
			// during construction.
			_renderPass = _beautyPass;

			_export = new RenderPassExportViewModel(_renderPasses);
		}

		internal void UpdateRenderPasses()
		{
			// Look in the render target for the connected render passes
			ApiNode renderTarget = ApiRenderEngine.RenderTargetNode;
			if (renderTarget != null)
			{
				ApiNode renderPasses = renderTarget.InputNode(PinId.P_RENDER_PASSES);
				if (renderPasses != null)
				{
					// The selection is kept before clearing; if the pass is still present after
					// the rebuild it is set again, otherwise the beauty pass is chosen, and either
					// way the engine is told through the RenderPass setter.
					RenderPassInfo currentPass = _renderPass;
					_renderPasses.Clear();
					_renderPasses.Add(_beautyPass);

					if (HasDenoisedBeautyPass)
					{
						_renderPasses.Add(_beautyDenoiserPass);
					}

					foreach (RenderPassInfo info in _allPasses)
					{
						// Passes whose pin is P_UNKNOWN have no switch on the pass node and are
						// skipped; the rest are added in engine order when their pin reads true.
						if (info.PinId != PinId.P_UNKNOWN && renderPasses.GetPinBool(info.PinId))
						{
							_renderPasses.Add(info);
						}
					}

					if (_renderPasses.Contains(currentPass))
					{
						RenderPass = currentPass;
					}
					else
					{
						RenderPass = _beautyPass;
					}
				}
			}
		}

		/// <summary>
		/// True only when a render target exists, its kernel input has a P_DENOISER pin, and that
		/// pin is on; any missing link gives false.
		/// </summary>
		private Boolean HasDenoisedBeautyPass
		{
			get
			{
				ApiNode renderTarget = ApiRenderEngine.RenderTargetNode;
				if (renderTarget != null)
				{
					ApiNode kernel = renderTarget.InputNode(PinId.P_KERNEL);
					if ((kernel != null) && kernel.HasPin(PinId.P_DENOISER))
					{
						return kernel.GetPinBool(PinId.P_DENOISER);
					}
				}

				return false;
			}
		}


		internal void UpdateStats(RenderResultStatistics stats)
		{
			foreach (RenderPassId id in stats.RenderPasses)
			{
				// Each id in the statistics must be one of the ids loaded at construction, or the
				// dictionary lookup throws; for example 12 of 256 samples gives "12/256".
				_passById[id].SamplesPerPixel = string.Format("{0}/{1}", stats.SamplesPerPixel(id), stats.MaxSamplesPerPixel(id));
				_passById[id].Started = stats.Started(id);
				_passById[id].Finished = stats.Finished(id);
				_passById[id].Progress = stats.Progress(id);
			}
		}
	}
}
