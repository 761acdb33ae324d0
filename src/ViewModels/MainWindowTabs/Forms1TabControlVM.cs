/*
 * Tab view model that holds the main view model and the selected report.
 */
namespace Client_App.ViewModels.MainWindowTabs;

public class Forms1TabControlVM(MainWindowVM mainWindowVM)
{
    public MainWindowVM MainWindowVM { get; } = mainWindowVM;

    public Report SelectedReport { get; set; }
}
