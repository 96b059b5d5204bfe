/*
 * Common base for inputs and input groups, giving them a display name, an Update hook that
 * refreshes bindings and a Changed hook.
 */
using ManagedOctane;
using OctaneUIVM;

namespace OctaneUI
{
	internal abstract class BaseViewModel : NotificationObject
	{
		public abstract string Name { get; }

		internal virtual void Update()
		{
		}

		protected virtual void Changed()
		{
		}
	}
}
