/*
 * Creates the database if it is missing, then shows the main window with a new view model.
 */
using Client_App.Views;

namespace Client_App;

public class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        // This runs before the view model is built, because its constructor loads the stored
        // reports.
        new DataContext().Database.EnsureCreated();
        ((IClassicDesktopStyleApplicationLifetime)ApplicationLifetime).MainWindow = new MainWindow { DataContext = new MainWindowVM() };
    }
}
