/*
 * Searches an element's visual tree depth first and returns the first descendant of type T, or
 * null when there is none.
 */
using System.Windows.Media;

namespace OctaneUI
{
	internal static class ExtensionMethods
	{
		public static T GetVisualChild<T>(this System.Windows.Media.Visual referenceVisual) where T : System.Windows.Media.Visual
		{
			Visual child = null;
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(referenceVisual); i++)
			{
				child = VisualTreeHelper.GetChild(referenceVisual, i) as Visual;
				if (child != null && child is T)
				{
					break;
				}
				else if (child != null)
				{
					// A match deep inside an earlier child wins over a later sibling. A null
					// result from the recursion lets the loop go on to the next sibling, so a tree
					// with no match ends with null.
					child = GetVisualChild<T>(child);
					if (child != null && child is T)
					{
						break;
					}
				}
			}
			return child as T;
		}
	}
}
