/*
 * View model for whatever render target node the engine reports at construction.
 */
using ManagedOctane;

namespace OctaneUI
{
	internal class RenderTargetViewModel : OctaneNodeViewModel
	{
		internal RenderTargetViewModel()
			: base(ApiRenderEngine.RenderTargetNode)
		{ }
	}
}
