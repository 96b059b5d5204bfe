using ManagedOctane;

namespace OctaneUI
{
	internal class RenderTargetViewModel : OctaneNodeViewModel
	{
		internal RenderTargetViewModel()
			: base(ApiNode.Create(NodeType.NT_RENDER_TARGET, null))
		{ }
	}
}
