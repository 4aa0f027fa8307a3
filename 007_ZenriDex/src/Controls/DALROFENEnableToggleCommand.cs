/*
 * A command that can be switched off and on: while CanExecuteCommand is false it cannot run.
 * DALROFENSwipeView flips it while a row is swiped, so a tap that ends a swipe does nothing.
 */
using System;
using System.Windows.Input;

namespace ZenriDex.Controls
{
    public class DALROFENEnableToggleCommand : ICommand
    {
        private readonly Action<object> execute;
        private bool canExecuteCommand = true;

        public DALROFENEnableToggleCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecuteCommand
        {
            get => canExecuteCommand;
            set
            {
                canExecuteCommand = value;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool CanExecute(object parameter) => CanExecuteCommand;

        public void Execute(object parameter)
        {
            if (CanExecuteCommand)
            {
                execute?.Invoke(parameter);
            }
        }
    }
}
