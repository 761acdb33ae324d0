/*
 * Adapts async work to ICommand: Execute starts AsyncExecute without blocking, commands are always
 * enabled, and the change event is never raised.
 */
using System.Windows.Input;

namespace Client_App.Commands.AsyncCommands;

public abstract class BaseAsyncCommand : ICommand
{
    public event EventHandler CanExecuteChanged { add { } remove { } }

    /// <summary>
    /// The desktop main window must already be set.
    /// </summary>
    protected static IStorageProvider Dialogs => ((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow.StorageProvider;

    public bool CanExecute(object parameter) => true;

    public async void Execute(object parameter) => await AsyncExecute(parameter);

    public abstract Task AsyncExecute(object parameter);
}
