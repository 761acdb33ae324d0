using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;

namespace Client_App.Commands.AsyncCommands
{
    public abstract class BaseAsyncCommand : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        protected static Window MainWindow => ((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow;

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter) => await AsyncExecute(parameter);

        public abstract Task AsyncExecute(object parameter);
    }
}
