/*
 * Gives float-image texture pins the shared file-loading behaviour without changing it.
 */
using ManagedOctane;
using Microsoft.Win32;
using OctaneUIVM;

namespace OctaneUI
{
	internal class FloatImageNodeViewModel : LoadFileViewModel
	{
		public FloatImageNodeViewModel(ApiNode node, uint index, ApiNodePinInfo info, ApiNode pinNode)
			: base(node, index, info, pinNode)
		{ }
	}
}
