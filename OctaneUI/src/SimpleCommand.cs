/*
 * A command that runs an action. Whether it can run is a flag that SetCanExecute changes,
 * telling the bound controls.
 */
using System;
using System.Windows.Input;

namespace OctaneUIVM
{
	public class SimpleCommand : ICommand
	{
		private readonly Action<object> _execute;
		private bool _canExecute = true;

		public SimpleCommand(Action<object> execute)
		{
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return _canExecute;
		}

		public void Execute(object parameter)
		{
			_execute(parameter);
		}

		public void SetCanExecute(bool canExecute)
		{
			if (_canExecute != canExecute)
			{
				_canExecute = canExecute;
				var handler = CanExecuteChanged;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
	}
}
