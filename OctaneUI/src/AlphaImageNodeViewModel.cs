/*
 * Gives alpha-image texture pins the shared file-loading behaviour without changing it.
 */
using ManagedOctane;
using Microsoft.Win32;
using OctaneUIVM;

namespace OctaneUI
{
	internal class AlphaImageNodeViewModel : LoadFileViewModel
	{
		public AlphaImageNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{ }
	}
}
