/*
 * Imports reports from the chosen files: a subclass reads each path into reports, and every report
 * is stored and added to the main window's list.
 */
namespace Client_App.Commands.AsyncCommands;

public abstract class ImportBaseAsyncCommand(MainWindowVM mainWindowVM) : BaseAsyncCommand
{
    public override async Task AsyncExecute(object parameter) =>
        (await Dialogs.OpenFilePickerAsync(new() { AllowMultiple = true })).ToList().ForEach(file => Import(file.TryGetLocalPath()));

    public void Import(string path)
    {
        foreach (var report in Read(path))
        {
            // Ids read from a source file are reset before storing, for the report and each of its
            // rows.
            report.Id = 0;
            report.Rows.ForEach(x => x.Id = 0);
            EssenceMethods.ReportMethods.Add(report);
            mainWindowVM.Reports.Add(report);
        }
    }

    protected abstract List<Report> Read(string path);
}
